using System;

namespace ZentaNia.Core
{
    /// <summary>
    /// Checks that always run; a failure is a developer's error and throws VerifyException.
    /// </summary>
    public static class Verify
    {
        public static void IsTrue(bool condition)
        {
            if (!condition)
                Fail("expected true");
        }

        public static void IsNull(object value)
        {
            if (value != null)
                Fail("expected null");
        }

        public static void IsNotNull(object value)
        {
            if (value == null)
                Fail("expected not null");
        }

        public static void IsNullOrEmpty(string value)
        {
            if (!string.IsNullOrEmpty(value))
                Fail("expected an empty string");
        }

        public static void Fail(string message)
        {
            throw new VerifyException(message);
        }
    }

    /// <summary>A failed Verify check; the application shuts down on it (app.cs).</summary>
    [Serializable]
    public class VerifyException : Exception
    {
        public VerifyException(string message) : base(message) { }
    }
}
