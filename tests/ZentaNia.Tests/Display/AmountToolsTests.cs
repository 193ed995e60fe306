/*
 * Checks AmountTools.ToString: hours mode shows hours and the other mode shows tasks. The value is
 * rounded to one decimal and put into the pattern string resource for its unit. The test swaps in
 * its own resource accessor and restores the global one afterwards.
 */
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using Xunit;

namespace ZentaNia.Tests.Display
{
    /// <summary>The amount the works tree shows: hours in the hours mode, else tasks, through app.xaml's patterns.</summary>
    public class AmountToolsTests
    {
        private sealed class Patterns : IStringResourceAccessor
        {
            public string GetString(StringResource val)
            {
                // Gives the two unit patterns with the %% placeholder, and the enum name for
                // anything else.
                return val == StringResource.HoursPattern ? "%% h" : val == StringResource.TasksPattern ? "%% tasks" : val.ToString();
            }

            public string GetStringByID(string stringID)
            {
                return stringID;
            }
        }

        [Fact]
        public void ModeChoosesUnitAndPatternRoundedToOneDecimal()
        {
            var old = RStrings.ResourceAccessor;
            RStrings.ResourceAccessor = new Patterns();
            try
            {
                // 25/3 is 8.333… hours and 7/4 = 1.75 tasks.
                var wa = new WorkAmount(new Rational(25) / 3, new Rational(7) / 4);
                // 8.333… rounds to 8.3, formatted through string.Format so the decimal separator
                // follows the current culture.
                Assert.Equal(string.Format("{0} h", 8.3), AmountTools.ToString(wa, AmountType.Hours));
                // 1.75 rounds half away from zero to 1.8.
                Assert.Equal(string.Format("{0} tasks", 1.8), AmountTools.ToString(wa, AmountType.Tasks));
            }
            finally
            {
                RStrings.ResourceAccessor = old;
            }
        }
    }
}
