/*
 * Represents exact fractions as two BigIntegers kept in lowest terms with a positive denominator,
 * so each value has a single representation. Every operator and conversion goes through the
 * private constructor, which moves the sign to the numerator and divides out the GCD. Doubles
 * enter through their decimal form when small enough and through their IEEE 754 bits otherwise,
 * and they leave through a scaled integer division. A base-36 text form, which can be shortened to
 * a length limit, and sum and average helpers complete the type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using System.Text;

namespace ZentaNia.Core
{
    /// <summary>
    /// An exact fraction: numerator over a positive denominator, always kept reduced.
    /// Stored in the database as base-36 text "numerator/denominator".
    /// </summary>
    [Serializable]
    public struct Rational : IComparable<Rational>, IEquatable<Rational>, IComparable
    {
        public static readonly Rational Zero = new Rational(BigInteger.Zero, BigInteger.One);

        private readonly BigInteger _num;
        private readonly BigInteger _den; // zero only in default(Rational), which means 0

        /// <summary>
        /// Normalises the pair, e.g. (4, -6) becomes (-4, 6) and then (-2, 3). A zero numerator
        /// always gets denominator 1, so 0/5 is stored as 0/1.
        /// </summary>
        private Rational(BigInteger num, BigInteger den)
        {
            if (den.IsZero) throw new DivideByZeroException();
            if (den.Sign < 0) { num = -num; den = -den; }
            var gcd = BigInteger.GreatestCommonDivisor(num, den);
            if (!gcd.IsOne && !gcd.IsZero) { num /= gcd; den /= gcd; }
            _num = num;
            _den = num.IsZero ? BigInteger.One : den;
        }

        public Rational(int value) : this(new BigInteger(value), BigInteger.One) { }

        public Rational(long value) : this(new BigInteger(value), BigInteger.One) { }

        /// <summary>
        /// Chains through the copy constructor because the converted value can only be computed in
        /// a static method.
        /// </summary>
        public Rational(double value) : this(FromDouble(value)) { }

        private Rational(Rational r) { _num = r._num; _den = r._den; }

        private BigInteger Num => _num;
        /// <summary>
        /// Lets default(Rational), whose stored denominator is zero, act as 0/1 in every
        /// calculation, and makes it Equal to Zero.
        /// </summary>
        private BigInteger Den => _den.IsZero ? BigInteger.One : _den;

        public bool IsZero => _num.IsZero;

        private static Rational FromDouble(double value)
        {
            if (double.IsNaN(value) || double.IsInfinity(value))
                throw new OverflowException("Rational can't hold " + value);
            // Decimal keeps the value as the user sees it (0.1 stays 1/10) where it fits.
            if (Math.Abs(value) < 7.9e27)
            {
                var d = (decimal)value;
                int[] bits = decimal.GetBits(d);
                // The three low words of decimal.GetBits hold the 96-bit magnitude, and the fourth
                // holds the scale (bits 16 to 23) and the sign (the top bit). Here 0.1 gives
                // magnitude 1 and scale 1, hence 1/10.
                var mag = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
                int scale = (bits[3] >> 16) & 0xFF;
                if (bits[3] < 0) mag = -mag;
                return new Rational(mag, BigInteger.Pow(10, scale));
            }
            long raw = BitConverter.DoubleToInt64Bits(value);
            // Subtracting the exponent bias of 1023 and the 52 fraction bits turns the exponent
            // field into the power of two that multiplies the integer mantissa.
            int exp = (int)((raw >> 52) & 0x7FF) - 1075;
            // The 52 stored fraction bits plus the implicit leading one form the integer mantissa.
            var mant = new BigInteger((raw & 0xFFFFFFFFFFFFFL) | 0x10000000000000L);
            if (raw < 0) mant = -mant;
            return new Rational(exp >= 0 ? mant << exp : mant, exp >= 0 ? BigInteger.One : BigInteger.One << -exp);
        }

        public double ToDouble()
        {
            // For whole numbers, a direct conversion of the numerator is enough.
            if (Den.IsOne) return (double)Num;
            // Scale so that the division keeps the double's precision even for huge terms.
            int shift = Math.Max(0, (int)(BigInteger.Log(Den, 2) - BigInteger.Log(BigInteger.Abs(Num) + 1, 2)) + 64);
            return (double)((Num << shift) / Den) / Math.Pow(2, shift);
        }

        public double ToDoubleFast()
        {
            // Faster, but each term is rounded to a double on its own before the division.
            return (double)Num / (double)Den;
        }

        public static Rational Parse(string s)
        {
            if (s == null) throw new ArgumentNullException(nameof(s));
            s = s.Trim();
            // The "a/b" form is read as two invariant integers, e.g. "3/-6" becomes -1/2. A zero
            // denominator throws DivideByZeroException.
            int slash = s.IndexOf('/');
            if (slash >= 0)
                return new Rational(BigInteger.Parse(s.Substring(0, slash), CultureInfo.InvariantCulture),
                                    BigInteger.Parse(s.Substring(slash + 1), CultureInfo.InvariantCulture));
            // Accepts a comma as the decimal separator, so "1,5" reads as 3/2.
            s = s.Replace(',', '.');
            return new Rational((double)decimal.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// On a tie, Min and Max return a.
        /// </summary>
        public static Rational Min(Rational a, Rational b) => a <= b ? a : b;
        public static Rational Max(Rational a, Rational b) => a >= b ? a : b;

        #region base-36 text form
        private const string Digits36 = "0123456789abcdefghijklmnopqrstuvwxyz";

        private static string To36(BigInteger v)
        {
            if (v.IsZero) return "0";
            var sb = new StringBuilder();
            bool neg = v.Sign < 0;
            v = BigInteger.Abs(v);
            while (!v.IsZero)
            {
                // Takes the lowest digit each round and puts it in front, e.g. 71 becomes 'z' (35)
                // with 1 left, giving "1z".
                sb.Insert(0, Digits36[(int)(v % 36)]);
                v /= 36;
            }
            if (neg) sb.Insert(0, '-');
            return sb.ToString();
        }

        private static BigInteger From36(string s)
        {
            // Lowercasing lets upper-case digits read the same, and a leading '-' negates the
            // result.
            s = s.Trim().ToLowerInvariant();
            bool neg = s.StartsWith("-");
            var v = BigInteger.Zero;
            foreach (var c in neg ? s.Substring(1) : s)
            {
                int d = Digits36.IndexOf(c);
                if (d < 0) throw new FormatException("Not a base-36 number: " + s);
                v = v * 36 + d;
            }
            return neg ? -v : v;
        }

        /// <summary>Reads the text written by <see cref="To36BaseWithTrim"/>; empty text is zero.</summary>
        public static Rational From36Base(string s)
        {
            if (string.IsNullOrEmpty(s)) return Zero;
            int slash = s.IndexOf('/');
            if (slash < 0) return new Rational(From36(s), BigInteger.One);
            return new Rational(From36(s.Substring(0, slash)), From36(s.Substring(slash + 1)));
        }

        /// <summary>
        /// Base-36 "numerator/denominator" no longer than maxLen: where the exact form is longer,
        /// both terms are shortened together, which keeps the value as close as the length allows.
        /// </summary>
        public static string To36BaseWithTrim(Rational r, int maxLen)
        {
            var num = r.Num;
            var den = r.Den;
            string text = Text36(num, den);
            // Each pass drops the last base-36 digit of both terms and reduces again. For example,
            // "11/101" (37/1297) with maxLen 4 becomes 1/36, written "1/10". The loop also stops
            // once the denominator is 1, even if the text is still longer than maxLen.
            while (text.Length > maxLen && !den.IsOne)
            {
                num /= 36;
                den /= 36;
                // A denominator that truncates to zero becomes 1, so the value collapses to the
                // integer part of the numerator divided by 36.
                if (den.IsZero) den = BigInteger.One;
                var t = new Rational(num, den);
                num = t.Num;
                den = t.Den;
                text = Text36(num, den);
            }
            return text;
        }

        private static string Text36(BigInteger num, BigInteger den) => den.IsOne ? To36(num) : To36(num) + "/" + To36(den);
        #endregion

        #region comparison
        /// <summary>
        /// Cross-multiplying keeps the order correct because both denominators are positive. For
        /// 1/3 against 2/5 it compares 5 with 6.
        /// </summary>
        public int CompareTo(Rational other) => (Num * other.Den).CompareTo(other.Num * Den);

        int IComparable.CompareTo(object obj)
        {
            if (obj == null) return 1;
            if (obj is Rational r) return CompareTo(r);
            throw new ArgumentException("Object is not a Rational", nameof(obj));
        }

        /// <summary>
        /// Comparing the terms directly is enough because the reduced form is unique.
        /// </summary>
        public bool Equals(Rational other) => Num == other.Num && Den == other.Den;
        public override bool Equals(object obj) => obj is Rational r && Equals(r);
        /// <summary>
        /// Stays consistent with Equals because equal values have identical terms.
        /// </summary>
        public override int GetHashCode() => Num.GetHashCode() ^ (Den.GetHashCode() * 31);

        public static bool operator ==(Rational a, Rational b) => a.Equals(b);
        public static bool operator !=(Rational a, Rational b) => !a.Equals(b);
        public static bool operator <(Rational a, Rational b) => a.CompareTo(b) < 0;
        public static bool operator >(Rational a, Rational b) => a.CompareTo(b) > 0;
        public static bool operator <=(Rational a, Rational b) => a.CompareTo(b) <= 0;
        public static bool operator >=(Rational a, Rational b) => a.CompareTo(b) >= 0;
        #endregion

        #region arithmetic
        public static Rational operator +(Rational a, Rational b) => new Rational(a.Num * b.Den + b.Num * a.Den, a.Den * b.Den);
        public static Rational operator -(Rational a, Rational b) => new Rational(a.Num * b.Den - b.Num * a.Den, a.Den * b.Den);
        public static Rational operator *(Rational a, Rational b) => new Rational(a.Num * b.Num, a.Den * b.Den);
        /// <summary>
        /// Dividing by a zero Rational gives a zero denominator and throws DivideByZeroException. A
        /// negative divisor has its sign moved to the numerator by the constructor.
        /// </summary>
        public static Rational operator /(Rational a, Rational b) => new Rational(a.Num * b.Den, a.Den * b.Num);
        public static Rational operator -(Rational a) => new Rational(-a.Num, a.Den);
        #endregion

        #region conversions
        public static implicit operator Rational(int value) => new Rational(value);
        public static implicit operator Rational(long value) => new Rational(value);
        public static implicit operator Rational(double value) => new Rational(value);
        /// <summary>
        /// BigInteger division truncates toward zero, so -7/2 gives -3. A quotient outside the int
        /// range throws OverflowException.
        /// </summary>
        public static explicit operator int(Rational r) => (int)(r.Num / r.Den);
        #endregion

        /// <summary>
        /// Shows the double approximation in the current culture, not the exact fraction.
        /// </summary>
        public override string ToString() => ToDouble().ToString(CultureInfo.CurrentCulture);
    }

    public static class RationalExtensions
    {
        public static Rational Sum(this IEnumerable<Rational> items)
        {
            // An empty sequence sums to Zero.
            Rational s = Rational.Zero;
            foreach (var x in items) s += x;
            return s;
        }

        public static Rational Average(this IEnumerable<Rational> items)
        {
            var list = items.ToList();
            if (list.Count == 0) throw new InvalidOperationException("Sequence contains no elements");
            // The count converts implicitly to a Rational, so the average stays exact.
            return list.Sum() / list.Count;
        }
    }
}
