/*
 * Decides which context-menu entries are shown for the current navigation-tree selection, and
 * carries out deletion. Each IMenuItemUpdater reads odd.GetChoosedItems() and returns true only
 * for the selection shapes it accepts, judged by item count, item kind, parent kind and project
 * work mode. CanDelete and Deleter are both visitors over the navigation item kinds, so Accept
 * dispatches to the Visit overload for the item's runtime type. CanDelete answers per kind whether
 * deletion is offered; Deleter performs the deletion for those kinds and checks the skill-group
 * rule again itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Model;
using System.Windows.Controls;
using PPMObjects;

namespace ZentaNia.Views
{
	public class CanDelete : IMenuItemUpdater, INavigationNodeVisitor
	{
		/// <summary>
		/// Every chosen item must be deletable, and an empty selection yields true because All
		/// holds when there are no elements.
		/// </summary>
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			IEnumerable<NavigationItem> items = odd.GetChoosedItems().ToList();
			return items.All(IsDeletable);
		}

		private bool IsDeletable(NavigationItem item)
		{
			// Accept returns the boxed bool from the matching Visit overload below, so each
			// overload here has to return a bool for this cast to succeed.
			return (bool)item.Accept(this);
		}

		public object Visit(EmployeeNavigationItem employeeNavigationItem)
		{
			// && binds tighter than ||, so an employee qualifies when it is inactive, or when its
			// parent is the unassigned-employees group whatever its activity.
			return !employeeNavigationItem.Employee.IsActive() || employeeNavigationItem.Parent is NavigationGroupItem && (employeeNavigationItem.Parent as NavigationGroupItem).IsUnassignedEmployees;
		}

		public object Visit(ProjectNavigationItem projectNavigationItem)
		{
			return projectNavigationItem.Project.Type == WorkMode.Standard && !projectNavigationItem.Project.IsActive();
		}

		public object Visit(GroupingType groupingType)
		{
			return false;
		}

		public object Visit(NavigationGroupItem ngitem)
		{
			// Only an empty skill group with a non-empty name qualifies.
			return ngitem.IsSkillGroup && !ngitem.HasChildren && !string.IsNullOrEmpty(ngitem.SkillName);
		}

		public object Visit(SeparatorNavigationItem separatorNavigationItem)
		{
			return false;
		}

		public object Visit(WorkPartNavigationItem workPartNavigationItem)
		{
			return true;
		}

		public object Visit(MilestoneNavigationItem milestoneNavigationItem)
		{
			return true;
		}
	}

	public class Deleter : INavigationNodeVisitor
	{
		private readonly ObjectsDisplayData _odd;
		private readonly System.Windows.IInputElement _inputer;
		/// <summary>
		/// A null item is ignored. Otherwise a fresh visitor is built for each call, and Accept
		/// picks the deletion route for the item's kind.
		/// </summary>
		public static void DeleteItem(ObjectsDisplayData odd, System.Windows.IInputElement inputer, NavigationItem x)
		{
			if (x == null)
			{
				return;
			}
			x.Accept(new Deleter(odd, inputer));
		}

		private Deleter(ObjectsDisplayData odd, System.Windows.IInputElement inputer)
		{
			Contract.IsNotNull(odd);
			Contract.IsNotNull(inputer);
			_odd = odd;
			_inputer = inputer;
		}

		/// <summary>
		/// Nothing is deleted unless the user confirms, and the wait cursor is set before
		/// Model.Delete runs.
		/// </summary>
		void DeleteModelItem(ModelItem Target)
		{
			if (ConfirmationWindow.Confirm(StringTable.ConfirmationHeader, DeleteConfirmationText.Get(Target), StringTable.Delete))
			{
				OverrideCursor.SetWaitWhileDispatcherExecute(true);
				Target.Model.Delete(Target);
			}
		}

		public object Visit(EmployeeNavigationItem employeeNavigationItem)
		{
			DeleteModelItem(employeeNavigationItem.Employee);
			return null;
		}

		public object Visit(ProjectNavigationItem projectNavigationItem)
		{
			DeleteModelItem(projectNavigationItem.Project);
			return null;
		}

		public object Visit(NavigationGroupItem ngitem)
		{
			if (ngitem.IsSkillGroup && !ngitem.HasChildren && !string.IsNullOrEmpty(ngitem.SkillName))
			{
				SkillsManagement.DeleteSkill(_odd.Model, ngitem.SkillName);
			}
			return null;
		}

		public object Visit(GroupingType groupingType)
		{
			throw new NotImplementedException();
		}

		public object Visit(SeparatorNavigationItem separatorNavigationItem)
		{
			throw new NotImplementedException();
		}

		public object Visit(WorkPartNavigationItem workPartNavigationItem)
		{
			// Work parts and milestones are deleted through the shared named commands, with the
			// input element as the command target.
			Commands.Get(Commands.Names.DeleteWork).Execute(workPartNavigationItem.Work, _inputer);
			return null;
		}

		public object Visit(MilestoneNavigationItem milestoneNavigationItem)
		{
			Commands.Get(Commands.Names.DeleteMilestone).Execute(milestoneNavigationItem.MileStone, _inputer);
			return null;
		}
	}

	public class IsSingleProject : IMenuItemUpdater
	{
		public bool IsAnyType { get; set; }
		public WorkMode RequiredType { get; set; }
		/// <summary>
		/// By default any single selected project passes; setting IsAnyType to false requires the
		/// project to be of RequiredType.
		/// </summary>
		public IsSingleProject()
		{
			IsAnyType = true;
			RequiredType = WorkMode.Standard;
		}

		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			if (items.Count() != 1)
			{
				return false;
			}
			ProjectNavigationItem project = items.Single() as ProjectNavigationItem;
			if (project == null)
			{
				return false;
			}
			return IsAnyType || project.Project.Type == RequiredType;
		}
	}

	public class IsEmployeeUnderProject : IMenuItemUpdater
	{
		public bool IsLeader { get; set; }
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			if (items.Count() != 1)
			{
				return false;
			}
			EmployeeNavigationItem employee = items.Single() as EmployeeNavigationItem;
			ProjectNavigationItem project = employee == null ? null : employee.Parent as ProjectNavigationItem;
			// The employee must sit directly under a Standard project. IsLeader true then requires
			// that employee to be the project leader, and false requires that it is not.
			return employee != null && project != null && project.Project.Type == WorkMode.Standard &&
				(IsLeader && project.Project.ProjectLeader == employee.Employee || !IsLeader && project.Project.ProjectLeader != employee.Employee);
		}
	}

	public class IsProjectUnderEmployee : IMenuItemUpdater
	{
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			if (items.Count != 1)
			{
				return false;
			}
			var project = items.Single() as ProjectNavigationItem;
			if (project == null)
			{
				return false;
			}
			var emp = project.Parent as EmployeeNavigationItem;
			if (emp == null)
			{
				return false;
			}
			// Shown only when the employee under which the project appears is linked to more than
			// one project according to ModelView.ProjectsOf.
			return project.Project.Type == WorkMode.Standard && odd.ModelView.ProjectsOf(emp.Employee).Count > 1;
		}
	}

	public class HasUnion : IMenuItemUpdater
	{
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			// Needs at least two items, all of them employees, with no employee chosen twice.
			// Example: three items naming two distinct employees give counts of 3 against 2, which
			// hides the entry.
			if (items.Count() <= 1)
			{
				return false;
			}
			var emps = items.OfType<EmployeeNavigationItem>();
			if (items.Count() != emps.Count())
			{
				return false;
			}
			var unique = emps.Select(i => i.Employee).Distinct();
			return emps.Count() == unique.Count();
		}
	}

	public class HasSeparateToProjects : IMenuItemUpdater
	{
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			if (items.Count != 1)
			{
				return false;
			}
			var choosed = items.Single() as EmployeeNavigationItem;
			if (choosed == null)
			{
				return false;
			}
			// Counts the Standard projects the employee works on, skipping inactive ones unless
			// inactive projects are being shown; more than one is needed.
			IEnumerable<Project> active = choosed.Employee.Model.Projects.Where(p => (odd.IsShowInactiveProjects || p.IsActive()) && p.Type == WorkMode.Standard && p.Workers.Contains(choosed.Employee));
			return active.Count() > 1;
		}
	}

	public class HasSeparateInProject : IMenuItemUpdater
	{
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			List<NavigationItem> items = odd.GetChoosedItems().ToList();
			if (items.Count != 1)
			{
				return false;
			}
			var emp = items.Single() as EmployeeNavigationItem;
			if (emp == null)
			{
				return false;
			}
			// The employee must be shown under a Standard project, and ProjectsOf must link it to
			// more than one project.
			var project = emp.Parent as ProjectNavigationItem;
			if (project == null || project.Project.Type != WorkMode.Standard)
			{
				return false;
			}
			var links = odd.ModelView.ProjectsOf(emp.Employee);
			return links.Count > 1;
		}
	}

	public class IsStandardProjectsOrEmployees : IMenuItemUpdater
	{
		public bool IsSingle { get; set; }

		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			var items = odd.GetChoosedItems().ToList();
			// IsSingle adds the one-item requirement. Without it, an empty selection passes, since
			// All is true when there are no items.
			return
					(
						!IsSingle || (items.Count() == 1)
					) &&
					items.All(i => IsStdProjOrEmployee(i));
		}

		private bool IsStdProjOrEmployee(NavigationItem i)
		{
			return i is EmployeeNavigationItem || IsStdProject(i);
		}

		private bool IsStdProject(NavigationItem i)
		{
			return i is ProjectNavigationItem && ((ProjectNavigationItem)i).Project.Type == WorkMode.Standard;
		}
	}

	public class TogglerUpdater : IMenuItemUpdater
	{
		public bool IsExpand { get; set; }

		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			// Hidden when there is no current item, when more than one item is chosen, or when the
			// current item has no children.
			if (odd.CurrentItem == null || odd.GetChoosedItems().Count() > 1 || !odd.CurrentItem.HasChildren)
			{
				return false;
			}
			bool isExpand = odd.CurrentItem.IsExpanded;
			// IsExpand true shows the entry only while the node is collapsed, and false shows it
			// only while the node is expanded.
			return IsExpand ? !isExpand : isExpand;
		}
	}

	public class CanRename : IMenuItemUpdater
	{
		public bool IsVisible(MenuItem item, ObjectsDisplayData odd)
		{
			var items = odd.GetChoosedItems().ToList();
			if (items.Count() != 1)
			{
				return false;
			}

			var group = items.Single() as NavigationGroupItem;
			if (group != null)
			{
				// A group can be renamed only when it is a skill group other than the no-skill
				// group. Any other kind of single item passes.
				if (group.IsSkillGroup && !group.IsNoSkillGroup)
					return true;
				else
					return false;
			}

			return true;
		}
	}
}
