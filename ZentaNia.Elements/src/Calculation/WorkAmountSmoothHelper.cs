/*
 * Supplies WorkAmount arithmetic to Smoother by delegating each operation to WorkAmount's own
 * members. The class is marked for automatic singleton creation, like the double helper, so
 * generic smoothing code can obtain it through Singleton.
 */
using System.Collections.Generic;
using ZentaNia.Core;

namespace ZentaNia.Calculation
{
    [AutoCreateSingleton]
    public class WorkAmountSmoothHelper : ISmoothHelper<WorkAmount>
    {
        /// <summary>
        /// This decides which values split the series into separately smoothed runs.
        /// </summary>
        public bool IsZero(WorkAmount testedValue)
        {
            return testedValue.IsZero;
        }

        public WorkAmount Average(IEnumerable<WorkAmount> source)
        {
            return source.Average();
        }

        public WorkAmount Sum(IEnumerable<WorkAmount> source)
        {
            return source.Sum();
        }

        public WorkAmount Add(WorkAmount value1, WorkAmount value2)
        {
            return value1.Add(value2);
        }

        public WorkAmount Subtract(WorkAmount value1, WorkAmount value2)
        {
            return WorkAmount.Subtract(value1, value2);
        }

        /// <summary>
        /// Used to turn a window sum into its mean.
        /// </summary>
        public WorkAmount Div(WorkAmount value, int delimiter)
        {
            return value / delimiter;
        }

        public WorkAmount Zero
        {
            get { return WorkAmount.Zero; }
        }
    }
}
