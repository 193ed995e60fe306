/*
 * Collects overdue works from activity projects, groups them by project and reports one problem
 * per project. Each problem's range runs from the earliest planned end among that project's
 * overdue works up to the model's report date.
 */
using System.Collections.Generic;
using ZentaNia.Calculation;
using System.Linq;
using ZentaNia.Core;
using System;

namespace ZentaNia.Model
{
    [ProblemFactory]
    public class OverdueWorksActivity : ProjectWorksProblemFactory
    {
        readonly ProblemType _myType;

        public OverdueWorksActivity()
        {
            _myType = new ProblemType(this, new Guid("4D97D83C-41FF-4F86-A9C8-4E3306D44AB3"),
                ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.OverdueWorksInActivity));
        }

        public override IEnumerable<ProblemType> SupportedTypes {
            get {
                return _myType.AsOne();
            }
        }

        protected override string GetDescriptionString() {
            return _myType.Description;
        }

        public override IEnumerable<Problem> Generate(EmploymentsModel empm,
            bool includeInactiveProjects, bool includeInactiveEmployees, DateTime today, AmountType calcMode)
        {
            // Only activity projects are scanned, and the inactive-project and inactive-employee
            // flags are not applied here.
            var works = empm.ActivityProjects().AllWorks().FilterOverdue(empm);
            var g = works.GroupBy(w => w.Project);
            // For example, overdue works ending on the 4th and 6th with a report date of the 9th
            // give the range 4th–9th.
            return g.Select(ag => CreateProblem(_myType, ag.Key,
                new DaysRange(ag.Min(x => ((DiagramDataItem)x).Range.Last), empm.ReportDate).AsOne()));
        }
    }
}
