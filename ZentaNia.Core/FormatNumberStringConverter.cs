using System;

namespace ZentaNia.Core
{
    /// <summary>
    /// Writes a number with the form of its noun that Russian grammar gives it: String1 after 1,
    /// 21, 31…; String234 after 2-4, 22-24…; String56789 after 0, 5-9 and 11-14 (e.g. "5 задач").
    /// Declared as a resource holding the three forms.
    /// </summary>
    public class FormatNumberStringConverter
    {
        public string String1 { get; set; }
        public string String234 { get; set; }
        public string String56789 { get; set; }

        public string GetString(int n)
        {
            return n + " " + GetForm(n);
        }

        /// <summary>The number rounded to two fractional digits.</summary>
        public string GetStringFromDouble(double value)
        {
            return GetStringFromDouble(value, 2);
        }

        /// <summary>
        /// The number rounded to digits fractional digits; a fraction takes the form of 2-4
        /// ("1,5 часа").
        /// </summary>
        public string GetStringFromDouble(double value, int digits)
        {
            var rounded = Math.Round(value, digits);
            return rounded + " " + (rounded % 1 == 0 ? GetForm((long)rounded) : String234);
        }

        string GetForm(long n)
        {
            n = Math.Abs(n) % 100;
            if (n >= 11 && n <= 14)
                return String56789;
            switch (n % 10)
            {
                case 1:
                    return String1;
                case 2:
                case 3:
                case 4:
                    return String234;
                default:
                    return String56789;
            }
        }
    }
}
