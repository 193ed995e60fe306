/*
 * Computes display indicators: a workload percentage for one or more workers, progress and
 * velocity for one diagram item, and a project count. WorkloadMany builds a day range and adds up
 * every worker's available capacity and required workload. It then returns the required workload
 * as a rounded percentage of the available capacity. WorkloadOne wraps its single worker as a
 * sequence and forwards to WorkloadMany.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using ZentaNia.Model;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Elements;
using PPMObjects;

namespace ZentaNia.Display
{
    public class IndicatorsConverter : UniConverter
    {
        public int WorkloadOne(DateTime today, int daysCount, Worker w, double Efficiency, WorkingCalendar calendar, ModelView mv, AmountType mode, double wdHours, double wdTasks) => WorkloadMany(today, daysCount, w.AsOne(), mv, mode, wdHours, wdTasks);

        public int WorkloadMany(DateTime today, int daysCount, IEnumerable<Worker> workers, ModelView mv, AmountType mode, double wdHours, double wdTasks)
        {
            var defaultWL = new WorkAmount(wdHours, wdTasks);
            // The range ends daysCount − 1 days after today. A daysCount of zero or less is
            // clamped, so the range both starts and ends today.
            var days = new DaysRange(today, today.AddDays(Math.Max(0, daysCount - 1)));

            var all = workers.ToList();

            var availableWL = all.Select(x => GetAvailableWorkload(x, days, defaultWL, mode)).Sum();

            var requiredWL = all.Select(x => GetRequiredWorkload(x, mv, days, mode)).Sum();

            // With no capacity, any required work returns Int32.MaxValue as an overload marker,
            // and no required work returns 0.
            if (availableWL.ApproximatelyEquals(0))
                return requiredWL > 0 ? Int32.MaxValue : 0;

            // Example: required 12 and available 16 gives 1200 / 16 = 75.
            var indicator = requiredWL * 100 / availableWL;

            return (int)Math.Round(indicator);
        }

        private double GetRequiredWorkload(Worker x, ModelView mv, DaysRange days, AmountType calcMode)
        {
            var diag = mv.WorkloadOf(x);

            var prj = new DiagramProjection(diag, days);

            return prj.DoublesOfDiagram(calcMode).Data.Sum();
        }

        /// <summary>
        /// Example: an 8-hour default × 5 working days in the worker's calendar × efficiency 0.5
        /// gives 20.
        /// </summary>
        public double GetAvailableWorkload(Worker x, DaysRange days, WorkAmount defaultWL, AmountType calcMode) => defaultWL.ToRational(calcMode).ToDoubleFast() * RangeTools.WorkDaysCount(days, x.Calendar) * x.Efficiency;

        public double WorksProgress(DiagramDataItem ddi, EmploymentsModel emps, AmountType calcMode)
        {
            var aggregatedWL = ddi.GetData().Sum();

            var aggr = aggregatedWL.ToRational(calcMode);

            // Returning 0 for a zero total avoids dividing by zero below.
            if (aggr.IsZero)
                return 0;

            var ratio = ddi.CompletedWork.ToRational(calcMode) * 100 / aggr;

            return ratio.RoundN(2);
        }

        public double WorksVelocity(DiagramDataItem ddi, EmploymentsModel m, DateTime reportDate, AmountType calcMode)
        {
            // An unfinished item whose range ended before the report date reports zero velocity.
            // Other items report VelocityAt scaled to a percentage.
            if (!ddi.IsWorkCompleted)
                if (ddi.Range.Last < reportDate)
                    return 0;

            return (ddi.VelocityAt(reportDate, calcMode) * 100).RoundN(2);
        }

        public int ProjectsCount(NavigationItem item, ModelView mv) => ProjectsEnumerator.GetProjects(item, mv).Count();
    }
}
