/*
 * Wraps a Project as a navigation node whose name, colour, leader and persisted ID follow the
 * project's triggers, while changes to its own children and parent re-apply bold marking of the
 * project leader. Static factories give the node children of workers plus special items, work
 * parts, or milestones, each wrapped in sorted, auto-processed collections. Projects sort through
 * Project.Compare, and in-place renames are written to the project and saved.
 */
using System;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;
using ZentaNia.Calculation;

namespace ZentaNia.Display
{
    public sealed class ProjectNavigationItem : NavigationItem
    {
        private EventReceiver _NameUpdater;
        private EventReceiver _ColorUpdater;
        private EventReceiver _ProjectLeaderUpdater;
        private EventReceiver _IDUpdater;
        private EventReceiver _PriorityChangedDublicate;
        private EventReceiver _ParentUpdater;
        private Worker _ProjectLeader;

        public ProjectNavigationItem(Project p, WeakFunction<DiagramBuilderMethod> db)
            : base(p.ID, db)
        {
            Data = p;
            if (p.Type == PPMObjects.WorkMode.IndividualWork)
                OrderIndex = 2;

            // Each updater is run once with Ping so the node starts in step with the project, then
            // stays current through the triggers subscribed below.
            _NameUpdater = new EventReceiver((x, y) => Name = Project.Name.OrIfEmpty(RStrings.GetString(StringResource.Nothing)));
            _NameUpdater.Ping();

            _ColorUpdater = new EventReceiver((x, y) => Color = Project.Color);
            _ColorUpdater.Ping();

            _ProjectLeaderUpdater = new EventReceiver((x, y) => ProjectLeader = Project.ProjectLeader);
            _ProjectLeaderUpdater.Ping();

            _IDUpdater = new EventReceiver((x, y) => PersistID = Project.ID);
            _IDUpdater.Ping();

            // Only raises a Priority change on this node; the node keeps no priority value of its
            // own.
            _PriorityChangedDublicate = new EventReceiver((x, y) => Modified("Priority"));

            _ParentUpdater = new EventReceiver((x, y) => UpdateProjectManagerNode());

            p.Triggers["Name"].AddReceiver(_NameUpdater);
            p.Triggers["Color"].AddReceiver(_ColorUpdater);
            p.Triggers["ProjectLeader"].AddReceiver(_ProjectLeaderUpdater);
            p.Triggers["ID"].AddReceiver(_IDUpdater);
            p.Triggers["Priority"].AddReceiver(_PriorityChangedDublicate);
            // Listening to this node's own Children and ChildrenCount reruns the leader setter, so
            // employee children that appear later get bold marking too.
            Triggers["Children"].AddReceiver(_ProjectLeaderUpdater);
            Triggers["ChildrenCount"].AddReceiver(_ProjectLeaderUpdater);
            // A new parent may be an employee node, which decides whether this node itself should
            // be bold.
            Triggers["Parent"].AddReceiver(_ParentUpdater);
        }

        public override string     SessionID { get { return Project.sessionID; } }
        public Project             Project { get{ return Data as Project;}}

        public Worker              ProjectLeader 
        { 
            get{ return _ProjectLeader;} 
            private set 
            { 
                _ProjectLeader = value;
                // Raises the change and then re-applies bold marking, even when the same leader is
                // set again.
                Modified("ProjectLeader");
                UpdateProjectManagerNode();
            }
        }

        private void UpdateProjectManagerNode()
        {
            if (HasChildren)
            {
                // Bold is cleared on every bold employee child and then set on those whose worker
                // equals the leader, so only the leader's nodes stay bold.
                var boldChildren = Children.OfType<EmployeeNavigationItem>().Where(x => x.IsBold);
                var toBoldChildren = Children.OfType<EmployeeNavigationItem>().Where(x => Equality.IsEquals(x.Employee, _ProjectLeader));
                foreach (var cd in boldChildren) cd.IsBold = false;
                foreach (var cd in toBoldChildren) cd.IsBold = true;
            }
            else if (Parent is EmployeeNavigationItem)
            {
                // A leaf under an employee node is bold only when that employee leads the project.
                IsBold = false;
                var em = Parent as EmployeeNavigationItem;
                if(ProjectLeader == em.Employee)
                    IsBold = true;
            }
        }

        public override object Accept(INavigationNodeVisitor visitor)
        {
            return visitor.Visit(this);
        }

        public static ProjectNavigationItem ProjectWithWorkers(Project p, IReadOnlyCollection<Worker> projectWorkers,
                                                               IReadOnlyCollection<NavigationItem> specialItems, 
                                                               WeakFunction<DiagramBuilderMethod> db)
        {
            // Workers become employee nodes and are merged with the special items into one
            // flattened list, which is sorted with a delay and re-sorted when an item's Name
            // trigger fires.
            var ch = new WeakObservableCollection<IReadOnlyCollection<NavigationItem>>();

            ch.Add(projectWorkers.Convert(w => new EmployeeNavigationItem(w, db) as NavigationItem,false));
            ch.Add(specialItems);

            return new ProjectNavigationItem(p, db)
            {
                Children = ch.ToReadOnly().UnionAll(x => x).ToAutoProcessed().DelaySortedOn(NavigationItem.Compare).UpdateOn( x => x.Triggers["Name"])
            };
        }
        public static ProjectNavigationItem ProjectWithWorks(Project p, WeakFunction<DiagramBuilderMethod> db)
        {
            return new ProjectNavigationItem(p, db) { Children = GetWorksOfProject(p, db) };
        }
        private static IReadOnlyCollection<NavigationItem> GetWorksOfProject(Project p, WeakFunction<DiagramBuilderMethod> db)
        {
            var worksData = p.Model.EmploymentsData.GetProjectData(p);
            // Uses the model's employment data for the project when present, converting each work
            // part into a node coloured by the counters' work-part index; otherwise it falls back
            // to a ProjectWorks collection.
            if (worksData != null)
                return worksData.Target.Convert(x => new WorkPartNavigationItem(x, Counters.LayerColors[p.Model.Counters.GetWorkPartColorIndex()], db) as NavigationItem, true).ToAutoProcessed().SortedOn(NavigationItem.Compare);
            return new ProjectWorks(p, db);
        }

        public static ProjectNavigationItem ProjectWithMilestones(Project p, WeakFunction<DiagramBuilderMethod> db)
        {
            // Each milestone is coloured by the counters' milestone index, and the list re-sorts
            // whenever an item's DueDate trigger fires, matching the due-date comparison of
            // milestone nodes.
            return new ProjectNavigationItem(p, db){ Children = p.Milestones.Convert( x => new MilestoneNavigationItem(x, Counters.LayerColors[p.Model.Counters.GetMilestoneColorIndex()], db) as NavigationItem, false).ToAutoProcessed().SortedOn(NavigationItem.Compare).UpdateOn( i1 => i1.Triggers["DueDate"])};
        }

        public override int CompareTo(NavigationItem otherItem)
        {
            if (otherItem is ProjectNavigationItem)
                return Project.Compare(this.Project, (otherItem as ProjectNavigationItem).Project);
            else
                return base.CompareTo(otherItem);
        }

        protected override bool OnCompleteEditInPlace()
        {
            if (base.OnCompleteEditInPlace())
            {
                Project.Name = EditingText;
                // A false base result leaves the project unchanged and unsaved.
                Project.SilentSaveChanges();
                return true;
            }

            return false;
        }
    }
}
