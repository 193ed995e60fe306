/*
 * Supplies the properties bar with values derived from the selected navigation or diagram item:
 * visibilities, property lists, employee and project counts, forecast dates, session URIs,
 * milestone header elements and flow documents of employments. Many methods return null, a
 * formatted zero, Collapsed or an empty document for null input rather than throwing. Employee
 * counts walk a diagram item tree recursively down to its Employment leaves, deduplicate the
 * employees and filter them by status before formatting the number. WorkPartNameEditor is a nested
 * bindable wrapper whose Name reads and writes a work part's name and re-notifies when the work's
 * name triggers fire.
 */
using ZentaNia.Bind;
using ZentaNia.Calculation;
using ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using ZentaNia.Display;
using ZentaNia.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using PPMObjects;


namespace ZentaNia.Views
{

	public class PropertiesBarConverter : UniConverter
	{
		public Visibility PanelButtonVisibility(Visibility panelvis, object selectedObject)
		{
			// The button appears only when the panel is not Visible and something is selected;
			// Hidden or Collapsed panels both count as not shown.
			if (panelvis == Visibility.Visible || selectedObject == null)
				return Visibility.Collapsed;
			return Visibility.Visible;
		}

		public ObservableCollection<ObjectProperty> ObjectProperties(NavigationItem ni, ModelView mv)
		{
			if (ni == null || mv == null)
				return null;

			return ObjectPropertiesBuilder.GetProperties(ni, mv);
		}
		
		public bool IsWorker(object src)
		{
			return src is Worker;
		}

		public Core.IReadOnlyCollection<WorkPart> GetWorksOfIncompleteEmployments(Core.IReadOnlyCollection<Employment> employments)
		{
			return employments.ToAutoProcessed().FilteredBy(x => !x.IsCompleted).Convert(x => x.Work, true);
		}

		public Core.IReadOnlyCollection<Project> GetProjectsOfIncompleteEmployments(Core.IReadOnlyCollection<Employment> employments)
		{
			// Same filter as the work list above, but each incomplete employment maps to its
			// work's project instead of the work.
			return employments.ToAutoProcessed().FilteredBy(x => !x.IsCompleted).Convert(x => x.Work.Project, true);
		}

		private static IEnumerable<Employment> EnumerateEmployments(DiagramDataItem ddi)
		{
			// Recursive: an Employment yields itself, a composite item yields the employments of
			// its children at any depth, and any other item yields nothing.
			if (ddi is Employment)
				return (ddi as Employment).AsOne();
			if(ddi is IEnumerable<DiagramDataItem>)
				return (ddi as IEnumerable<DiagramDataItem>).SelectMany(x => EnumerateEmployments(x));

			return Enumerable.Empty<Employment>();
		}

		public string EmployeeCount(DiagramDataItem item, bool isShowInactiveEmployees, FormatNumberStringConverter employeeCountConverter)
		{
			int empsCount = 0;
			if (item != null)
				empsCount = EnumerateEmployments(item).Where(emp => emp.Employee != null).Select(emp => emp.Employee).Distinct().Where(w => w.Status == WorkerStatus.Active || isShowInactiveEmployees).Count();
			return employeeCountConverter.GetString(empsCount);
		}

		public string ActiveEmployeeCount(DiagramDataItem item, bool isShowInactiveEmployees, FormatNumberStringConverter employeeCountConverter)
		{
			int empsCount = 0;
			// As EmployeeCount, but completed employments are dropped first, so a worker whose
			// employments are all completed is not counted.
			if (item != null)
				empsCount = EnumerateEmployments(item).Where(emp => emp.IsCompleted == false && emp.Employee != null).Select(emp => emp.Employee).Distinct().Where(w => w.Status == WorkerStatus.Active || isShowInactiveEmployees).Count();			
			return employeeCountConverter.GetString(empsCount);
		}

		public string ProjectsCount(NavigationItem item, ModelView mview, FormatNumberStringConverter formatter)
		{
			int prjCount = 0;

			if (item != null)
				prjCount = new IndicatorsConverter().ProjectsCount(item, mview);

			return formatter.GetString(prjCount);
		}

		public DateTime? GetForecastDate(DiagramDataItem diaItem, double minComplete, DateTime reportDate, WorkingCalendar c, AmountType calcMode)
		{
			if (diaItem == null)
				return null;

			// No forecast is given for an item whose range ends before the report date; the item's
			// own forecast is asked only for ranges still open on that date.
			if (diaItem.Range.Last < reportDate)
				return null;
			
			return diaItem.GetForecastDate(minComplete, reportDate, c, calcMode);
		}

