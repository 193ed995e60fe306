/*
 * Provides a WPF dialog that assigns free work to employees in one of two modes: one employee
 * across several work parts, or one work part across several workers. Assignments are first
 * collected in the in-memory Assignments list, which the user fills by double-clicking headers or
 * pressing assign buttons. Every change to that list, or to a spin-editor amount, re-checks
 * whether OK may be enabled. On OK, CreateAssignments writes the list into the model through the
 * undo manager inside one transaction. Free amounts come from employments that are not completed
 * and have no active visible employee.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using ZentaNia.Display;
using System.Collections.ObjectModel;
using ZentaNia.Model;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Elements;

namespace ZentaNia.Views
{
	public partial class WorkPartAssignmentDialog : Window, INotifyPropertyChanged
	{

		public bool IsShowInactiveProjects
		{
			get;
			set;
		}
		public bool IsShowInactiveEmployees
		{
			get;
			set;
		}
		public AmountType CalcMode
		{
			get;
			set;
		}
		public AssignmentTypes AssigmentType
		{
			get;
			set;
		}
		public bool IsTypeWorkToEmployee
		{
			get
			{
				return AssigmentType == AssignmentTypes.WORK_TO_EMPLOYEE;
			}
		}
		public Worker Employee
		{
			get;
			set;
		}
		public WorkPart Work
		{
			get;
			set;
		}

		/// <summary>
		/// The pending assignments edited in the dialog; nothing reaches the model until
		/// CreateAssignments runs.
		/// </summary>
		ObservableCollection<WorkPartAssignment> _assignments = new ObservableCollection<WorkPartAssignment>();

		WorkPartAssignment _workFreeAssignment;
		/// <summary>
		/// Only valid when a single work part is fixed. It is built once and then cached, so later
		/// edits to Assignments do not change it. Its amount is the work's whole required amount,
		/// and its range is that of the unassigned entry the converter returns, falling back to the
		/// work's range when there is none.
		/// </summary>
		public WorkPartAssignment WorkFreeAssignment
		{
			get
			{
				Contract.IsFalse(IsTypeWorkToEmployee);
				if (_workFreeAssignment == null)
				{
					WorkAmount workAmount = GetRequiredWorkAmount(this.Work, IsShowInactiveEmployees);
					DaysRange range = Work.Range;
					WorkAssignmentsConverter converter = new WorkAssignmentsConverter();
					var waList = converter.GetAssignments(Work, Work.Project.Model.EmploymentsData, IsShowInactiveEmployees);
					var emptyWa = waList.Where(wa => wa.Assignee == null);
					if (emptyWa.Any())
					{
						// Single throws if the converter yields more than one entry without an
						// assignee.
						range = emptyWa.Single().Range;
					}
					_workFreeAssignment = new WorkPartAssignment(null, Work, range, workAmount);
				}
				return _workFreeAssignment;
			}
		}
		public ObjectsDisplayData DataSource
		{
			get;
			set;
		}

		List<WorkerFreeResource> _freeResources;
		/// <summary>
		/// Requires Work to be set. Built once: the model's workers, without duplicates and without
		/// inactive ones unless those are shown, each wrapped with its free capacity for this work.
		/// </summary>
		public List<WorkerFreeResource> FreeResources
		{
			get
			{
				Contract.IsNotNull(Work);
				if (_freeResources == null)
				{
					_freeResources = Work.Milestone.Model.Workers
						.Distinct()
						.Where(w => IsShowInactiveEmployees || w.IsActive())
						.Select(w => new WorkerFreeResource(w, Work, IsShowInactiveProjects))
						.ToList();
				}
				return _freeResources;
			}
		}

		public ObservableCollection<WorkPartAssignment> Assignments
		{
			get
			{
				return _assignments;
			}
		}

		#region constructors
		/// <summary>
		/// Subscribes to list changes but skips InitializeComponent and the converter setup done by
		/// the other constructors.
		/// </summary>
		public WorkPartAssignmentDialog()
		{
			Assignments.CollectionChanged += new NotifyCollectionChangedEventHandler(Assignments_CollectionChanged);

		}

		/// <summary>
		/// Employee mode: the employee is fixed and the user picks work parts, so Work must stay
		/// null.
		/// </summary>
		public WorkPartAssignmentDialog(bool isShowInactiveProjects, bool isShowInactiveEmployees, AmountType calcMode, Worker employee, ObjectsDisplayData dataSource)
		{
			IsShowInactiveProjects = isShowInactiveProjects;
			IsShowInactiveEmployees = isShowInactiveEmployees;
			CalcMode = calcMode;
			AssigmentType = AssignmentTypes.WORK_TO_EMPLOYEE;

			Employee = employee;

			DataSource = dataSource;

			InitializeComponent();

			// Subscribed after InitializeComponent, so validation that touches ButtonOK only runs
			// once the XAML elements exist.
			Assignments.CollectionChanged += new NotifyCollectionChangedEventHandler(Assignments_CollectionChanged);

			// The XAML must declare a WorkHoursConverter resource under this key; it is switched
			// to the dialog's mode so amounts display as hours or tasks.
			WorkHoursConverter conv = this.Resources["WorkHoursConverter"] as WorkHoursConverter;
			Contract.IsNotNull(conv);
			conv.CalcMode = CalcMode;

			Contract.IsNotNull(Employee);
			Contract.IsNull(Work);
		}

		/// <summary>
		/// Work mode: the work part is fixed and the user picks workers, so Employee must stay
		/// null.
		/// </summary>
		public WorkPartAssignmentDialog(bool isShowInactiveProjects, bool isShowInactiveEmployees, AmountType calcMode, WorkPart wp, ObjectsDisplayData dataSource)
		{
			IsShowInactiveProjects = isShowInactiveProjects;
			IsShowInactiveEmployees = isShowInactiveEmployees;
			CalcMode = calcMode;
			AssigmentType = AssignmentTypes.EMPLOYEE_TO_WORK;

			Work = wp;

			DataSource = dataSource;

			InitializeComponent();

			Assignments.CollectionChanged += new NotifyCollectionChangedEventHandler(Assignments_CollectionChanged);

			WorkHoursConverter conv = this.Resources["WorkHoursConverter"] as WorkHoursConverter;
			Contract.IsNotNull(conv);
			conv.CalcMode = CalcMode;

			Contract.IsNotNull(Work);
			Contract.IsNull(Employee);
		}
		#endregion

		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void Modified(string propertyName)
		{
			// A null or empty name is dropped rather than raised as an "all properties changed"
			// notification.
			if (!string.IsNullOrEmpty(propertyName) && PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public void CreateAssignments()
		{
			if (Assignments.Any())
			{
				var employmentsModel = DataSource.Model.EmploymentsData;
				var cal = DataSource.Model.Options.DefaultCalendar;

				using (var t = DataSource.Model.NewTransaction())
				{
					foreach (WorkPartAssignment item in Assignments)
					{
						// In employee mode each assignment carries its own work part; otherwise
						// every assignment targets Work.
						WorkPart wp = IsTypeWorkToEmployee ? item.Work : Work;
						Contract.IsNotNull(wp);

						// Read before the free employments below are removed, and read again on
						// each pass from the model as earlier passes left it.
						WorkAmount reqWorkAmount = GetRequiredWorkAmount(wp, IsShowInactiveEmployees);

						DaysRange reqWorkRange = wp.Range;

						// Unassigned or hidden-inactive employments are cleared from the work
						// before the new employment replaces them.
						foreach (Employment em in GetFreeEmployments(item.Work, IsShowInactiveEmployees))
						{
							EditEmployments.RemoveEmploymentFromWork(DataSource.UndoManager, employmentsModel, item.Work, em);
						}

						Employment emp = new Employment(string.Empty, item.Assignee, item.Amount, item.Range.First, item.Range.Last, false);
						EditEmployments.AddEmploymentToWork(DataSource.UndoManager, employmentsModel, item.Work, emp);

						var isNegativeAmountRemainingWork = this.CalcMode == AmountType.Hours
							? reqWorkAmount.Hours > item.Amount.Hours
							: reqWorkAmount.Tasks > item.Amount.Tasks;

						// When the required amount exceeds what was assigned, the difference is
						// added back as an employment with no employee over the work's full range.
						// Example: 10 hours required and 6 assigned gives a new 4-hour employment.
						if (isNegativeAmountRemainingWork)
						{
							Employment reqEmp = new Employment(string.Empty, reqWorkAmount - item.Amount, reqWorkRange.First, reqWorkRange.Last, false);
							EditEmployments.AddEmploymentToWork(DataSource.UndoManager, employmentsModel, item.Work, reqEmp);
						}
					}
				}
			}
		}

		void ValidateForm()
		{
			var converter = new WorkPartAssignmentConverter();

			// OK is enabled only when the list is non-empty and, in work mode, the remaining free
			// amount is not negative; employee mode has no amount check here.
			ButtonOK.IsEnabled = true;

			if (!Assignments.Any())
			{
				ButtonOK.IsEnabled = false;
				return;
			}

			if (!IsTypeWorkToEmployee && IsRemainingWorkFreeAmountNegative())
			{
				ButtonOK.IsEnabled = false;
			}
		}

		private void workPartAssignmentDialog_Loaded(object sender, RoutedEventArgs e)
		{
			ValidateForm();
		}

		void Assignments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Modified("Assignments");
			// An added assignment enables OK, which starts disabled with the list empty.
			ValidateForm();
		}

		/// <summary>
		/// Refuses a new assignment when a chosen work has no free amount left after pending
		/// assignments, or when a chosen worker would take from a fixed work with nothing left. Any
		/// other combination returns true.
		/// </summary>
		public bool CanCreateNewAssignment(WorkPart selWork, WorkerFreeResource selWorker)
		{
			if (selWork != null && selWorker == null && !IsWorkHasFreeAmountIncludeAssignments(selWork))
			{
				return false;
			}
			if (selWork == null && selWorker != null && GetRemainingWorkFreeAmount().ToRational(CalcMode) <= 0)
			{
				return false;
			}

			return true;
		}

		private void CreateNewAssignment(WorkPart selWork, WorkerFreeResource selWorker)
		{
			// Employee mode: assigns the fixed employee to the chosen work over the work's whole
			// range.
			if (selWork != null && selWorker == null)
			{
				WorkAmount amount = GetWorkNewAssignmentAmount(selWork);
				DaysRange range = selWork.Range;
				var wrange = new DaysRange(range.First, selWork.Range.Last);
				Assignments.Add(new WorkPartAssignment(Employee, selWork, wrange, amount));
			}

			// Work mode: assigns the chosen worker to the fixed work over that work's whole range.
			if (selWork == null && selWorker != null)
			{
				WorkAmount amount = GetWorkerNewAssignmentAmount(selWorker);
				DaysRange range = Work.Range;
				var wrange = new DaysRange(range.First, Work.Range.Last);
				Assignments.Add(new WorkPartAssignment(selWorker.Employee, this.Work, wrange, amount));
			}
		}

		/// <summary>
		/// Offers the smaller of the worker's free capacity and what remains of the work. Example:
		/// 5 hours free and 8 remaining gives 5.
		/// </summary>
		public WorkAmount GetWorkerNewAssignmentAmount(WorkerFreeResource selWorker)
		{
			Contract.IsNotNull(selWorker);
			Contract.IsNotNull(Work);

			Rational rf = this.GetRemainingWorkFreeAmount().ToRational(CalcMode);
			Rational newAmount = Rational.Min(selWorker.FreeResource, rf);
			WorkAmount newAmountT = WorkAmount.Create(CalcMode, newAmount);
			return newAmountT;
		}

		/// <summary>
		/// Offers the smaller of the employee's free capacity on that work and the work's free
		/// amount minus pending assignments to it.
		/// </summary>
		public WorkAmount GetWorkNewAssignmentAmount(WorkPart selWork)
		{
			Contract.IsNotNull(selWork);
			Contract.IsNotNull(Employee);

			Rational rt1 = new WorkerFreeResource(Employee, selWork, IsShowInactiveProjects).FreeResource;
			
			WorkAmount att = WorkAmount.Create(CalcMode, rt1);
			
			Rational rwt = this.GetWorkFreeAmountIncludeAssignments(selWork).ToRational(CalcMode); //Rtotal - Rapplied
			WorkAmount wat = WorkAmount.Create(CalcMode, rwt);

			return WorkAmount.Min(att, wat);
		}

		/// <summary>
		/// Used in work mode, where every pending assignment targets Work. Example: 10 required,
		/// pending 6 and 3, leaves 1.
		/// </summary>
		public WorkAmount GetRemainingWorkFreeAmount()//required work free amount
		{
			return GetRequiredWorkAmount(Work, IsShowInactiveEmployees) // общее количество работ с несвязанной трудоемкостью
				- Assignments.Select(a => a.Amount).Sum(); // сложение назначений по всем назначениям, созданным в данный момент траснзакции
		}

		public bool IsRemainingWorkFreeAmountNegative()
		{
			// The value is passed through Numbers.Round1 before being compared with zero.
			return Numbers.Round1(GetRemainingWorkFreeAmount().ToRational(CalcMode)) < 0;
		}

		public WorkAmount GetWorkFreeAmountIncludeAssignments(WorkPart work)
		{
			return GetRequiredWorkAmount(work, IsShowInactiveEmployees) // общее количество работ с несвязанной трудоемкостью
				- Assignments.Where(a => a.Work == work).Select(a => a.Amount).Sum(); // сложение назначений по данной работе внутри всех назначений, созданным в данный момент траснзакции
		}

		public bool IsWorkHasFreeAmountIncludeAssignments(WorkPart work)
		{
			WorkAmount workAmount = GetWorkFreeAmountIncludeAssignments(work);
			// Zero counts as no free amount; only a strictly positive value in the dialog's mode
			// returns true.
			if (workAmount.ToRational(CalcMode) <= 0)
			{
				return false;
			}
			return true;
		}

		private void PART_Header_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Only double clicks act; the header's data context decides which mode of assignment
			// is attempted.
			if (e.ClickCount == 2)
			{
				var dataContext = (sender as FrameworkElement).DataContext;

				if (dataContext is WorkPart)
				{
					if (CanCreateNewAssignment(dataContext as WorkPart, null))
					{
						CreateNewAssignment(dataContext as WorkPart, null);
					}
				}

				if (dataContext is WorkerFreeResource)
				{
					if (CanCreateNewAssignment(null, dataContext as WorkerFreeResource))
					{
						CreateNewAssignment(null, dataContext as WorkerFreeResource);
					}
				}
			}
		}

		private void ButtonAssign_Click(object sender, RoutedEventArgs e)
		{
			// The button's data context must be a work part; the assignment is created without
			// calling CanCreateNewAssignment.
			WorkPart wp = (sender as FrameworkElement).DataContext as WorkPart;
			Contract.IsNotNull(wp);
			CreateNewAssignment(wp, null);
		}

		private void ButtonAssign_Click_1(object sender, RoutedEventArgs e)
		{
			WorkerFreeResource wfp = (sender as FrameworkElement).DataContext as WorkerFreeResource;
			Contract.IsNotNull(wfp);
			CreateNewAssignment(null, wfp);
		}

		private void RemoveAssignment_Click(object sender, RoutedEventArgs e)
		{
			WorkPartAssignment wpa = (sender as FrameworkElement).DataContext as WorkPartAssignment;
			Contract.IsNotNull(wpa);
			Contract.IsTrue(Assignments.Contains(wpa));

			// Removing raises CollectionChanged, which also notifies listeners about Assignments.
			Assignments.Remove(wpa);

			ValidateForm();
		}

		private void SpinEditor_TextChanged(object sender, RoutedEventArgs e)
		{
			SpinEditor se = sender as SpinEditor;
			WorkPartAssignment wpa = se.DataContext as WorkPartAssignment;
			Contract.IsNotNull(wpa);

			// Refreshes the multi-bound tooltip so it reflects the amount just typed.
			var msbe = BindingOperations.GetMultiBindingExpression(se, FrameworkElement.ToolTipProperty);
			msbe.UpdateTarget();

			Modified("Assignments");

			if (se.HasTextError)
			{
				ButtonOK.IsEnabled = false;
				return;
			}
			// An empty text counts as zero. The value must lie between 0 and the converter's
			// maximum for this work and assignee. Example: with a maximum of 8, typing 9 disables
			// OK.
			Rational r1 = Rational.Parse(se.TextBoxValue.OriginalText.OrIfEmpty("0"));
			WorkPartAssignmentConverter converter = new WorkPartAssignmentConverter();
			double val = converter.GetSpinMaximum(this, Assignments, CalcMode, r1.ToDouble(), wpa.Work, wpa.Assignee);
			if (r1 < 0 || r1 > (Rational)val || se.HasTextError)
			{
				ButtonOK.IsEnabled = false;
				return;
			}

			ValidateForm();
		}

		private void ButtonOK_Click(object sender, RoutedEventArgs e)
		{
			// Writes to the model before DialogResult is set, so a caller sees true only after the
			// edits are applied.
			CreateAssignments();
			DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Counts an employment as free when it is not completed and either has no employee or,
		/// when inactive employees are hidden, belongs to an inactive one. The work held by such
		/// employees becomes available for reassignment.
		/// </summary>
		public static List<Employment> GetFreeEmployments(WorkPart work, bool IsInactiveEmployeesVisible)
		{
			Contract.IsNotNull(work);
			return work.Employments.Where(e =>
				!e.IsCompleted
				&& (e.Employee == null || (!IsInactiveEmployeesVisible && !e.Employee.IsActive()))).ToList();
		}

		/// <summary>
		/// Sums the total amounts of the free employments from GetFreeEmployments.
		/// </summary>
		public static WorkAmount GetRequiredWorkAmount(WorkPart work, bool IsInactiveEmployeesVisible)
		{
			Contract.IsNotNull(work);

			List<Employment> freeEmployments = GetFreeEmployments(work, IsInactiveEmployeesVisible);
			return freeEmployments.Select(e => e.TotalAmount).Sum();
		}

		public static bool HasWorkRequiredAmount(WorkPart work, bool IsInactiveEmployeesVisible)
		{
			Contract.IsNotNull(work);

			// Uses the project's calculation mode, not a dialog's, so this check needs no dialog
			// instance.
			AmountType calcMode = work.Project.Model.Options.CalculationMode;

			return GetRequiredWorkAmount(work, IsInactiveEmployeesVisible).ToRational(calcMode) > 0;
		}
	}
}
