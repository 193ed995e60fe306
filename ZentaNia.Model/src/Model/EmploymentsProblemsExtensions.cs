/*
 * Finds overdue items for the problem report. A diagram item is overdue when its work is not
 * marked completed and its range ends before the model's report date. The extension methods select
 * standard projects, activity projects, their milestones and all work parts, and can skip inactive
 * projects. OverdueFactory passes each set through FilterOverdue and turns every hit into a
 * Problem whose range covers the overdue stretch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZentaNia.Core;
using ZentaNia.Calculation;

namespace ZentaNia.Model
{
    static class EmploymentsProblemsExtensions
    {
        static public bool IsOverdue(this EmploymentsModel model, DiagramDataItem ddi)
        {
            // Only an explicit true counts as completed; any other value goes on to the date
            // check. Example: range ends Mar 5, report date Mar 10, not completed gives true.
            if (ddi.IsWorkCompleted == true) return false;
            return ddi.Range.Last < model.ReportDate;
        }
        static public IEnumerable<ProjectEmploymentsModel> StandardProjects(this EmploymentsModel m, bool includeInactive)
        {
            // Only Project-type entries, so the project and milestone overdue checks never cover
            // activities.
            return m.AllProjects.Where(x => x.Project.Type == PPMObjects.WorkMode.Project && (includeInactive || x.Project.IsActive()));
        }
        static public IEnumerable<ProjectEmploymentsModel> ActivityProjects(this EmploymentsModel m)
        {
            // Unlike StandardProjects, no active filter is applied here.
            return m.AllProjects.Where(x => x.Project.Type == PPMObjects.WorkMode.Activity);
        }

        static public IEnumerable<MilestoneDiagram> Milestones(this EmploymentsModel m, bool includeInactive)
        {
            return m.StandardProjects(includeInactive).SelectMany(p => p.Milestones);
        }
        static public IEnumerable<WorkPart> AllWorks(this EmploymentsModel m, bool includeInactive)
        {
            // Covers the work parts of every project, activities included; the active filter
            // checks each work part's own project.
            return m.AllProjects.AllWorks().Where(x => includeInactive || x.Project.IsActive());
        }
        static public IEnumerable<WorkPart> AllWorks(this IEnumerable<ProjectEmploymentsModel>  projects)
        {
            return projects.SelectMany(p => p.Target);
        }

        static public IEnumerable<T> FilterOverdue<T>(this IEnumerable<T> src, EmploymentsModel m) where T: DiagramDataItem
        {
            return src.Where(x => IsOverdue(m, x)); 
        }
    }
    [ProblemFactory]
    public class OverdueFactory: ProjectWorksProblemFactory
    {
        /// <summary>
        /// Holds the three types in the order milestone, project, work; SupportedTypes returns this
        /// array.
        /// </summary>
        ProblemType[] _myTypes;
        readonly ProblemType _mstype, _prtype, _wrtype;

        public ProblemType ProjectOverdue { get { return _prtype; } }
        public ProblemType MilestoneOverdue { get { return _mstype; } }
        public ProblemType WorkOverdue { get { return _wrtype; } }

        public OverdueFactory()
        {
            _myTypes = new ProblemType[] { 
                _mstype = new ProblemType(this, new Guid(0x354AFA5F,  0xF259,  0x4584,  0xB4, 0x2D, 0xB2, 0x74, 0x62, 0x0D, 0x18, 0xEF), ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.MilestoneOverdue)), 
                _prtype = new ProblemType(this, new Guid(0xF435D437, 0x0158, 0x4A2F, 0x8F, 0x25, 0x1F, 0x30, 0xDB, 0x63, 0x3F, 0x24), ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.ProjectOverdue)), 
                _wrtype = new ProblemType(this, new Guid(0xC1757738, 0x0696, 0x4B98, 0xBD, 0xA2, 0xD9, 0xFD, 0x82, 0xF6, 0x5A, 0xFF), ProblemDistanceType.ByFirstDay, RStrings.GetString(StringResource.WorksOverdue))
            };
        }
        public override IEnumerable<ProblemType> SupportedTypes { get { return _myTypes; } }
        /// <summary>
        /// Every typed overload is overridden below, so the base fallbacks that call this
        /// parameterless version are not used by this factory.
        /// </summary>
        protected override string GetDescriptionString()
        {
            throw new NotSupportedException();
        }
        protected override string GetDescriptionString(Milestone milestone)
        {
            return _mstype.Description;
        }
        protected override string GetDescriptionString(Project project)
        {
            return _prtype.Description;
        }
        protected override string GetDescriptionString(WorkPart wp)
        {
            return _wrtype.Description;
        }
        /// <summary>
        /// Builds three deferred queries, one per problem type, and flattens them. Nothing runs
        /// until the caller enumerates the result, so the model is read at that point.
        /// </summary>
        public override IEnumerable<Problem> Generate(EmploymentsModel empm, bool includeInactiveProjects, bool includeInactiveEmployees, DateTime today, AmountType calcMode)
        {
            var ret = new List<IEnumerable<Problem>>();
            // For a project, the overdue span runs from the end of its range to the report date;
            // for example, Mar 5 to Mar 10.
            var prBugs = empm.
                StandardProjects(includeInactiveProjects).
                FilterOverdue(empm).Select(p => CreateProblem(_prtype, p.Project, new DaysRange(p.Range.Last, empm.ReportDate).AsOne()));
            ret.Add(prBugs);

            var msBugs = empm.Milestones(includeInactiveProjects).
                FilterOverdue(empm).Select(ms => CreateProblem(_mstype, ms.Milestone, GetOverDueRange(ms, empm).AsOne()));
            ret.Add(msBugs);

            var wrBugs = empm.AllWorks(includeInactiveProjects).
                FilterOverdue(empm).Select(wrk => CreateProblem(_wrtype, wrk, GetOverDueRange(wrk, empm).AsOne()));
            ret.Add(wrBugs);
            return ret.SelectMany(x => x);
            
        }

        /// <summary>
        /// Starts at the milestone's due date and stops at the report date or the project's range
        /// end, whichever is earlier. Example: due Mar 1, project ends Mar 5, report Mar 10 gives
        /// Mar 1 to Mar 5.
        /// </summary>
        DaysRange GetOverDueRange(MilestoneDiagram ms, EmploymentsModel empm)
        {
            return new DaysRange (ms.Milestone.DueDate, DateTimeTools.Min(empm.ReportDate, empm.GetProjectData(ms.Milestone.Project).Range.Last));
        }
        /// <summary>
        /// Starts at the end of the work's range and stops at the report date or the due date of
        /// the work's milestone, whichever is earlier.
        /// </summary>
        DaysRange GetOverDueRange(WorkPart wrk, EmploymentsModel empm)
        {
            return new DaysRange (wrk.Range.Last, DateTimeTools.Min(empm.ReportDate, wrk.Milestone.DueDate));
        }
    }
}
