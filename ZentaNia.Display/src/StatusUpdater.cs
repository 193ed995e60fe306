/*
 * Sets the status of the visited navigation item: employees become Active or Inactive, and
 * common-type projects become Actual or Archive, each change saved with SilentSaveChanges. Other
 * item kinds are left unchanged, and every Visit returns null.
 */
using System;

using ZentaNia.Calculation;
using ZentaNia.Core;

using PPMObjects;

namespace ZentaNia.Display
{
  /// <summary>
  /// Updates employee or project status.
  /// </summary>
  public class StatusUpdater: INavigationNodeVisitor
  {
    /// <summary>
    /// True means activate (Active or Actual) and false means deactivate (Inactive or Archive); it
    /// is fixed at construction.
    /// </summary>
    public bool IsActive { get; private set; }
    public StatusUpdater (bool isActivate)
    {
      IsActive = isActivate;
    }

    #region INavigationNodeVisitor

    public object Visit (EmployeeNavigationItem employeeNavigationItem)
    {
      employeeNavigationItem.Employee.Status = IsActive ? WorkerStatus.Active : WorkerStatus.Inactive;
      employeeNavigationItem.Employee.SilentSaveChanges ( );
      return null;
    }
    public object Visit (ProjectNavigationItem projectNavigationItem)
    {
      // Only projects of type WorkMode.Common change state; projects of any other type are left
      // unchanged and not saved.
      if (projectNavigationItem.Project.Type == WorkMode.Common)
      {
        projectNavigationItem.Project.State = IsActive ? ProjectState.Actual : ProjectState.Archive;
        projectNavigationItem.Project.SilentSaveChanges ( );
      }
      return null;
    }
    public object Visit (GroupingType groupingType)
    {
      return null;
    }
    public object Visit (NavigationGroupItem groupingItem)
    {
      return null;
    }
    public object Visit (SeparatorNavigationItem separatorNavigationItem)
    {
      return null;
    }
    public object Visit (WorkPartNavigationItem workPartNavigationItem)
    {
      return null;
    }
    public object Visit (MilestoneNavigationItem milestoneNavigationItem)
    {
      return null;
    }
    #endregion // INavigationNodeVisitor

  }
}
