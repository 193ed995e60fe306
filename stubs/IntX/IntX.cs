// Stand-in for Oyster.Math.IntX of the IntX library (IntXLib), which no registry serves: only the
// members the licence code (ZentaNia/src/Lic/Core/Enc) calls, handing on to System.Numerics.BigInteger.
// Not the real library.
using System;
using System.Numerics;
using System.Text;

namespace Oyster.Math
{
    /// <summary>An integer of any length.</summary>
    public sealed class IntX
    {
        private const string DefaultAlphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        private readonly BigInteger _value;

        private IntX(BigInteger value)
        {
            _value = value;
        }

        public IntX(int value)
            : this(new BigInteger(value))
        {
        }

        public static implicit operator IntX(int value)
        {
            return new IntX(value);
        }

        /// <summary>Reads a number written in base numberBase with the digits of alphabet.</summary>
        public static IntX Parse(string value, uint numberBase, string alphabet)
        {
            if (value == null)
                throw new ArgumentNullException("value");
            if (numberBase < 2 || alphabet == null || alphabet.Length < numberBase)
                throw new ArgumentException("numberBase");
            string digits = value.Trim();
            bool negative = digits.StartsWith("-");
            if (negative || digits.StartsWith("+"))
                digits = digits.Substring(1);
            if (digits.Length == 0)
                throw new FormatException("No digits in the number");
            BigInteger result = BigInteger.Zero;
            foreach (char c in digits)
            {
                int digit = alphabet.IndexOf(c);
                if (digit < 0 || digit >= numberBase)
                    throw new FormatException("Invalid digit '" + c + "'");
                result = result * numberBase + digit;
            }
            return new IntX(negative ? -result : result);
        }

        public static IntX DivideModulo(IntX dividend, IntX divisor, out IntX modRes)
        {
            BigInteger remainder;
            BigInteger quotient = BigInteger.DivRem(dividend._value, divisor._value, out remainder);
            modRes = new IntX(remainder);
            return new IntX(quotient);
        }

        public static IntX operator +(IntX a, IntX b)
        {
            return new IntX(a._value + b._value);
        }

        public static IntX operator *(IntX a, IntX b)
        {
            return new IntX(a._value * b._value);
        }

        public static IntX operator %(IntX a, IntX b)
        {
            return new IntX(a._value % b._value);
        }

        public static IntX operator <<(IntX a, int shift)
        {
            return new IntX(a._value << shift);
        }

        /// <summary>
        /// Only &lt; and &gt; compare values. No == or Equals is defined, so two IntX with the same
        /// number compare as different objects, unlike IntX, whose == compares the numbers.
        /// </summary>
        public static bool operator >(IntX a, IntX b)
        {
            return a._value > b._value;
        }

        public static bool operator <(IntX a, IntX b)
        {
            return a._value < b._value;
        }

        public override string ToString()
        {
            return ToString(10u);
        }

        public string ToString(uint numberBase)
        {
            return ToString(numberBase, DefaultAlphabet);
        }

        /// <summary>Writes the number in base numberBase with the digits of alphabet.</summary>
        public string ToString(uint numberBase, string alphabet)
        {
            if (numberBase < 2 || alphabet == null || alphabet.Length < numberBase)
                throw new ArgumentException("numberBase");
            BigInteger rest = BigInteger.Abs(_value);
            if (rest.IsZero)
                return alphabet[0].ToString();
            StringBuilder result = new StringBuilder();
            while (!rest.IsZero)
            {
                BigInteger digit;
                rest = BigInteger.DivRem(rest, numberBase, out digit);
                result.Insert(0, alphabet[(int)digit]);
            }
            if (_value.Sign < 0)
                result.Insert(0, '-');
            return result.ToString();
        }
    }
}
