/*
 * Supplies plain double arithmetic to the generic smoothing code in Smoother, which obtains the
 * single instance through Singleton.GetInstance.
 */
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
    [AutoCreateSingleton]
    public class DoubleSmoothHelper : ISmoothHelper<double>
    {
        #region ISmoothHelper<double> Members

        /// <summary>
        /// Exact comparison, so a value such as 1e-12 counts as non-zero.
        /// </summary>
        public bool IsZero(double testedValue)
        {
            return testedValue == 0;
        }

        /// <summary>
        /// Enumerable.Average throws on an empty sequence, so empty input yields 0 instead.
        /// Smoother's edge averages take zero elements when the smoothing area is 0.
        /// </summary>
        public double Average(IEnumerable<double> source)
        {
            if (!source.Any()) return 0;
            return source.Average();
        }

        public double Sum(IEnumerable<double> source)
        {
            if (!source.Any()) return 0;
            return source.Sum();
        }

        public double Add(double value1, double value2)
        {
            return value1 + value2;
        }

        public double Subtract(double value1, double value2)
        {
            return value1 - value2;
        }

        public double Div(double value, int delimiter)
        {
            return value/delimiter;
        }

        public double Zero
        {
            get { return 0; }
        }

        #endregion
    }
}
