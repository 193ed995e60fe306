/*
 * Picks the display DataTemplate for a navigation entry by resource key, using the same flow as
 * the edit selector. The item is visited, a null key becomes "DefaultTemplate", and an unfound
 * resource falls back to the base selector. Employee groups are the one case with logic, choosing
 * by whether the group is the nobody group and what its parent is.
 */
using ZentaNia.Display;

namespace ZentaNia.Views
{
    public class PropertyPanelTemplateSelector : System.Windows.Controls.DataTemplateSelector, INavigationNodeVisitor
    {
        #region Overrides of DataTemplateSelector
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            string key = null;
            if (item is NavigationItem)
            {
                // Grouping and separator entries return null here and render with the default
                // template.
                key = ((NavigationItem) item).Accept(this) as string ?? "DefaultTemplate";
            }
            if (string.IsNullOrEmpty(key))
            {
                key = "DefaultTemplate";
            }
            var template = ((System.Windows.FrameworkElement)container).TryFindResource(key) as System.Windows.DataTemplate;
            return template ?? base.SelectTemplate(item, container);
        }
        #endregion

        #region Implementation of INavigationNodeVisitor

        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            return "EmployeeDataTemplate";
        }

        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            return "ProjectDataTemplate";
        }

        public object Visit(GroupingType groupingType)
        {
            return null;
        }

        /// <summary>
        /// A nobody group gets "NobodyInProject" under a project and "NobodyOnTop" under a grouping
        /// type. Ordinary groups, and nobody groups with any other parent, use the shared employees
        /// group template.
        /// </summary>
        public object Visit(NavigationGroupItem gi)
        {
            if(gi.IsNobody)
            {
                if (gi.Parent is ProjectNavigationItem)
                {
                    return "NobodyInProject";    
                }
                if (gi.Parent is GroupingType)
                {
                    return "NobodyOnTop";
                }
            }
            return "EmployeesGroupTemplate";
        }

        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            return null;
        }

        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return "WorkPartDataTemplate";
        }

        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return "MilestoneDataTemplate";
        }

        #endregion
    }
}