		public bool IsOverDue(DateTime planDate, DateTime? forecast)
		{
			// A missing forecast is never overdue; only a forecast strictly later than the plan
			// date is.
			return forecast.HasValue && forecast.Value > planDate;
		}

		public Visibility ShowIfTrue(bool test)
		{
			if (!test)
				return Visibility.Collapsed;
			return Visibility.Visible;
		}
		
		public Visibility ShowIfFalse(bool test)
		{
			return ShowIfTrue(!test);
		}
		
		public Visibility ShowIfNotZero(int test)
		{
			// Negative counts hide the element just as zero does.
			return ShowIfTrue(test > 0);
		}

		public double GetSummaryPanelHeight(double parentHeight, double labelHeight)
		{
			// Height left for the summary below the label, e.g. a parent of 300 with a 40 label
			// leaves 260.
			return parentHeight - labelHeight;
		}

		public Uri CreateModelURI(ModelItem item)
		{
			if (item == null)
				return null;
			return Navigation.CreateSessionURI(item);
		}

		public Uri CreateWorkURI(WorkPart wp)
		{
			if (wp == null)
				return null;
			return Navigation.CreateSessionURI(wp);
		}

		public bool IsAssignWorkerEnabled(AmountType calcMode, WorkPart work, bool isShowInactiveEmployees)
		{
			// Enabled only while the required amount, measured in the current calculation mode, is
			// positive; a zero or negative requirement disables assignment.
			WorkAmount required = WorkPartAssignmentDialog.GetRequiredWorkAmount(work, isShowInactiveEmployees);
			
			if (required.ToRational(calcMode) <= 0)
				return false;
			return true;
		}

		public Grid GetMilestoneItemElement(object ms)
		{
			Milestone mile = ms as Milestone;
			if (mile == null) return null;

			return new NavItemConverter().GetMilestoneNameElement(mile, mile.FinishDate, mile.DefaultName, mile.Name, true);
		}

		/// <summary>
		/// Bindable name editor for one work part; the constructor requires a non-null work.
		/// </summary>
		public class WorkPartNameEditor : NotifyPropertyChanged
		{
			/// <summary>
			/// Held in a field for the editor's lifetime; the same receiver is registered on both
			/// the name trigger and the VisibleName trigger.
			/// </summary>
			readonly Weak.EventReceiver _evr;
			WorkPart work { get; set; }
			public string Name
			{
				get { return work.VisibleName; }
				set
				{
					// Compared with VisibleName, not Name, so leaving the displayed text as is
					// writes nothing; any different text is stored into Name and notified.
					if (value != work.VisibleName)
					{
						work.Name = value;
						Modified(nameof(Name));
					}
				}
			}

			public WorkPartNameEditor(WorkPart target)
			{
				Contract.IsNotNull(target);
				work = target;
				// Either trigger raises a Name change, so the bound text refreshes when the work
				// is renamed elsewhere.
				_evr = new Weak.EventReceiver(() => Modified(nameof(Name)));
				work.NameTrigger.AddReceiver(_evr);
				work.Triggers[nameof(work.VisibleName)].AddReceiver(_evr);
			}
		}

		public WorkPartNameEditor GetWorkNameEditor(WorkPart wp)
		{
			return new WorkPartNameEditor(wp);
		}

		/// <summary>
		/// Формирует список объектов-работ, на которые сотруднику были назначены работы
		/// </summary>
		/// <param name="employee">Сотрудник</param>
		public FlowDocument EmployeeProjectsAndWorks(ModelView mv, Worker employee)
		{
			// TryFindResource returns null when the style is absent, and the document then keeps
			// default styling.
			FlowDocument doc = new FlowDocument() { Style = (Style)App.Me.TryFindResource("SimpleFlowDocument") };
			doc.TextAlignment = TextAlignment.Left;
			// Without a model view or employee an empty document is returned rather than null, so
			// the viewer still has something to show.
			if (mv != null && employee != null)
				doc.Blocks.Add(FlowFormatter.FormatAsProjectAndWorks(mv.EmploymentsOf(employee)));
			return doc;
		}

		/// <summary>
		/// Строит список сотрудников проекта
		/// </summary>
		public FlowDocument ProjectEmployees(ModelView mv, Project project)
		{
			FlowDocument doc = new FlowDocument() { Style = (Style)App.Me.TryFindResource("SimpleFlowDocument") };
			doc.TextAlignment = TextAlignment.Left;
			if (mv != null && project != null)
				doc.Blocks.Add(FlowFormatter.FormatEmployeesList(mv.EmployeesOf(project)));
			return doc;
		}
	}
}
