using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
  /// <summary>Number extensions, includes generators and round methods.</summary>
  public static class Numbers
  {
    /// <summary>Foward immediately iteration numbers.</summary>
    public static IEnumerable<int> GetNumbers(int max) {
      for (int i = 0; i < max; i++)
        yield return i;
    }
    /// <summary>Inclusion integer range of numbers.</summary>
    public static IEnumerable<int> GetNumbers(int first, int last) {
      // An inclusive range: first 3, last 5 gives 3, 4, 5.
      Contract.IsTrue(last >= first);
      return Enumerable.Range(first, last - first + 1);
    }

    /// <summary> Classic rounding to 1 number after comma. </summary>
    public static double Round1(double value) {
      // Halves round away from zero, so 0.25 gives 0.3 and -0.25 gives -0.3, up to floating
      // error in the scaled value.
      return Math.Round(value * 10, MidpointRounding.AwayFromZero) / 10;
    }
    /// <summary> Classic rounding to 1 number after comma. </summary>
    public static double Round1(this Rational value) {
      return Numbers.Round1(value.ToDouble());
    }
    /// <summary> Classic rounding to 6 number after comma. </summary>
    public static double Round6(double value) {
      return Numbers.RoundN(value, 6);
    }
    /// <summary> Classic rounding to 6 number after comma. </summary>
    public static double Round6(Rational value) {
      return Numbers.Round6(value.ToDouble());
    }
    /// <summary> Classic rounding to N number after comma. </summary>
    public static double RoundN(double value, int digits) {
      // Digits are capped at 10, so order at most 10^10, which does not fit in int.
      Contract.InRange(digits, 0, 10);
      int order = 1;
      while (digits-- > 0)
        order *= 10;
      return Math.Round(value * order, MidpointRounding.AwayFromZero) / order;
    }
    /// <summary> Classic rounding to N number after comma. </summary>
    public static double RoundN(this Rational value, int digits) {
      return Numbers.RoundN(value.ToDouble(), digits);
    }

    /// <summary> Rounds up to int i like value <code> i - 1 &lt; value &lt;= i </code></summary>
    public static int Roundup(double value) {
      // Adding 0.49999 then rounding gives the ceiling for fractions over about 0.00001: 2.3 gives
      // 3, 2.0 gives 2.
      int iRound = (int)(Math.Round(0.49999 + value));
      return iRound;
    }

    /// <summary> Rounds up to int i like value <code> i - 1 &lt; value &lt;= i </code></summary>
    public static int Roundup(Rational value) {
      return Roundup(value.ToDouble());
    }

    /// <summary> Returns non-integer part, if it have.</summary>
    public static double FractionPart(double value) {
      // For negatives the result is still in [0, 1): -1.25 gives 0.75.
      return value - Math.Floor(value);
    }
  }
}
