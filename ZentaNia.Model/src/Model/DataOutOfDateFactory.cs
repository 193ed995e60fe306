/*
 * Flags unfinished items that are out of date: works from activity projects and milestones count
 * when their planned end is before today but after the model's report date. The projects owning
 * those milestones are flagged as well. The constructor builds the three problem types, and each
 * entity-specific description overload returns the matching type's description. Generate returns a
 * lazy chain of queries in which every problem covers only today.
 */
using System;
using System.Collections.Generic;
using ZentaNia.Calculation;
using System.Linq;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    [ProblemFactory]
    public class DataOutOfDateFactory : ProjectWorksProblemFactory
    {
        readonly ProblemType[] _myTypes;
        readonly ProblemType _mstype;
        readonly ProblemType _prtype;
        readonly ProblemType _wrtype;

        public ProblemType ProjectOutOfDate { get { return _prtype; } }
        public ProblemType MilestoneOutOfDate { get { return _mstype; } }
        public ProblemType WorkOutOfDate { get { return _wrtype; } }

        public DataOutOfDateFactory() {
            // Each field is assigned inside the array initializer, so every type is reachable both
            // through its own property and through SupportedTypes.
            _myTypes = new ProblemType[] {
                _mstype = new ProblemType(this, new Guid("BD187E31-8150-4428-8A08-89839DADED4F"),
                    ProblemDistanceType.Unsupported, RStrings.GetString(StringResource.MilestoneDataOutOfDate)),
                _prtype = new ProblemType(this, new Guid("282D1092-C892-4676-B514-E1B63D0F1FC5"),
                    ProblemDistanceType.Unsupported, RStrings.GetString(StringResource.ProjectDataOutOfDate)),
                _wrtype = new ProblemType(this, new Guid("DBE36DA2-1E26-440D-A6C0-063C4EAD7932"),
                    ProblemDistanceType.Unsupported, RStrings.GetString(StringResource.WorkPartDataOutOfDate))
            };
        }

        public override IEnumerable<ProblemType> SupportedTypes {
            get {
                return _myTypes;
            }
        }

        protected override string GetDescriptionString() {
            // Only the entity-specific overloads below have a description; the parameterless form
            // is rejected.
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
            // An item is out of date when it is not complete and its last day lies strictly
            // between the report date and today. For example, with a report date of the 5th and
            // today the 10th, an item ending on the 8th is flagged, while items ending on the 4th
            // or the 10th are not.
            Predicate<DiagramDataItem> IsInactual = ddi =>
            {
                // A completed item is never stale, whatever its dates.
                if (ddi.IsWorkCompleted)
                    return false;
                var dr = ddi.Range;
                // An item ending today or later is not overdue yet.
                if (dr.Last >= today)
                    return false;
                return ddi.Range.Last > empm.ReportDate;
            };

            // 1. собрать все просроченные работы с неизвестным статусом
            var works = empm.ActivityProjects().AllWorks().Where(w => IsInactual(w));
            // 2. собрать вехи...
            var ms = empm.Milestones(includeInactiveProjects).Where(md => IsInactual(md)).Select(x => x.Milestone);
            // 3. проекты: все проекты от этих вех
            var prj = (from m in ms select m.Project).Distinct();

            // Every problem from this factory is pinned to a one-day range on today rather than to
            // the item's own dates.
            var todayRange = new DaysRange(today, today).AsOne();

            // The three sequences are lazy, so the predicate runs again each time the result is
            // enumerated. Projects come only from stale milestones, not from stale works.
            return works.Select(x => CreateProblem(_wrtype, x, todayRange))
                .Concat(ms.Select(x => CreateProblem(_mstype, x, todayRange)))
                .Concat(prj.Select(x => CreateProblem(_prtype, x, todayRange)));
        }
    }
}
