/*
 * Checks a converter that puts a number before one of three word forms chosen by its last digits.
 * Numbers ending in 11 to 14 take the many-form. A double is rounded first, and a real fraction
 * takes the form for 2 to 4.
 */
using System.Globalization;
using System.Threading;
using ZentaNia.Core;
using Xunit;

namespace ZentaNia.Tests.Core
{
    public class FormatNumberStringConverterTests
    {
        /// <summary>
        /// Three forms: one for a last digit of 1, one for 2 to 4, one for 5 to 9.
        /// </summary>
        static readonly FormatNumberStringConverter Days = new FormatNumberStringConverter
        {
            String1 = "день", String234 = "дня", String56789 = "дней"
        };

        [Fact]
        public void PicksTheFormByLastDigitsWithElevenToFourteenApart()
        {
            Assert.Equal("21 день", Days.GetString(21));
            Assert.Equal("104 дня", Days.GetString(104));
            // 112 ends in 2, but its last two digits 12 fall in 11 to 14, so it takes the
            // many-form.
            Assert.Equal("112 дней", Days.GetString(112));
            Assert.Equal("25 дней", Days.GetString(25));
        }

        [Fact]
        public void DoubleIsRoundedAndAFractionTakesTheFormOfTwo()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // Makes 1.5 print with a point whatever the machine culture is.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("1.5 дня", Days.GetStringFromDouble(1.5));
                // 4.999 is rounded to the integer 5 before the form is chosen.
                Assert.Equal("5 дней", Days.GetStringFromDouble(4.999));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
