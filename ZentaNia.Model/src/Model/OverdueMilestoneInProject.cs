/*
 * Produces one problem for each project that has at least one overdue milestone, as selected by
 * FilterOverdue. The problem's range starts at the earliest due date among that project's overdue
 * milestones. It ends at whichever comes first of the report date and the project's last day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    [ProblemFactory]
    public class OverdueMilestoneInProject : ProjectWorksProblemFactory 
    {
        readonly ProblemType _myType;

        public OverdueMilestoneInProject() {
            _myType = new ProblemType(this, new Guid("E2824D3E-1949-472E-81B2-81879E4877E7"),
                ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.OverdueMilestoneInProject));
        }

        public override IEnumerable<ProblemType> SupportedTypes {
            get {
                return _myType.AsOne();
            }
        }

        /// <summary>
        /// With a single problem type, the parameterless description is enough.
        /// </summary>
        protected override string GetDescriptionString() {
            return _myType.Description;
        }

        public override IEnumerable<Problem> Generate(EmploymentsModel empm, 
            bool includeInactiveProjects, bool includeInactiveEmployees, 
            DateTime today, AmountType calcMode)
        {
            // будем получать список проблем:
            // milestones - overdue, select distinct projects

            var q = empm.Milestones(includeInactiveProjects)
                .FilterOverdue(empm)
                .GroupBy(ms => ms.Milestone.Project);

            // Grouping by project yields one problem per project, however many of its milestones
            // are overdue.
            return q.Select(p => CreateProblem(_myType, p.Key, CreateRangeOfMsOverdue(p, empm).AsOne()));
        }

        private DaysRange CreateRangeOfMsOverdue(IGrouping<Project, MilestoneDiagram> p, EmploymentsModel empm) 
        {
            var pRange = ((DiagramDataItem)empm.GetProjectData(p.Key)).Range;
            var first = p.Min(ms => ms.Milestone.DueDate);
            // For example, overdue milestones due on the 3rd and 7th, a report date of the 12th
            // and a project ending on the 10th give the range 3rd–10th.
            return new DaysRange(first,
                DateTimeTools.Min(empm.ReportDate, pRange.Last));
        }
    }
}
