/*
 * Visitors over the navigation tree turn a selected navigation item into the workers, milestones
 * or projects it refers to, or into a diagram data item for it. A caller passes the item to a
 * static entry point, which calls item.Accept with a visitor and casts the object returned from
 * the matching Visit overload back to the expected type. EmployeeEnumerator and
 * MilestoneEnumerator reuse one static visitor instance, and EmployeeEnumerator keeps its
 * inactive-worker flag in a static field set before each walk. DiagramBuilder chooses between a
 * local diagram, which LocalDiagramBuilderVisitor narrows to the item's context and often hands to
 * TotalDiagramBuilderVisitor, and the total one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

using PPMObjects;

namespace ZentaNia.Display
{
  /// <summary>
  /// Maps a navigation item to the workers it concerns: a single-item sequence made by AsOne, a
  /// filtered list, a lazy sequence or an empty sequence, depending on the item kind and its
  /// parent.
  /// </summary>
  public class EmployeeEnumerator: INavigationNodeVisitor
  {
    public static IEnumerable<Worker> GetEmployees (NavigationItem item, bool isShowInactiveEmployees)
    {
      // The flag goes into a static field read by the Visit overloads, so it applies to this walk
      // and keeps its value until the next call.
      _isShowInactiveEmployees = isShowInactiveEmployees;
      return (IEnumerable<Worker>)item.Accept (_me);
    }
    public object Visit (EmployeeNavigationItem employeeNavigationItem)
    {
      return employeeNavigationItem.Employee.AsOne ( );
    }
    public object Visit (ProjectNavigationItem projectNavigationItem)
    {
      Project project = projectNavigationItem.Project;
      // A project shown under an employee yields just that employee, not the project's whole
      // staff.
      if (projectNavigationItem.Parent is EmployeeNavigationItem)
      {
        return (projectNavigationItem.Parent as EmployeeNavigationItem).Employee.AsOne ( );
      }
      ProjectEmploymentsModel model = project.Model.EmploymentsData.GetProjectData (project);
      // A null result from GetProjectData gives an empty sequence instead of an exception.
      if (model == null)
      {
        return Enumerable.Empty<Worker> ( );
      }
      // Inactive workers pass only when the flag is set; with the flag false and workers A
      // (Active) and B (Inactive), only A is returned. ToList runs the filter now, while the
      // static flag still holds this call's value.
      return model.Employees.Where (x => _isShowInactiveEmployees || x.Status == WorkerStatus.Active).ToList ( );
    }
    public object Visit (GroupingType groupingType)
    {
      // Grouping roots are not handled here, so GetEmployees on one throws NotSupportedException.
      throw new NotSupportedException ( );
    }
    public object Visit (NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
    {
      if (globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem.Parent is EmployeeNavigationItem)
      {
        return (globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem.Parent as EmployeeNavigationItem).Employee.AsOne ( );
      }
      // Only direct children that are employee items count; nested groups are not descended, the
      // result is a lazy sequence, and the inactive filter is not applied.
      if (globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem.HasChildren)
      {
        return globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem.Children.OfType<EmployeeNavigationItem> ( ).Select (e => e.Employee);
      }
      return Enumerable.Empty<Worker> ( );
    }
    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return Enumerable.Empty<Worker> ( );
    }
    public object Visit (WorkPartNavigationItem workPartNavigationItem)
    {
      // Employments without an employee are dropped, and Distinct keeps a worker once even when
      // they hold several employments on the same work.
      return workPartNavigationItem.Work.Employments.Where (x => x.Employee != null).Select (x => x.Employee).Distinct ( );
    }
    public object Visit (MilestoneNavigationItem milestoneNavigationItem)
    {
      ProjectNavigationItem item = milestoneNavigationItem.Parent as ProjectNavigationItem;
      // A milestone yields workers only when its parent is a project item; the project's staff is
      // then filtered exactly as for a project.
      if (item == null)
      {
        return Enumerable.Empty<Worker> ( );
      }
      ProjectEmploymentsModel model = item.Project.Model.EmploymentsData.GetProjectData (item.Project);
      if (model == null)
      {
        return Enumerable.Empty<Worker> ( );
      }
      return model.Employees.Where (x => _isShowInactiveEmployees || x.Status == WorkerStatus.Active).ToList ( );
    }
    #region Implementation 

    static EmployeeEnumerator _me = new EmployeeEnumerator ( );
    static bool _isShowInactiveEmployees = false;

    #endregion // Implementation 
  }

  /// <summary>
  /// Maps a navigation item to milestones: a project's milestone collection, the single milestone
  /// of a work part or milestone item, and an empty sequence otherwise.
  /// </summary>
  public class MilestoneEnumerator: INavigationNodeVisitor
  {
    public static IEnumerable<Milestone> GetMilestones (NavigationItem item)
    {
      // A null item fails the contract check before any dispatch.
      Contract.IsNotNull (item);
      return (IEnumerable<Milestone>)item.Accept (_me);
    }
    public object Visit (EmployeeNavigationItem employeeNavigationItem)
    {
      return Enumerable.Empty<Milestone> ( );
    }
    public object Visit (ProjectNavigationItem projectNavigationItem)
    {
      return projectNavigationItem.Project.Milestones;
    }
    public object Visit (GroupingType groupingType)
    {
      // Grouping roots are not handled here, so GetMilestones on one throws NotSupportedException.
      throw new NotSupportedException ( );
    }
    public object Visit (NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
    {
      return Enumerable.Empty<Milestone> ( );
    }
    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return Enumerable.Empty<Milestone> ( );
    }
    public object Visit (WorkPartNavigationItem workPartNavigationItem)
    {
      return workPartNavigationItem.Work.Milestone.AsOne ( );
    }
    public object Visit (MilestoneNavigationItem milestoneNavigationItem)
    {
      return milestoneNavigationItem.MileStone.AsOne ( );
    }

    #region Implementation 

    static MilestoneEnumerator _me = new MilestoneEnumerator ( );

    #endregion // Implementation 
  }

  /// <summary>
  /// Maps a navigation item to projects; unlike the other enumerators it creates a new instance per
  /// call because it carries the ModelView used to look up an employee's projects.
  /// </summary>
  public class ProjectsEnumerator: INavigationNodeVisitor
  {
    public static IEnumerable<Project> GetProjects (NavigationItem item, ModelView mv)
    {
      Contract.AllIsNotNull (item, mv);
      return (IEnumerable<Project>)item.Accept (new ProjectsEnumerator (mv));
    }

    private ProjectsEnumerator (ModelView mv)
    {
      Contract.IsNotNull (mv);
      _view = mv;
    }
    private ModelView ModelView { get { return _view; } }

    public object Visit (EmployeeNavigationItem employeeNavigationItem)
    {
      var model = employeeNavigationItem.Employee.Model;
      // The employee's projects come from ModelView.ProjectsOf and are copied into a list.
      return ModelView.ProjectsOf (employeeNavigationItem.Employee).ToList ( );
    }
    public object Visit (ProjectNavigationItem projectNavigationItem)
    {
      return projectNavigationItem.Project.AsOne ( );
    }
    public object Visit (GroupingType groupingType)
    {
      return Default (groupingType);
    }
    public object Visit (NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
    {
      return Default (globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem);
    }
    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return Default (separatorNavigationItem);
    }
    public object Visit (WorkPartNavigationItem workPartNavigationItem)
    {
      return workPartNavigationItem.Work.Project.AsOne ( );
    }
    public object Visit (MilestoneNavigationItem milestoneNavigationItem)
    {
      return milestoneNavigationItem.MileStone.Project.AsOne ( );
    }
    /// <summary>
    /// Grouping roots, group items and separators collect recursively: each child goes through
    /// GetProjects with the same view, so nested groups are flattened, and Distinct removes a
    /// project reached through several children; two employees both on project P give P once. A
    /// node without children gets the shared empty array.
    /// </summary>
    private IEnumerable<Project> Default (NavigationItem item)
    {
      Contract.IsNotNull (item);
      if (item.HasChildren)
      {
        return item.Children.SelectMany (x => GetProjects (x, ModelView)).Distinct ( );
      }
      return s_empty;
    }

    #region Implementation 

    /// <summary>
    /// Shared zero-length array returned for childless nodes; its length cannot change, so sharing
    /// it between calls is harmless.
    /// </summary>
    static Project[] s_empty = new Project[0 ];
    readonly ModelView _view;

    #endregion // Implementation 
  }

  public class DiagramBuilder : UniConverter
  {
    /// <summary>
    /// A null item or view gives DiagramDataItem.Empty rather than an exception; the same holds for
    /// Total below.
    /// </summary>
    public DiagramDataItem Local (NavigationItem item, ModelView mv)
    {
      if (item == null || mv == null)
      {
        return DiagramDataItem.Empty;
      }
      return LocalDiagramBuilderVisitor.Create (item, mv);
    }

    public DiagramDataItem Total (NavigationItem item, ModelView mv)
    {
      if (item == null || mv == null)
      {
        return DiagramDataItem.Empty;
      }
      return TotalDiagramBuilderVisitor.Create (item, mv);
    }
  }

  #region implementation

  /// <summary>
  /// Builds an item's diagram as seen in its parent's context: an employee under a project shows
  /// only their employments in that project, and a project under an employee shows only that
  /// employee's share. Most other cases fall back to the total diagram.
  /// </summary>
  class LocalDiagramBuilderVisitor: INavigationNodeVisitor
  {
    static public DiagramDataItem Create (NavigationItem item, ModelView mv)
    {
      var builder = new LocalDiagramBuilderVisitor (mv);
      return builder.CreateDiagramOf (item);
    }

    #region Support

    private LocalDiagramBuilderVisitor (ModelView mv)
    {
      Contract.IsNotNull (mv);
      _modelView = mv;
    }

    private DiagramDataItem CreateDiagramOf (NavigationItem item)
    {
      return item.Accept (this) as DiagramDataItem;
    }
    private DiagramDataItem GetTotalDiagramItem (NavigationItem item)
    {
      return TotalDiagramBuilderVisitor.Create (item, _modelView);
    }
    #endregion // Support

    #region INavigationNodeVisitor

    public object Visit (EmployeeNavigationItem ei)
    {
      if (ei.Employee.IsNew)
      {
        return DiagramDataItem.Empty;
      }
      // Under a grouping root the employee's whole workload is shown.
      if (ei.Parent is GroupingType)
      {
        return GetTotalDiagramItem (ei);
      }
      if (ei.Parent is ProjectNavigationItem)
      { // The simplest scenario
        var p = ((ei.Parent as ProjectNavigationItem).Project);
        var data = DataOfProject (p);
        if (data == null)
        {
          return DiagramDataItem.Empty;
        }
        return data.EmploymentsOf (ei.Employee);
      }
      if (ei.Parent is NavigationGroupItem)
      {
        var g = ei.Parent as NavigationGroupItem;
        // In a skill group the employee's total is multiplied by 1 divided by their skill count,
        // with a floor of 1 on the count: 4 skills give 0.25 of the total, while 0 skills give the
        // full total instead of dividing by zero. The multiplier is built from the skill
        // collection together with its ContentChanged event.
        if (g.IsSkillGroup)
        {
          var totalDiagram = GetTotalDiagramItem (ei);
          var skills = ei.Employee.Skills;

          var multiplier = BindTools.CreateFunction (skills.ContentChanged, skills, x => 1.0 / Math.Max (1, ((System.Collections.ObjectModel.Collection<String>)x).Count));
          var skillAmount = new MultiplyItem (totalDiagram, multiplier);
          return skillAmount;
        }
      }
      // Groups that are not skill groups, and any other parent, give an empty diagram.
      return DiagramDataItem.Empty;
    }

    public object Visit (ProjectNavigationItem pi)
    {
      Verify.IsTrue (pi.Project != null);
      if (pi.Project.IsNew)
      {
        return DiagramDataItem.Empty;
      }
      var data = DataOfProject (pi.Project);
      if (data == null)
      {
        return DiagramDataItem.Empty;
      }
      // Under an employee, only that employee's employments in the project are shown; elsewhere
      // the project's total diagram is used.
      if (pi.Parent is EmployeeNavigationItem)
      {
        return data.EmploymentsOf ((pi.Parent as EmployeeNavigationItem).Employee);
      }

      return GetTotalDiagramItem (pi);
    }
    /// <summary>
    /// Returns null when the model has no employment data for the project; the callers turn that
    /// into Empty.
    /// </summary>
    ProjectEmploymentsModel DataOfProject (Project p)
    {
      return _modelView.Model.EmploymentsData.GetProjectData (p);
    }
    public object Visit (GroupingType groupingType)
    {
      return DiagramDataItem.Empty;
    }


    public object Visit (NavigationGroupItem egi)
    {
      return this.GetTotalDiagramItem (egi);
    }

    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return DiagramDataItem.Empty;
    }
    public object Visit (WorkPartNavigationItem wi)
    {
      return GetTotalDiagramItem (wi);
    }
    public object Visit (MilestoneNavigationItem mi)
    {
      return GetTotalDiagramItem (mi);
    }
    #endregion // INavigationNodeVisitor

    #region Implementation

    ModelView _modelView;

    #endregion // Implementation
  }

  /// <summary>
  /// Builds the unfiltered diagram for an item: an employee's workload, a project's employment
  /// data, a milestone's data, the work itself, or the sum over a group.
  /// </summary>
  class TotalDiagramBuilderVisitor: INavigationNodeVisitor
  {
    static public DiagramDataItem Create (NavigationItem item, ModelView mv)
    {
      // The result is cast with as, so a Visit result that is not a DiagramDataItem comes back as
      // null.
      return item.Accept (new TotalDiagramBuilderVisitor (mv)) as DiagramDataItem;
    }

    #region Support

    private TotalDiagramBuilderVisitor (ModelView mv)
    {
      Contract.IsNotNull (mv);
      _modelView = mv;
    }
    private DiagramDataItem CreateDiagramOf (NavigationItem item)
    {
      return item.Accept (this) as DiagramDataItem;
    }
    ProjectEmploymentsModel DataOfProject (Project p)
    {
      return _modelView.Model.EmploymentsData.GetProjectData (p);
    }
    #endregion // Support

    #region INavigationNodeVisitor
    public object Visit (EmployeeNavigationItem ei)
    {
      // The workload comes from the view, and GetData is called on it before it is returned.
      var res = _modelView.WorkloadOf (ei.Employee);
      res.GetData ( );
      return res;
    }
    public object Visit (ProjectNavigationItem pi)
    {
      Verify.IsTrue (pi.Project != null);
      if (pi.Project.IsNew)
      {
        return DiagramDataItem.Empty;
      }
      var data = DataOfProject (pi.Project);
      if (data == null)
      {
        return DiagramDataItem.Empty;
      }
      // The project's employment model is itself returned as the diagram item.
      return data;
    }
    public object Visit (GroupingType groupingType)
    {
      return DiagramDataItem.Empty;
    }
    public object Visit (NavigationGroupItem egi)
    {
      if (!egi.HasChildren)
      {
        return DiagramDataItem.Empty;
      }
      // The group's diagram sums the DiagramItem of each direct child with
      // WorkAmountExtensions.Sum instead of visiting the children with this visitor.
      var items = new AggregateItem (WorkAmountExtensions.Sum);
      items.Target = egi.Children.Convert (ch => ch.DiagramItem, false);
      return items;
    }

    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return DiagramDataItem.Empty;
    }
    public object Visit (WorkPartNavigationItem wi)
    {
      return wi.Work;
    }
    public object Visit (MilestoneNavigationItem mi)
    {
      Verify.IsTrue (mi.MileStone != null);
      if (mi.MileStone.IsNew)
      {
        return DiagramDataItem.Empty;
      }
      // Milestone data is taken from the employment model of the milestone's project; a milestone
      // whose project has no data gives Empty.
      var data = DataOfProject (mi.MileStone.Project);
      if (data == null)
      {
        return DiagramDataItem.Empty;
      }
      return data.GetMilestoneData (mi.MileStone);
    }
    #endregion // INavigationNodeVisitor

    #region Implementation
    ModelView _modelView;

    #endregion // Implementation
  }

  #endregion // implementation
}
