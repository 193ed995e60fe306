/*
 * Builds editors for the selected navigation item and converts editor amounts between Rational and
 * text. The milestone, project and worker factories pair the model object with a DiagramBuilder
 * total computed over the source's ModelView. The work-part factory instead gives the editor the
 * employments data and undo manager. It seeds the range-link flag from application settings and
 * subscribes a handler that writes the flag back, so the last choice carries over to later
 * editors.
 */
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Properties;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Data;


namespace ZentaNia.Views
{

	public class EditorConverter : UniConverter
	{
		public MilestoneEditor CreateMilestoneEditor(MilestoneNavigationItem item, ObjectsDisplayData source)
		{
			return new MilestoneEditor(item.MileStone, new DiagramBuilder().Total(item,source.ModelView), source);
		}

		public ProjectEditor CreateProjectEditor(ProjectNavigationItem item, ObjectsDisplayData source)
		{
			return new ProjectEditor(item.Project, new DiagramBuilder().Total(item, source.ModelView), source);
		}

		public WorkerEditor CreateWorkerEditor(EmployeeNavigationItem item, ObjectsDisplayData source)
		{
			return new WorkerEditor(item.Employee, new DiagramBuilder().Total(item, source.ModelView), source);
		}

		public WorkPartEditor CreateWorkPartEditor(WorkPartNavigationItem item, ObjectsDisplayData odd)
		{
			// A missing item or a work whose range has zero length gives no editor, so the bound
			// view receives null.
			if (item == null || item.Work.Range.Length == 0) return null;

			WorkPartEditor editor = new WorkPartEditor(item.Work, odd.Model.EmploymentsData, odd.UndoManager);
			editor.IsRangeLinkedToAmount = Settings.Default.IsRangeLinkedToAmount;

			editor.PropertyChanged += editor_PropertyChanged;
			return editor;
		}

		/// <summary>
		/// Static, so the subscription holds no reference to the converter; settings are saved only
		/// for an IsRangeLinkedToAmount change raised by a WorkPartEditor, and every other property
		/// is ignored.
		/// </summary>
		private static void editor_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			WorkPartEditor editor = sender as WorkPartEditor;
			if (e.PropertyName == nameof(WorkPartEditor.IsRangeLinkedToAmount) && editor != null)
			{
				Settings settings = Settings.Default;
				settings.IsRangeLinkedToAmount = editor.IsRangeLinkedToAmount;
				settings.Save();
			}
		}
	}

	/// <summary>
	/// An editor's amount (Rational, e.g. WorkPartEditor.AmountEditor.TotalAmount) in a text box:
	/// shown rounded as WorkHoursConverter shows an amount; text that is not a number is not
	/// written back.
	/// </summary>
	public class RationalConverter : IValueConverter
	{
		public object Convert(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			return ((Rational)value).Round1().ToString(culture);
		}

		public object ConvertBack(object value, System.Type targetType, object parameter, CultureInfo culture)
		{
			double number;
			// Parsing uses the binding culture with float styles, so in a comma-decimal culture
			// "2,5" becomes 2.5; null or unparsable text returns Binding.DoNothing and the source
			// amount stays unchanged.
			if (!double.TryParse(value as string, NumberStyles.Float, culture, out number))
				return Binding.DoNothing;
			return (Rational)number;
		}
	}
}
