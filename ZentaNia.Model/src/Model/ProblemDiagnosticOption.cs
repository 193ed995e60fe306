/*
 * Holds ordering and time-window settings for one problem diagnostic. It defaults to an unlimited
 * interval and the largest possible Order.
 */
using System;

namespace ZentaNia.Model
{
    public class ProblemDiagnosticOption
    {
        public ProblemDiagnosticOption()
        {
            Interval = ProblemDiagnosticInterval.Unlimited;
            Order = Int32.MaxValue;
        }

        public Int32 Order { get; set; }

        /// <summary>
        /// Временные границы актуальности проблемы.
        /// </summary>
        public ProblemDiagnosticInterval Interval { get; set; }
    }
}
