/*
 * Picks a tree item's DataTemplate by double dispatch. The item's Accept calls back the matching
 * Visit overload, which returns a resource key, and that key is looked up from the container
 * upward. If no resource matches, the base selector's default is used.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Display;

namespace ZentaNia.Views
{
    /// <summary>
    /// Селектор выбирает шаблон элемента дерева с помощью посетителя
    /// </summary>
    public class TreeViewTemplateSelector : DataTemplateSelector, INavigationNodeVisitor
    {
        //ключи для выбора нужных шаблонов
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // In the designer App.Me is null, so no template is chosen. Non-navigation items are
            // also skipped.
            if (App.Me == null //контрол был запущен из конструктора
                || !(item is NavigationItem))
                return null;

            object templateKey = (item as NavigationItem).Accept(this);
            String sKey = templateKey.ToString();
            // TryFindResource searches the container's resources and its ancestors, then
            // application resources.
            var rObj = (container as FrameworkElement).TryFindResource(sKey);
            if (rObj == null)
                return base.SelectTemplate(item, container);
            else
                return (DataTemplate)rObj;
        }

        public object Visit(EmployeeNavigationItem employeeNavigationItem)
        {
            return "WorkerDataTemplate";
        }
        public object Visit(ProjectNavigationItem projectNavigationItem)
        {
            return "ProjectDataTemplate";
        }
        /// <summary>
        /// Grouping types are not tree items, so reaching this overload is treated as unsupported.
        /// </summary>
        public object Visit(GroupingType groupingType)
        {
            throw new NotSupportedException();
        }
        public object Visit(NavigationGroupItem gi)
        {
            // Skill groups get their own template, and every other group uses the generic tree
            // item template.
            if (gi.IsSkillGroup)
            {
                return "SkillDataTemplate";
            }
            else
            {
                return "TreeItemDataTemplate";
            }
        }
        public object Visit(SeparatorNavigationItem separatorNavigationItem)
        {
            return "SeparatorDataTemplate";
        }
        public object Visit(WorkPartNavigationItem workPartNavigationItem)
        {
            return "WorkPartDataTemplate";
        }
        public object Visit(MilestoneNavigationItem milestoneNavigationItem)
        {
            return "MilestoneDataTemplate";
        }
    }
}
