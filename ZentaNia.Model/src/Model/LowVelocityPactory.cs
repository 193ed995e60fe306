/*
 * Flags works, milestones and projects whose forecast completion date falls at least one whole day
 * after their planned last day. Generate checks each kind with HasVelocityProblem, which needs the
 * item to end on or after the report date and to be past the minimum progress percentage before
 * IsForecastMoreThanPlan computes a forecast on the default calendar. Projects are also pulled in
 * from flagged milestones, and Distinct removes repeats. Each problem is dated on the item's own
 * planned last day.
 */
using System;
using System.Collections.Generic;
using ZentaNia.Calculation;

using System.Linq;

using ZentaNia.Core;

namespace ZentaNia.Model
{
    [ProblemFactory]
    public class LowVelocityPactory : ProjectWorksProblemFactory
    {
        readonly ProblemType[] _myTypes;
        readonly ProblemType _mstype;
        readonly ProblemType _prtype;
        readonly ProblemType _wrtype;

        /// <summary>
        /// The fields are assigned inside the array initializer, so each type is held both in the
        /// array and in its own field. All three types use the ByFirstDay distance.
        /// </summary>
        public LowVelocityPactory() {
            _myTypes = new ProblemType[] {
                _mstype = new ProblemType(this, new Guid("493E670D-5043-4547-9200-F9AF3F3A0008"),
                    ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.MilestoneLowVelocity)),
                _prtype = new ProblemType(this, new Guid("BB71EB2D-19D4-4C8D-8630-4C845EA3F0C8"),
                    ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.ProjectLowVelocity)),
                _wrtype = new ProblemType(this, new Guid("B342F4EB-DB51-49E5-815B-7AB469B37DFE"),
                    ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.WorksLowVelocity))
            };
        }

        public override IEnumerable<ProblemType> SupportedTypes {
            get { 
                return _myTypes; 
            }
        }

        public ProblemType LowProjectVelocity { get { return _prtype; } }
        public ProblemType LowMilestoneVelocity { get { return _mstype; } }
        public ProblemType LowWorkVelocity { get { return _wrtype; } }

        /// <summary>
        /// Only the entity-specific overloads give a description; the parameterless form is
        /// rejected.
        /// </summary>
        protected override string GetDescriptionString() {
            throw new NotSupportedException();
        }

        protected override string GetDescriptionString(Milestone milestone) {
            return _mstype.Description;
        }

        protected override string GetDescriptionString(Project project) {
            return _prtype.Description;
        }

        protected override string GetDescriptionString(WorkPart wp) {
            return _wrtype.Description;
        }

        public override IEnumerable<Problem> Generate(EmploymentsModel empm,
            bool includeInactiveProjects, bool includeInactiveEmployees, DateTime today, AmountType calcMode)
        {
            // The threshold is a percentage, compared below against progress multiplied by 100.
            double minProgress = empm.Model.Options.MinCompletePercent;

            var works = empm.AllWorks(includeInactiveProjects)
                .Where(x => HasVelocityProblem(x, empm, calcMode, minProgress));
            // Milestones stay as diagram items here so that their ranges can be used later; the
            // Milestone entity is only unwrapped when the problem is created.
            var mss = empm.Milestones(includeInactiveProjects)
                .Where(x => HasVelocityProblem(x, empm, calcMode, minProgress));
            // проекты с проблемами
            var prjs = empm.StandardProjects(includeInactiveProjects)
                .Where(x => HasVelocityProblem(x, empm, calcMode, minProgress))
                .Concat(from m in mss select empm.GetProjectData(m.Milestone.Project))
                .Distinct();

            // Each problem is a one-day range on the planned last day of the diagram item, not on
            // today or the report date.
            return works.Select(x => CreateProblem(_wrtype, x, 
                    new DaysRange(((DiagramDataItem)x).Range.Last, ((DiagramDataItem)x).Range.Last).AsOne()))
                .Concat(mss.Select(x => CreateProblem(_mstype, x.Milestone, 
                    new DaysRange(((DiagramDataItem)x).Range.Last, ((DiagramDataItem)x).Range.Last).AsOne())))
                .Concat(prjs.Select(x => CreateProblem(_prtype, x.Project,
                    new DaysRange(((DiagramDataItem)x).Range.Last, ((DiagramDataItem)x).Range.Last).AsOne())));
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits, so the forecast is only computed for items that
        /// pass the date and progress checks.
        /// </summary>
        private static bool HasVelocityProblem(DiagramDataItem x, EmploymentsModel empm, 
            AmountType calcMode, double minProgress)
        {
            // For example, with a minimum of 10 and progress 0.25, the check 25 > 10 passes. Items
            // whose last day is before the report date are skipped.
            return x.Range.Last >= empm.ReportDate && x.Progress(calcMode) * 100 > (Rational)minProgress
                && IsForecastMoreThanPlan(x, empm, calcMode, minProgress);
        }

        private static bool IsForecastMoreThanPlan(DiagramDataItem ddi, EmploymentsModel empm, 
            AmountType calcMode, double minProgress)
        {
            var calendar = empm.Model.Options.DefaultCalendar;
            // The forecast receives two delegates, one that counts work days in a range and one
            // that advances a date by a number of work days, both using the default calendar, so
            // non-working days are left out of the projection.
            DateTime? workCompleteDate = ddi.GetForecastDate(minProgress, empm.ReportDate, calcMode,
                r => r.WorkDaysCount(calendar),
                (dt, days) => calendar.SkipWorkDaysFrom(dt, days));
            // When no forecast date can be produced, the item is not reported.
            if (!workCompleteDate.HasValue)
                return false;
            // The delay must be at least one full day. For example, a plan ending on the 10th with
            // a forecast of the 11th gives 1.0 and is flagged, while a forecast later on the 10th
            // is not.
            return (workCompleteDate.Value - ddi.Range.Last).TotalDays >= 1.0;
        }
    }
}
