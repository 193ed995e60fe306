/*
 * Reports planned work that has no usable employee, then rolls these reports up. Assignments with
 * no employee, or with an inactive one when inactive employees are excluded, give one problem per
 * work part. Work parts of activity projects are grouped per project, and those of standard
 * projects per milestone. The milestone problems are then grouped again per project. Each grouped
 * problem merges the ranges of its members.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using ZentaNia.Core;

namespace ZentaNia.Model
{
    [ProblemFactory]
    public class InsufficientEmployeesFactory : ProjectWorksProblemFactory
    {
        readonly ProblemType _myType;
        public InsufficientEmployeesFactory()
        {
            _myType = new ProblemType(this, new Guid(0x99D0E778, 0xD15D, 0x44A3, 0x9C, 0x22, 0x07, 0xDD, 0x0A, 0x4A, 0xA1, 0xB0), ProblemDistanceType.ByNearestDay, RStrings.GetString(StringResource.InsufficientEmployees));
        }
        public override IEnumerable<ProblemType> SupportedTypes
        {
            get { return _myType.AsOne(); }
        }

        public override IEnumerable<Problem> Generate(EmploymentsModel empm, bool includeInactiveProjects, bool includeInactiveEmployees, DateTime today, Calculation.AmountType calcMode)
        {
            var ret = new List<IEnumerable<Problem>>();
            // Materialized with ToList so that the grouping queries below all read the same work
            // problems instead of scanning the assignments again.
            var worksWithout = FindWorksWithNoEmployees(empm, includeInactiveProjects, includeInactiveEmployees);
            ret.Add(worksWithout);
            var activities = ExtractActivities(worksWithout);
            ret.Add(activities);
            var milestones = ExtractMilestones(worksWithout);
            ret.Add(milestones);
            // Projects are derived from milestone problems, so only standard projects get a
            // project-level entry here; activity projects got theirs one step earlier.
            var projects = ExtractProjects(milestones);
            ret.Add(projects);
            return ret.SelectMany(x => x);
        }

        IEnumerable<Problem> ExtractProjects(IEnumerable<Problem> MilestonesProblems)
        {
            var mspGroups = MilestonesProblems.GroupBy(x => x.Milestone.Project);
            var prBugs = mspGroups.Select(pg => CreateProblem(_myType, pg.Key, pg.SelectMany(x => x.Ranges)));

            return prBugs;
        }

        IEnumerable<Problem> ExtractMilestones(List<Problem> worksProblems)
        {
            var msBugs = worksProblems.Where(x => x.WorkPart.Project.Type == PPMObjects.WorkMode.Project).GroupBy(x => x.WorkPart.Milestone).
                               Select(pg => CreateProblem(_myType, pg.Key, pg.SelectMany(x => x.Ranges)));

            return msBugs;
        }

        IEnumerable<Problem> ExtractActivities(List<Problem> worksProblems)
        {
            var actBugs = worksProblems.Where(x => x.WorkPart.Project.Type == PPMObjects.WorkMode.Activity);
            var actBugs2 = actBugs.GroupBy(x => x.WorkPart.Project).
                Select(ag => CreateProblem(_myType, ag.Key, ag.SelectMany(x => x.Ranges)));
            return actBugs2;
        }
        List<Problem> FindWorksWithNoEmployees(EmploymentsModel empm, bool includeInactiveProjects, bool includeInactiveEmployees)
        {
            // When includeInactiveEmployees is true, only assignments with no employee at all
            // count. Completed assignments are never reported.
            var worksWithout = empm.All.Where(x => !x.IsCompleted && (includeInactiveProjects || x.Work.Project.IsActive()) &&
                (x.Employee == null || (!includeInactiveEmployees && !x.Employee.IsActive()))   ).
                GroupBy(x => x.Work).Select(pg => CreateProblem(_myType, pg.Key, pg.Select(x => x.Range))).ToList();
            return worksWithout;
        }
        protected override string GetDescriptionString()
        {
            return _myType.Description;
        }
    }
}
