/*
 * Picks a data template by item type: TemplateEmpty for ProjectEmploymentsModel and
 * TemplateWorkCol2 for WorkPart, looked up from the container's resources. Returns null when
 * App.Me is null or no resource is found.
 */
using ZentaNia.Model;
using System.Windows;
using System.Windows.Controls;
using ZentaNia.Core;

namespace ZentaNia.Views
{
  public class ProjectWorkCol2TemplateSelector : DataTemplateSelector
  {
    public override DataTemplate SelectTemplate(object item, DependencyObject container)
    {
      if (App.Me == null) return null;

      var id = string.Empty;

      if (item is ProjectEmploymentsModel)
      {
        id="TemplateEmpty";
      }

      if (item is WorkPart)
      {
        id="TemplateWorkCol2";
      }

      object resource = ((FrameworkElement)container).TryFindResource(id);

      if (resource == null) return null;
      return (DataTemplate)resource;
    }
  }
}
