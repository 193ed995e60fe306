/*
 * Builds project, employee and employee-group summaries from display data for the UI; each method
 * returns null when any argument is null and otherwise wraps its arguments in a new summary
 * object.
 */
using System.Collections.Generic;
using ZentaNia.Core;
using ZentaNia.Diagrams;
using ZentaNia.Display;
using ZentaNia.Model;

namespace ZentaNia.Views
{
    public class SummaryConverter: UniConverter
    {
        public ProjectsSummary MakeProjectsSummary(ObjectsDisplayData odd)
        {
            if (odd == null) return null;
            return new ProjectsSummary(odd);
        }

        public EmployeesSummary MakeEmployeesSummary(ObjectsDisplayData odd)
        {
            if (odd == null) return null;
            return new EmployeesSummary(odd);
        }

        public SummaryBase MakeEmployeesGroupSummary(NavigationGroupItem group, IEnumerable<Problem> problems)
        {
            if (group == null || problems == null) return null;
            return new EmployeeGroupSummary(group, problems);
        }
	}
}
