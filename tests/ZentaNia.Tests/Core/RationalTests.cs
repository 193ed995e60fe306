/*
 * Checks exact comparison of Rational, both with other Rationals and with ints, and its base-36
 * text form. The base-36 form round-trips exactly when the length limit is generous. When the
 * limit is tight, it shortens the text to that limit while staying close in value.
 */
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class RationalTests
    {
        [Fact]
        public void ComparesWithRationalAndInt()
        {
            Rational half = new Rational(1) / 2;
            Assert.True(half < 1);
            Assert.True(half > Rational.Zero);
            // 2/4 equals 1/2, so <= holds by value and not by how the fraction is written.
            Assert.True(half <= new Rational(2) / 4);
            Assert.True(-half <= 0);
            // 3/6 compares equal to 1/2.
            Assert.Equal(0, half.CompareTo(new Rational(3) / 6));
            Assert.Equal(half, Rational.Min(half, 1));
            Assert.Equal(new Rational(1), Rational.Max(half, 1));
            Assert.True((half - half).IsZero);
        }

        [Fact]
        public void Base36RoundTripKeepsTheValue()
        {
            Rational r = new Rational(-1234567) / 890;
            // 256 characters is enough room for this value, so nothing is trimmed and the round
            // trip is exact.
            Assert.Equal(r, Rational.From36Base(Rational.To36BaseWithTrim(r, 256)));
            // A null string reads as zero.
            Assert.Equal(Rational.Zero, Rational.From36Base(null));
            Assert.Equal(new Rational(3) / 4, Rational.Parse("0.75"));
        }

        [Fact]
        public void Base36TrimShortensToTheStoredLengthAndStaysClose()
        {
            Rational r = Rational.Zero;
            for (int i = 1; i < 60; i++)
                r += new Rational(1) / (i * 7919 + 1);
            string full = Rational.To36BaseWithTrim(r, 100000);
            Assert.True(full.Length > 40);

            string trimmed = Rational.To36BaseWithTrim(r, 40);
            Assert.True(trimmed.Length <= 40);
            // The trimmed value must match the full value to 9 decimal places as a double.
            Assert.Equal(r.ToDouble(), Rational.From36Base(trimmed).ToDouble(), 9);
        }
    }
}
