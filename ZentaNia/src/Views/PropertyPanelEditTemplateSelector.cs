/*
 * Picks the edit DataTemplate for a navigation entry by resource key. SelectTemplate passes itself
 * as visitor to the item, and each Visit returns a key, or null for grouping, group and separator
 * entries. A null key falls back to "DefaultEditTemplate". The key is looked up from the container
 * outward, and if no resource matches, the base selector's result is returned.
 */
using ZentaNia.Display;

namespace ZentaNia.Views
{
    public class PropertyPanelEditTemplateSelector : System.Windows.Controls.DataTemplateSelector, INavigationNodeVisitor
    {
        #region Overrides of DataTemplateSelector
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            string key = null;
            if (item is NavigationItem)
            {
                // Items that are not navigation entries keep a null key and reach the default
                // branch below.
                key = ((NavigationItem) item).Accept(this) as string ?? "DefaultEditTemplate";
            }
            if (string.IsNullOrEmpty(key))
            {
                key = "DefaultEditTemplate";
            }
            // TryFindResource returns null instead of throwing when the key is missing, which lets
            // the base fallback apply.
            var template = ((System.Windows.FrameworkElement)container).TryFindResource(key) as System.Windows.DataTemplate;
            return template ?? base.SelectTemplate(item, container);
        }
        #endregion

        #region Implementation of INavigationNodeVisitor

        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            return "EmployeeEditTemplate";
        }

        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            // Activity-mode projects get their own edit template; every other work mode uses
            // "ProjectEditTemplate".
            if (projectNavigationItem.Project.Type == PPMObjects.WorkMode.Activity)
            {
                return "ProjectActivityEditTemplate";
            }
            return "ProjectEditTemplate";
        }

        public object Visit(GroupingType groupingType)
        {
            return null;
        }

        public object Visit(NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem)
        {
            return null;
        }

        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            return null;
        }

        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return "WorkPartEditTemplate";
        }

        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return "MilestoneEditTemplate";
        }

        #endregion
    }
}
