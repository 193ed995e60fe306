using System.Windows;
using System.Windows.Documents;

namespace ZentaNia.Core
{
    /// <summary>An attached Text of a Run that can be bound; setting it sets the Run's text.</summary>
    public static class BindRun
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.RegisterAttached(
            "Text", typeof(string), typeof(BindRun),
            new PropertyMetadata(null, (d, e) => ((Run)d).Text = (string)e.NewValue));

        public static string GetText(Run run)
        {
            return (string)run.GetValue(TextProperty);
        }

        public static void SetText(Run run, string value)
        {
            run.SetValue(TextProperty, value);
        }
    }
}
