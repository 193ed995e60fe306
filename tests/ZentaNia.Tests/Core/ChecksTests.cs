/*
 * Checks the two families of assertion helpers. Contract methods return quietly when their
 * condition holds and throw InvalidOperationException when it is broken. InRange accepts both ends
 * for int, double and Rational. Verify methods throw VerifyException instead, and Fail carries its
 * text as the message.
 */
using System;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class ContractTests
    {
        [Fact]
        public void ThrowsOnViolationOnly()
        {
            // None of these four calls throws, because each condition holds.
            Contract.IsNotNull(new object());
            Contract.AllIsNotNull(1, "a");
            Contract.AreEqual(2, 1 + 1);
            Contract.IsNotEmpty("a");
            Assert.Throws<InvalidOperationException>(() => Contract.IsNotNull(null));
            // One null among several arguments is enough to fail.
            Assert.Throws<InvalidOperationException>(() => Contract.AllIsNotNull(1, null));
            Assert.Throws<InvalidOperationException>(() => Contract.AreEqual(2, 3));
            // AreNotEqual fails when the strings are equal.
            Assert.Throws<InvalidOperationException>(() => Contract.AreNotEqual("a", "a"));
            // An empty string counts as empty.
            Assert.Throws<InvalidOperationException>(() => Contract.IsNotEmpty(""));
            Assert.Throws<InvalidOperationException>(() => Contract.IsFalse(true));
        }

        [Fact]
        public void InRangeIncludesBothEndsForIntDoubleAndRational()
        {
            // The lower end, 0, is inside the range.
            Contract.InRange(0, 0, 100);
            // The upper end, 100.0, is inside as well.
            Contract.InRange(100.0, 0, 100);
            // A Rational equal to the upper bound 1/2 passes.
            Contract.InRange(new Rational(1) / 2, 0, new Rational(1) / 2);
            Assert.Throws<InvalidOperationException>(() => Contract.InRange(101, 0, 100));
            // -0.5 is just below the lower end.
            Assert.Throws<InvalidOperationException>(() => Contract.InRange(-0.5, 0, 100));
            // 3/4 is above the upper bound 1/2.
            Assert.Throws<InvalidOperationException>(() => Contract.InRange(new Rational(3) / 4, 0, new Rational(1) / 2));
        }
    }

    public class VerifyTests
    {
        [Fact]
        public void FailuresThrowVerifyException()
        {
            Verify.IsTrue(true);
            // A null passes IsNullOrEmpty.
            Verify.IsNullOrEmpty(null);
            Assert.Throws<VerifyException>(() => Verify.IsTrue(false));
            Assert.Throws<VerifyException>(() => Verify.IsNotNull(null));
            Assert.Throws<VerifyException>(() => Verify.IsNull(1));
            // The text given to Fail becomes the exception message as it is.
            Assert.Equal("unexpected amount type", Assert.Throws<VerifyException>(() => Verify.Fail("unexpected amount type")).Message);
        }
    }
}
