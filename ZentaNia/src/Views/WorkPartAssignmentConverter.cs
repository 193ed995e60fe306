/*
 * Supplies the WPF-side helpers for a dialog that assigns work parts to workers, in two modes
 * chosen by the dialog's IsTypeWorkToEmployee. WorkPartAssignmentConverter turns the dialog's
 * state into strings, text blocks, table sources and spin-editor limits. Its filters and orderings
 * depend on WorkerFreeResource, which computes how much capacity a worker has left over a work
 * part's day range, and on two comparers that rank projects and work parts. Value converters map
 * amounts and the two ends of a date range for binding, and two template selectors pick cell
 * templates by the row item's type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Elements;
using ZentaNia.Model;
using CheckBox = System.Windows.Controls.CheckBox;
using ComboBox = System.Windows.Controls.ComboBox;
using DataGridCell = System.Windows.Controls.DataGridCell;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;
using Inline = System.Windows.Documents.Inline;
using Run = System.Windows.Documents.Run;
using Italic = System.Windows.Documents.Italic;
using Brushes = System.Windows.Media.Brushes;
using FontWeight = System.Windows.FontWeight;

namespace ZentaNia.Views
{
public class WorkPartAssignmentConverter : UniConverter
{
	public string GetAssigner(WorkPartAssignmentDialog dialog)
	{
		if (dialog.IsTypeWorkToEmployee) {
			return string.Format(StringTable.AssignmentDialogAssignerEmployee, dialog.Employee.Name);
		} else {
			return string.Format(StringTable.AssignmentDialogAssignerWork, dialog.Work.Name);
		}
	}

	/// <summary>
	/// In work-to-employee mode the rows are the employee's projects, sorted and filtered to those
	/// with at least one assignable work part. In the other mode the rows are the dialog's free
	/// resources, ordered by descending free resource with skill-matching workers first.
	/// </summary>
	public System.Collections.IEnumerable GetMainTableSource(WorkPartAssignmentDialog dialog,
	                                                         bool isShowInactiveProjects,
	                                                         bool isShowInactiveEmployees)
	{
		if (dialog.IsTypeWorkToEmployee) {
			return FilterProjects(dialog.Employee.Model.Projects, dialog.Employee,
			                      isShowInactiveEmployees, isShowInactiveProjects, true);
		} else {
			var sortedSource = dialog.FreeResources.OrderByDescending(w => w.FreeResource);
			// OrderByDescending is stable and Where keeps order, so each group stays sorted by
			// free resource. For example, workers with 5 (no skill), 3 (skill) and 8 (skill) come
			// out as 8, 3, 5. The sorted query is deferred and is enumerated once per group.
			return sortedSource.Where(w => w.Employee.Skills.Contains(dialog.Work.Skill)).Concat(
				sortedSource.Where(w => !w.Employee.Skills.Contains(dialog.Work.Skill)));
		}
	}

	/// <summary>
	/// Sorting descending with AssignmentWorkPartComparer puts work parts that match the employee's
	/// skills first. Within each group, work parts with the shorter DaysRange.Between length to the
	/// report day come first.
	/// </summary>
	public IEnumerable<WorkPart> GetWorks(ZentaNia.Core.IReadOnlyCollection<WorkPart> works,
	                                      Worker employee,
	                                      bool isShowInactiveEmployees,
	                                      bool isShowInactiveProjects)
	{
		return FilterWorks(works, employee, isShowInactiveEmployees, isShowInactiveProjects).OrderByDescending(
			w => w, new AssignmentWorkPartComparer(employee));
	}


	/// <summary>
	/// Returns null rather than an empty sequence when projects or the employee is null. The result
	/// is deferred, so every enumeration recomputes free resources for each work part.
	/// </summary>
	public static IEnumerable<ProjectEmploymentsModel> FilterProjects(ZentaNia.Core.IReadOnlyCollection<Project> projects,
	                                                                  Worker emloyee,
	                                                                  bool isShowInactiveEmployees,
	                                                                  bool isShowInactiveProjects, bool sortProjects)
	{
		if (projects == null || emloyee == null) {
			return null;
		}
		// IsActive is only called when inactive projects are hidden.
		var source = projects.Where(p => (isShowInactiveProjects || p.IsActive()));
		if (sortProjects) {
			source = source.OrderByDescending(p => p, new AssignmentProjectComparer());
		}
		// A project is kept only if its employment data's Target holds at least one work part that
		// passes FilterWorks for this employee.
		return source.Select(p => p.Model.EmploymentsData.GetProjectData(p)).Where(
			d => FilterWorks(d.Target, emloyee, isShowInactiveEmployees, isShowInactiveProjects).Any());
	}

	public static IEnumerable<WorkPart> FilterWorks(IEnumerable<WorkPart> works,
	                                                Worker employee,
	                                                bool isShowInactiveEmployees,
	                                                bool isShowInactiveProjects)
	{
		// A new WorkerFreeResource is built for each work part, so nothing is cached between
		// calls. A work part passes only if it still needs some amount and the employee has
		// capacity above zero over its range.
		return works.Where(w => WorkPartAssignmentDialog.HasWorkRequiredAmount(w,
		                                                                        isShowInactiveEmployees) && new WorkerFreeResource(employee, w, isShowInactiveProjects).FreeResource > 0);
	}

	/// <summary>
	/// Formats the amount the work part still requires in the given mode; Contract.IsNotNull guards
	/// wp before its Milestone is read.
	/// </summary>
	public string GetAmounts(WorkPart wp,
	                         AmountType calcMode,
	                         bool isShowInactiveEmployees,
	                         FormatNumberStringConverter hourformatter,
	                         FormatNumberStringConverter taskformatter)
	{
		Contract.IsNotNull(wp);
		var workingDay = wp.Milestone.Model.Options.WorkingDayHours;
		var requiredAmount = WorkPartAssignmentDialog.GetRequiredWorkAmount(wp, isShowInactiveEmployees);
		return AmountToString(calcMode, requiredAmount, workingDay, hourformatter, taskformatter);
	}

	public string AmountToString(AmountType calcMode,
	                             WorkAmount amount,
	                             double workingDayHours,
	                             FormatNumberStringConverter hourformatter,
	                             FormatNumberStringConverter taskformatter)
	{
		// The hour formatter is used only for WorkingHours; every other mode uses the task
		// formatter.
		var requiredAmount = amount.ToRational(calcMode).ToDouble();
		return calcMode == AmountType.WorkingHours
			? hourformatter.GetStringFromDouble(requiredAmount)
			: taskformatter.GetStringFromDouble(requiredAmount);
	}

	public string GetWorkFreeResource(WorkPart wp,
	                                  Worker employee,
	                                  bool isShowInactiveProjects,
	                                  FormatNumberStringConverter hourformatter,
	                                  FormatNumberStringConverter taskformatter)
	{
		// Formats in the model's CalculationMode, not in a mode passed by the caller.
		var resource = new WorkerFreeResource(employee, wp, isShowInactiveProjects).FreeResource.ToDouble();
		var calcMode = employee.Model.Options.CalculationMode;
		return calcMode == AmountType.WorkingHours
			? hourformatter.GetStringFromDouble(resource)
			: taskformatter.GetStringFromDouble(resource);
	}

	public string GetEmployeeFreeResource(WorkerFreeResource worker,
	                                      FormatNumberStringConverter hourformatter,
	                                      FormatNumberStringConverter taskformatter)
	{
		var wfr = worker.FreeResource;
		// CalculateFreeResource never returns less than zero, so this branch shows a blank cell
		// exactly when the worker has no capacity left.
		if (wfr <= 0) {
			return string.Empty;
		}
		var calcMode = worker.Employee.Model.Options.CalculationMode;
		return calcMode == AmountType.WorkingHours
			? hourformatter.GetStringFromDouble(wfr.ToDouble())
			: taskformatter.GetStringFromDouble(wfr.ToDouble());
	}

	public FontWeight IsEmployeeBold(Worker employee, WorkPart work)
	{
		// The bold skill match mirrors the skill-first ordering used by the comparers and
		// GetMainTableSource.
		return employee.Skills.Contains(work.Skill) ? FontWeights.Bold : FontWeights.Normal;
	}
	public TextBlock GetNeedWorkers(WorkPartAssignmentDialog dialog, bool isShowInactiveEmployees)
	{
		var wp = dialog.Work;
		if (wp == null) {
			return null;
		}
		// Returns no block when nothing is selected or the work needs no further amount, so the
		// hint disappears.
		if (!WorkPartAssignmentDialog.HasWorkRequiredAmount(wp, isShowInactiveEmployees)) {
			return null;
		}

		var result = new TextBlock {
			TextWrapping = TextWrapping.Wrap,
			Foreground = Brushes.Red
		};
		result.Inlines.Add(new Run(StringTable.AssignmentDialogNeedWorkers));
		// The skill suffix, with the skill name in italics, is added only when the work part names
		// a skill.
		if (string.IsNullOrEmpty(wp.Skill)) {
			return result;
		}
		result.Inlines.Add(new Run(StringTable.AssignmentDialogWithSkill));
		result.Inlines.Add(new Italic(new Run(wp.Skill)));
		return result;
	}

	public TextBlock GetRange(WorkPartAssignmentDialog dialog,
	                          FormatNumberStringConverter hourformatter,
	                          FormatNumberStringConverter taskformatter)
	{
		var calcMode = dialog.CalcMode;
		var wp = dialog.Work;
		if (wp == null) {
			return null;
		}
		var range = dialog.WorkFreeAssignment.Range;
		var am = dialog.WorkFreeAssignment.Amount;
		// Only a negative amount hides the block; a zero amount is still shown with its range.
		if (am < WorkAmount.Zero) {
			return null;
		}
		var result = new TextBlock {
			TextWrapping = TextWrapping.Wrap,
			Foreground = Brushes.Red,
			Text = string.Format(StringTable.AssignmentDialogRange, range.ToString(),
			                     AmountToString(calcMode, am, wp.Milestone.Model.Options.WorkingDayHours, hourformatter, taskformatter))
		};
		return result;
	}

	public string GetAmountUnit(AmountType calcMode, FormatNumberStringConverter hourformatter, FormatNumberStringConverter taskformatter)
	{
		return calcMode == AmountType.WorkingHours
			? hourformatter.String56789
			: taskformatter.String56789;
	}
	/// <summary>
	/// A minimum of DateTime.MaxValue is widened to DateTime.MinValue, leaving the picker's lower
	/// bound open.
	/// </summary>
	public DateTime GetPickerMinimum(DateTime dt)
	{
		return dt == DateTime.MaxValue ? DateTime.MinValue : dt;
	}
	/// <summary>
	/// Likewise, a maximum of DateTime.MinValue becomes DateTime.MaxValue.
	/// </summary>
	public DateTime GetPickerMaximum(DateTime dt)
	{
		return dt == DateTime.MinValue ? DateTime.MaxValue : dt;
	}

	/// <summary>
	/// The limit is the free amount plus the current value, so the value already entered stays
	/// within range. For example, a free amount of 2.5 and a value of 1.5 give 4.0 before Round1.
	/// The work-to-employee mode counts the given work's free amount including assignments; the
	/// other mode uses the dialog's remaining free amount.
	/// </summary>
	public double GetSpinMaximum(WorkPartAssignmentDialog dialog,
	                             ObservableCollection<WorkPartAssignment> assignments,
	                             AmountType calcMode,
	                             double value,
	                             WorkPart work,
	                             Worker employee)
	{
		var tmpVal = new Rational(value);
		if (dialog.IsTypeWorkToEmployee) {
			var workAmount = dialog.GetWorkFreeAmountIncludeAssignments(work);
			var res = workAmount.ToRational(calcMode) + tmpVal;
			return res.Round1();
		} else {
			var workAmount = dialog.GetRemainingWorkFreeAmount();
			var res = workAmount.ToRational(calcMode) + tmpVal;
			return res.Round1();
		}
	}

	public string GetSpinToolTip(SpinEditor spin,
	                             double value,
	                             AmountType calcMode,
	                             FormatNumberStringConverter hourformatter,
	                             FormatNumberStringConverter taskformatter)
	{
		if (!spin.HasError) {
			return null;
		}
		var msg = spin.Maximum;
		// A maximum at or above double.MaxValue counts as unbounded, so only the first message is
		// shown, without a number.
		if (msg >= double.MaxValue) {
			return StringTable.AssignmentDialogSpinValidMessage1;
		}
		var dbl = (calcMode == AmountType.WorkingHours)
			? hourformatter.GetStringFromDouble(msg)
			: taskformatter.GetStringFromDouble(msg);
		return StringTable.AssignmentDialogSpinValidMessage1 + StringTable.AssignmentDialogSpinValidMessage2 + dbl;
	}

	public bool IsWorkerAssignEnabled(WorkPartAssignmentDialog dialog,
	                                  WorkerFreeResource worker,
	                                  ObservableCollection<WorkPartAssignment> assignments)
	{
		// Passing null for the work lets the dialog decide for a worker row alone;
		// IsWorkAssignEnabled below does the reverse.
		return dialog.CanCreateNewAssignment(null, worker);
	}

	public bool IsWorkAssignEnabled(WorkPartAssignmentDialog dialog,
	                                WorkPart work,
	                                ObservableCollection<WorkPartAssignment> assignments)
	{
		return dialog.CanCreateNewAssignment(work, null);
	}

	public TextBlock GetAssigmentsTableTitle(WorkPartAssignmentDialog dialog,
	                                         ObservableCollection<WorkPartAssignment> assignments,
	                                         AmountType calcMode,
	                                         FormatNumberStringConverter hourformatter,
	                                         FormatNumberStringConverter taskformatter)
	{
		var result = new TextBlock {
			TextWrapping = TextWrapping.Wrap
		};
		// With no assignments the title is shown unchanged, without a total.
		if (!assignments.Any()) {
			result.Inlines.Add(StringTable.AssignmentDialogAssignmentsTable);
			return result;
		}
		// Sums every assignment's WorkAmount first and converts the total once into the current
		// mode.
		var resultInRational = assignments.Select(a => a.Amount).Sum().ToRational(calcMode).ToDouble();
		var dbl = (calcMode == AmountType.WorkingHours)
			? hourformatter.GetStringFromDouble(resultInRational)
			: taskformatter.GetStringFromDouble(resultInRational);
		// Colons are removed so the total can follow in parentheses; a title ending in a colon
		// becomes the title, " (", the total, then ")".
		result.Inlines.Add(StringTable.AssignmentDialogAssignmentsTable.Replace(":", string.Empty));
		result.Inlines.Add(" (");
		var writeRed = false;
		// Red is used only outside work-to-employee mode, when the dialog's remaining free amount
		// is negative.
		if (!dialog.IsTypeWorkToEmployee) {
			var value = dialog.IsRemainingWorkFreeAmountNegative();
			if (value) {
				writeRed = true;
			}
		}
		if (writeRed) {
			result.Inlines.AddRedText(dbl, true);
		} else {
			result.Inlines.Add(dbl);
		}
		result.Inlines.Add(")");
		return result;
	}

	public double GetAssignmentsElementWidth(double tableWidth)
	{
		return tableWidth - 12;
	}
}

/// <summary>
/// Holds a worker, a work part and the inactive-projects flag, and caches the worker's free
/// capacity over the work part's range. The cache is not cleared when Employee, Work or
/// IsShowInactiveProjects are set afterwards, so the first computed value is kept.
/// </summary>
public class WorkerFreeResource
{
	public Worker Employee { get; set; }

	public WorkPart Work { get; set; }

	public bool IsShowInactiveProjects { get; set; }

	public Rational FreeResource {
		get {
			// Minus one marks "not yet computed"; CalculateFreeResource clamps its result at zero,
			// so a computed value can never equal the marker.
			if (_freeResource == -1) {
				_freeResource = CalculateFreeResource(Employee, Work.Range, IsShowInactiveProjects);
			}
			return _freeResource;
		}
	}

	private Rational _freeResource = -1;

	public WorkerFreeResource(Worker employee, WorkPart work, bool isShowInactiveProjects)
	{
		Contract.IsNotNull(employee);
		Contract.IsNotNull(work);
		Employee = employee;
		Work = work;
		IsShowInactiveProjects = isShowInactiveProjects;
	}

	/// <summary>
	/// Capacity is the day amount for the mode (hours or tasks) times the worker's efficiency times
	/// the working-day count under the default calendar. The sum of the worker's employments over
	/// every day the range yields is then subtracted, and the result is clamped at zero. For
	/// example, an 8-hour day, efficiency 1 and 5 working days give 40; employments of 30 leave 10,
	/// and employments of 45 leave 0.
	/// </summary>
	public static Rational CalculateFreeResource(Worker em, DaysRange range, bool isShowInactiveProjects)
	{
		Contract.IsNotNull(em);
		var opt = em.Model.Options;
		var calcMode = opt.CalculationMode;
		var workingDayCount = new Rational(RangeTools.WorkDaysCount(range, opt.DefaultCalendar));
		var workingDay = new Rational((calcMode == AmountType.WorkingHours) ? opt.WorkingDayHours : opt.WorkingDayTasks);
		// The filtered employments query is deferred and re-runs for each day of the loop.
		var employments = em.Model.EmploymentsData.EmploymentsOf(em).Where(e => isShowInactiveProjects || e.Work.Project.IsActive());
		Rational totalAmount = 0;
		foreach (var day in range.GetDays()) {
			// Each employment is read through its indexer with the day and WorkAmount.Zero, then
			// converted to the same mode as the capacity.
			totalAmount += employments.Select(e => e[day, WorkAmount.Zero].ToRational(calcMode)).Sum();
		}
		return Rational.Max(0, workingDay * em.Efficiency * workingDayCount - totalAmount);
	}
}

/// <summary>
/// Used with OrderByDescending, so a larger result places x earlier. Projects are ranked first by
/// Priority, then by whether any of their work parts has employees, then by the shorter distance
/// from such work parts to the report day. For example, priorities 3 and 1 give 2, so the
/// priority-3 project is listed first.
/// </summary>
public class AssignmentProjectComparer : IComparer<Project>
{
	public int Compare(Project x, Project y)
	{
		var priorityResult = x.Priority - y.Priority;
		if (priorityResult != 0) {
			return priorityResult;
		}
		var xWorksWithEmployee = x.Works.Where(w => w.AllEmployees.Any());
		var yWorksWithEmployee = y.Works.Where(w => w.AllEmployees.Any());
		if (!xWorksWithEmployee.Any() && !yWorksWithEmployee.Any()) {
			return 0;
		}
		if (xWorksWithEmployee.Any() && !yWorksWithEmployee.Any()) {
			return 1;
		}
		if (!xWorksWithEmployee.Any() && yWorksWithEmployee.Any()) {
			return -1;
		}

		// The report date is read from x's model and applied to both projects.
		var now = x.Model.EmploymentsData.ReportDate;
		var repRange = new DaysRange(now, now);
		// Min cannot hit an empty sequence here, because the earlier branches return whenever
		// either project has no staffed work.
		var minDistX = xWorksWithEmployee.Min(w => DaysRange.Between(w.Range, repRange).Length);
		var minDistY = yWorksWithEmployee.Min(w => DaysRange.Between(w.Range, repRange).Length);
		return minDistY - minDistX;
	}
}

public class AssignmentWorkPartComparer : IComparer<WorkPart>
{
	private Worker _employee;

	public AssignmentWorkPartComparer(Worker employee)
	{
		Contract.IsNotNull(employee);
		_employee = employee;
	}

	public int Compare(WorkPart x, WorkPart y)
	{
		// Skills are matched by plain equality with the work part's Skill.
		var f1 = _employee.Skills.Where(s => s == x.Skill).Any();
		var f2 = _employee.Skills.Where(s => s == y.Skill).Any();
		if (f1 && !f2) {
			return 1;
		}
		if (!f1 && f2) {
			return -1;
		}
		var now = _employee.Model.EmploymentsData.ReportDate;
		var repRange = new DaysRange(now, now);
		var distX = DaysRange.Between(x.Range, repRange).Length;
		var distY = DaysRange.Between(y.Range, repRange).Length;
		// A work part whose range is nearer the report day compares as larger, so it sorts earlier
		// under descending order.
		return distY - distX;
	}
}

/// <summary>
/// Convert expects a WorkAmount and shows it in CalcMode rounded by Round1. ConvertBack expects a
/// double and builds a WorkAmount in the same mode.
/// </summary>
public class WorkHoursConverter : IValueConverter
{
	public AmountType CalcMode { get; set; }
	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		return ((WorkAmount)value).ToRational(CalcMode).Round1();
	}

	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		return WorkAmount.Create(CalcMode, (double)value);
	}

}

/// <summary>
/// Convert stores the range it last converted so that ConvertBack can keep its Last day while
/// replacing First. ConvertBack therefore depends on an earlier Convert on the same instance, and
/// one instance shared by several bindings holds whichever range it converted last.
/// </summary>
public class DaysRangeFirstConverter : IValueConverter
{
	private DaysRange _range;
	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		_range = (DaysRange)value;
		return _range.First;
	}

	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		return new DaysRange((DateTime)value, _range.Last);
	}
}

/// <summary>
/// Mirrors DaysRangeFirstConverter: the stored range supplies First when the edited Last comes
/// back.
/// </summary>
public class DaysRangeLastConverter : IValueConverter
{
	private DaysRange _range;
	public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		_range = (DaysRange)value;
		return _range.Last;
	}

	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		return new DaysRange(_range.First, (DateTime)value);
	}
}

/// <summary>
/// Project rows get the empty template and work-part rows the column-2 template. Any other item
/// searches for an empty key, and the search runs from the container up through its resources. Null
/// is returned while App.Me is null or when no resource is found.
/// </summary>
public class WorkPartAssignmentCol2TemplateSelector : DataTemplateSelector
{
	public override DataTemplate SelectTemplate(object item, DependencyObject container)
	{
		if (App.Me == null) {
			return null;
		}
		string type = string.Empty;
		if (item is ProjectEmploymentsModel) {
			type = "TemplateEmpty";
		}
		if (item is WorkPart) {
			type = "TemplateWorkCol2";
		}
		var res = ((FrameworkElement)container).TryFindResource(type);
		if (res == null) {
			return null;
		}
		return (DataTemplate)res;
	}
}

/// <summary>
/// Same lookup as the column-2 selector, but work-part rows get the column-3 template.
/// </summary>
public class WorkPartAssignmentCol3TemplateSelector : DataTemplateSelector
{
	public override DataTemplate SelectTemplate(object item, DependencyObject container)
	{
		if (App.Me == null) {
			return null;
		}
		string type = string.Empty;
		if (item is ProjectEmploymentsModel) {
			type = "TemplateEmpty";
		}
		if (item is WorkPart) {
			type = "TemplateWorkCol3";
		}
		var res = ((FrameworkElement)container).TryFindResource(type);
		if (res == null) {
			return null;
		}
		return (DataTemplate)res;
	}
}

}
