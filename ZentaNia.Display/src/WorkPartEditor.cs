/*
 * Wraps one work part for the display layer. It exposes its name, skill, milestone, date range and
 * amounts as bindable properties and sends every edit through EditEmployments with the shared undo
 * manager. Range edits rebuild each employment, scaled into the new dates, inside one model
 * transaction. Amount edits go through two nested editors, one for tasks and one for hours, which
 * rewrite employments. When IsRangeLinkedToAmount is on, per-day ratios captured at link time make
 * duration and totals follow each other. LinkedEditScope stops that echo from bouncing back. A
 * weak receiver keeps AmountEditor in step with the model's calculation mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Calculation;
using ZentaNia.Model;
using ZentaNia.Elements;
using System.Windows.Threading;


namespace ZentaNia.Display
{
	public sealed class WorkPartEditor: NotifyPropertyChanged
	{
		public WorkPart Me { get; private set; }
		public EmploymentsModel Model { get; private set; }
		/// <summary>
		/// Passed to every EditEmployments call and to both amount editors so edits are recorded;
		/// also read to detect undo.
		/// </summary>
		private readonly UndoManager _undoMan;

		private const int MAX_DURATION_DAYS = 3650; // actually, ten years


		public ZentaNia.Core.IReadOnlyCollection<string> AllSkills
		{
			get{ return Model.Model.Classifiers.Skills.ToReadOnly(); }
		}
		public ZentaNia.Core.IReadOnlyCollection<Milestone> Milestones
		{
			get { return Me.Project.Milestones; }
		}

		public WorkPartEditor(WorkPart baseObject, EmploymentsModel employments, UndoManager um)
		{
			Contract.IsNotNull(baseObject); Contract.IsNotNull(employments); Contract.IsNotNull(um);

			// A non-empty range is required because MoveEmployment divides by the old range
			// length.
			Contract.AreNotEqual(0, baseObject.Range.Length);

			this.Me = baseObject;
			this.Model = employments; _undoMan = um;

			// Ping runs the receiver once immediately, so AmountEditor is set before anything
			// reads it; _currentEditor is still null then, so that first assignment raises no
			// notifications.
			_editorUpdater = new EventReceiver(() => { SetCurrentEditor(this.Model.Model.Options.CalculationMode); });
			_editorUpdater.Ping();

			_updateOnUndo = new EventReceiver((object x, EventArgs y) => { updateAllPropertiesWhileUndo();});

			Model.Model.Options.CalculationModeChanged.AddReceiver(_editorUpdater);

			// Listens both to the work part's anyChange trigger and to the Changed event of its
			// employment collection, reached by casting the work part to
			// AggregateItem<Employment>.
			_updateOnUndo.AdviseTo(baseObject.Triggers.anyChange, ((IWeakCollectionEvents)((AggregateItem<Employment>)baseObject).Target).Changed);
		}
		void updateAllPropertiesWhileUndo()
		{
			// Ordinary edits notify from their own setters; only changes made by undo need this
			// blanket refresh.
			if (!_undoMan.IsUndoing) return;

			Action upd = () => {Modified("Begin"); Modified("DurationDays"); Modified("End"); Modified("Milestone"); Modified("Skill"); Modified("AmountEditor"); IsUpdateScheduled=false; };
			// Many change events during one undo schedule a single delayed batch; the action
			// clears the flag so a later undo can schedule again.
			if (!IsUpdateScheduled)
			{
				var dispatcher = Dispatcher.CurrentDispatcher;
				IsUpdateScheduled = true;
				dispatcher.Delay(upd);
			}
		}
		/// <summary>
		/// Captures amount per work day. For example, 20 tasks over 10 work days gives 2, so a
		/// later duration of 15 days means 30 tasks. With zero days both ratios become zero and
		/// false is returned.
		/// </summary>
		bool UpdateKAmount2Range()
		{
			var days = DurationDays;
			if (days > 0)
			{
				_KTasks2Range = TasksEditor.TotalAmount / days;
				_KHours2Range = HoursEditor.TotalAmount / days;
				return true;
			}
			_KTasks2Range = _KHours2Range = 0;
			return false;
		}

		public string Name
		{
			get { return Me.Name; }
			set
			{
				// Each setter silently ignores edits once the work part is disposed.
				if (Me.IsDisposed) return;
				if (Me.Name != value)
				{
					EditEmployments.ChangeWorkName(_undoMan, Model, Me, value);
					Modified("Name");
				}
			}
		}
		public string Skill
		{
			get { return Me.Skill; }
			set
			{
				if (Me.IsDisposed) return;
				if (Me.Skill != value)
				{
					EditEmployments.ChangeWorkSkill(_undoMan, Model, Me, value);
					Modified("Skill");
				}
			}
		}
		public Milestone Milestone
		{
			get { return Me.Milestone; }
			set
			{
				if (Me.IsDisposed) return;
				Contract.IsNotNull(value);
				if (Me.Milestone != value)
				{
					EditEmployments.ChangeMilestone(_undoMan, Model, Me, value);
					Modified("Milestone");
				}
			}
		}
		public DateTime Begin
		{
			get { return Me.Range.First; }
			set
			{
				if (Me.IsDisposed) return;
				if (Me.Range.First != value.Date)
				{
					// Moving Begin keeps the work-day duration: the end is found by skipping days
					// - 1 work days from the new start. If the calendar returns no date, nothing
					// changes.
					var days = Math.Max(1, DurationDays);
					var end = Model.Model.Options.DefaultCalendar.SkipWorkDaysFrom(value, days - 1);
					if (end != null)
					{
						ChangeRange(value.Date, end.Value);
						Modified("DurationDays");
						Modified("Begin");
					}
				}
			}
		}
		public DateTime End
		{
			get { return Me.Range.Last; }
			set
			{
				if (Me.IsDisposed) return;
				Contract.IsTrue(value>=Begin);
				var oldRange = Me.Range;
				if (oldRange.Last != value)
				{
					// Changing End changes the duration but never the start; the Max also clamps
					// the end to the start.
					ChangeRange(Me.Range.First, DateTimeTools.Max(value.Date, Me.Range.First));
					Modified("DurationDays");
					Modified("End");
				}
			}
		}
		public int DurationDays
		{
			get { 
				// Counts work days under the default calendar, not calendar days.
				return Me.Range.WorkDaysCount(Model.Model.Options.DefaultCalendar); 
			}
			set
			{
				if (Me.IsDisposed) return;
				Contract.IsTrue(value>0);
				if (value != DurationDays)
				{
					// The request is capped at MAX_DURATION_DAYS. A duration of 1 skips zero work
					// days from the start.
					var end = Model.Model.Options.DefaultCalendar.SkipWorkDaysFrom(Me.Range.First,
						Math.Min(MAX_DURATION_DAYS, value) - 1);
					if (end != null)
					{
						ChangeRange(Me.Range.First, end.Value);
						Modified("DurationDays");
						Modified("End");
					}
				}
			}
		}
		/// <summary>
		/// In one transaction, each employment is removed and re-added moved into the new range.
		/// The list is copied first because the loop changes the collection. When linked, totals
		/// are then rescaled from the captured ratios, never below MinAmount. The scope keeps the
		/// editors' handlers from setting DurationDays back.
		/// </summary>
		void ChangeRange(DateTime newFrom, DateTime newTo)
		{
			Verify.IsTrue(Me != null);
			Verify.IsTrue(Me.Range.Length > 0);
			Contract.IsTrue(newFrom <= newTo);
			Contract.IsTrue(newFrom > DateTime.MinValue);
			Contract.IsTrue(newTo > DateTime.MinValue);
			using (Model.Model.NewTransaction())
			{
				var newRange = new DaysRange(newFrom, newTo);
				var list = Me.Employments.ToList();
				var oldRange = Me.Range;
				foreach (var e in list)
				{
					EditEmployments.RemoveEmploymentFromWork(_undoMan, Model, Me, e);
					EditEmployments.AddEmploymentToWork(_undoMan, Model, Me, MoveEmployment(e, oldRange, newRange));
				}
				Me.GetData();
				if (IsRangeLinkedToAmount && !IsLinkedEditing)
				{
					using (LinkedEditScope())
					{
						TasksEditor.TotalAmount = Rational.Max(TasksEditor.MinAmount, _KTasks2Range * DurationDays);
						HoursEditor.TotalAmount = Rational.Max(HoursEditor.MinAmount, _KHours2Range * DurationDays);
					}
				}
			}
		}
		/// <summary>
		/// Offsets are scaled by k = new length / old length. The begin is measured from the old
		/// First and the finish from the old Last. With a 10-long range doubled to 20, an
		/// employment starting 2 after the old start starts 4 after the new one, and one ending on
		/// the old Last ends on the new Last. Artifact, employee, amount and completion are kept.
		/// </summary>
		Employment MoveEmployment(Employment e, DaysRange oldRange, DaysRange newRange)
		{
			Contract.IsTrue(oldRange.Length > 0);
			var k = (double)newRange.Length / oldRange.Length;
			var begin = TimeSpan.FromTicks((long)((e.BeginAt - oldRange.First).Ticks * k));
			var end = TimeSpan.FromTicks((long)((e.FinishAt - oldRange.Last).Ticks * k));
			return new Employment(e.ArtifactID, e.Employee, e.Amount, newRange.First.Add(begin),
				newRange.Last.Add(end), e.IsCompleted);
		}

		/// <summary>
		/// If both editors agree, or the value is 0 or 100, both are set so they stay in step. For
		/// example, tasks 40% and hours 40% set to 60 changes both, while tasks 40% and hours 55%
		/// changes only the active editor.
		/// </summary>
		public double CompletePercent
		{
			get { return AmountEditor.CompletePercent; }
			set
			{
				Contract.InRange(value, 0, 100);
				var my = TasksEditor.CompletePercent;
				var other = HoursEditor.CompletePercent;
				if (Equality.ApproximatelyEquals(other, my) ||
					Equality.ApproximatelyEquals(value, 0) || 
					Equality.ApproximatelyEquals(value, 100))
				{
					TasksEditor.CompletePercent = value;
					HoursEditor.CompletePercent = value;
				}
				else
					AmountEditor.CompletePercent = value;
				Modified("CompletePercent");
			}
		}
		/// <summary>
		/// Created once on first use and subscribed for linking; AmountEditor switching reuses the
		/// same instance.
		/// </summary>
		public IAmountEditor TasksEditor
		{
			get
			{
				if (_taskEditor == null)
				{
					var edit = new TaskAmounEditor(Me, Model, _undoMan);
					edit.PropertyChanged += TasksEditor_PropertyChanged;
					_taskEditor = edit;
				}
				return _taskEditor;
			}
		}
		public IAmountEditor HoursEditor
		{
			get
			{
				if (_hoursEditor == null)
				{
					var edit = new HoursAmountEditor(Me, Model, _undoMan);
					edit.PropertyChanged += HoursEditor_PropertyChanged;
					_hoursEditor = edit;
				}
				return _hoursEditor;
			}
		}

		/// <summary>
		/// With a ratio of 2 tasks per day, a new total of 15 gives 7 days; the result is truncated
		/// and at least 1. A zero ratio is skipped to avoid dividing by zero. Inside the scope,
		/// ChangeRange sees IsLinkedEditing and does not rescale amounts again.
		/// </summary>
		void TasksEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "TotalAmount")
				if (IsRangeLinkedToAmount && !IsLinkedEditing && !_KTasks2Range.IsZero)
				{
					using (LinkedEditScope())
					{
						DurationDays = Math.Max(1, (int)(TasksEditor.TotalAmount / _KTasks2Range));
					}
				}
		}
		/// <summary>
		/// Same as the tasks handler, using the hours ratio.
		/// </summary>
		void HoursEditor_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "TotalAmount")
				if (IsRangeLinkedToAmount && !IsLinkedEditing && !_KHours2Range.IsZero)
				{
					using (LinkedEditScope())
					{
						DurationDays = Math.Max(1, (int)(HoursEditor.TotalAmount / _KHours2Range));
					}
				}
		}

		public IAmountEditor AmountEditor
		{
			get { return _currentEditor; }
			// Only switches after the first assignment announce changes; CompletePercent is
			// announced too because it is read from whichever editor is active.
			private set 
			{
				var noEditors = _currentEditor == null;
				Contract.IsNotNull(value);
				_currentEditor = value;
				if (!noEditors)
				{
					Modified("AmountEditor");
					Modified("CompletePercent");
				}
			}
		}
		void SetCurrentEditor(AmountType currentAmountType)
		{
			switch (currentAmountType)
			{
				case AmountType.Hours:
					AmountEditor = HoursEditor;
					break;
				case AmountType.Tasks:
					AmountEditor = TasksEditor;
					break;
				// Any other AmountType fails verification and leaves the editor unchanged.
				default:
					Verify.Fail("unexpected amount type");
					break;
			}
		}

		public bool IsRangeLinkedToAmount
		{
			get { return _IsRangeLinkedToAmount; }
			set
			{
				if (_IsRangeLinkedToAmount != value)
				{ 
					if (value)
					{
						// Linking needs a nonzero duration; if ratios can't be captured, the flag
						// stays off and nothing is announced. Turning it off needs no ratios.
						if (!UpdateKAmount2Range()) return;
					}
                    _IsRangeLinkedToAmount = value;
					Modified("IsRangeLinkedToAmount");
				}
			}
		}

		bool _IsLinkedEditing;
		bool IsLinkedEditing
		{
			get { return _IsLinkedEditing; }
		}
		/// <summary>
		/// Sets the flag on open and clears it on dispose; the Verify keeps scopes from nesting.
		/// </summary>
		IDisposable LinkedEditScope()
		{
			return GenericScope.Open(
				()=>
				{
					Verify.IsTrue(!IsLinkedEditing);
					_IsLinkedEditing = true;
				},
				()=>
				{
					_IsLinkedEditing = false;
				});
		}

		private bool IsUpdateScheduled;
		private ZentaNia.Core.Weak.EventReceiver _editorUpdater;
		private ZentaNia.Core.Weak.EventReceiver _updateOnUndo;
		private IAmountEditor _currentEditor;
		private IAmountEditor _taskEditor;
		private IAmountEditor _hoursEditor;
		bool _IsRangeLinkedToAmount;
		Rational _KTasks2Range;
		Rational _KHours2Range;

		/// <summary>
		/// Exposes the weak trigger fired when IsRangeLinkedToAmount is announced.
		/// </summary>
		public IWeakEvent IsRangeLinkedToAmountTrigger
		{
			get { return Triggers["IsRangeLinkedToAmount"]; }
		}


		/// <summary>
		/// Edits one kind of amount by rewriting the work part's employments. Each employment holds
		/// both hours and tasks, so subclasses say how to read, change and split a WorkAmount, and
		/// the other kind is always preserved.
		/// </summary>
		abstract class AmountEditorBase: NotifyPropertyChanged, IAmountEditor
		{
			protected WorkPart Me { get; private set; }
			EmploymentsModel Model { get; set; }
			UndoManager UndoManager { get; set; }


			protected AmountEditorBase(WorkPart target, EmploymentsModel m, UndoManager um)
			{
				Contract.IsNotNull(target);
				Contract.IsNotNull(m);
				Contract.IsNotNull(um);

				Me = target;
				Model = m;
				UndoManager = um;
			}
			void NotifyModifiedAll()
			{
				Modified("TotalAmount");
				NotifyModifiedAllExceptTotal();
			}
			void NotifyModifiedAllExceptTotal()
			{
				Modified("CompletePercent");
				Modified("LeftAmount");
				Modified("MinLeftAmount");
				Modified("MinAmount");
			}
			/// <summary>
			/// Increases go into one open employment; decreases come from unassigned employments.
			/// changeCompleted says whether completed ones may shrink: TotalAmount passes true,
			/// LeftAmount false.
			/// </summary>
			protected void ChangeTotalAmount(Rational newValue, bool changeCompleted)
			{
				var old = GetAmountValue(Me.TotalAmount);
				if (old == newValue) return;
				if (newValue > old)
					IncreaseAmount(newValue - old);
				else
					DecreaseAmount(old - newValue, changeCompleted);
			}
			/// <summary>
			/// Repeatedly takes from the earliest-beginning unassigned employment with some of this
			/// amount. With delta 5 and an employment holding 3, that one drops to zero and is only
			/// re-added if something is left; 2 more comes from the next. First throws if no
			/// candidate remains, so the setters check the minimums beforehand.
			/// </summary>
			void DecreaseAmount(Rational delta, bool changeCompleted)
			{
				using(OpenTransaction())				
					while (delta > 0)
					{
						var e = Me.Employments.Where(e2 => e2.Employee == null && 
							GetAmountValue(e2.Amount) > 0 && 
							(changeCompleted || !e2.IsCompleted)).OrderBy(e3 => e3.BeginAt).First();
						var value = GetAmountValue(e.Amount);
						var oldValue = Rational.Min(value, delta);
						var amount = ChangeAmount(e.Amount, -oldValue);
						RemoveEmployment(e);
						delta -= oldValue;
						if (!amount.IsZero)
							AddEmployment(new Employment(e.ArtifactID, amount, e.BeginAt, e.FinishAt, e.IsCompleted));
					}
			}
			void AddEmployment(Employment e)
			{
				EditEmployments.AddEmploymentToWork(UndoManager, Model, Me, e);
			}
			void RemoveEmployment(Employment fe)
			{
				EditEmployments.RemoveEmploymentFromWork(UndoManager, Model, Me, fe);
			}
			IDisposable OpenTransaction()
			{
				return Model.Model.NewTransaction();
			}
			/// <summary>
			/// If the range contains the report date, the target runs from the report date to the
			/// end. For example, range days 1–30 with the report on day 10 gives 10–30. An
			/// unassigned, incomplete employment with exactly that range absorbs the increase;
			/// otherwise a new one with an empty artifact ID is created.
			/// </summary>
			void IncreaseAmount(Rational delta)
			{
				var targetRange =
					Me.Range.Contains(Model.ReportDate) ?
					new DaysRange(Model.ReportDate, Me.Range.Last) : Me.Range;

				var existing =
					Me.Employments.FirstOrDefault(x =>
						targetRange == x.Range &&
						x.Employee == null &&
						!x.IsCompleted);
				var res =
					existing == null ? WorkAmount.Zero : existing.Amount;

				res = ChangeAmount(res, delta);
				using (OpenTransaction())
				{
					if (existing != null)
						RemoveEmployment(existing);
					AddEmployment(new Employment(string.Empty, res, targetRange.First,
						targetRange.Last, false));
				}
			}
			void ChangeCompleteAmount(Rational newValue)
			{
				Contract.InRange(newValue, 0, TotalAmount);
				var current = CompletedAmount();
				if (current == newValue) return;
				if (current < newValue)
					IncreaseCompletedAmount(newValue - current);
				else
					DecreaseCompletedAmount(current - newValue);
			}
			/// <summary>
			/// Walks incomplete employments by earliest begin. The other kind stays on a full-range
			/// copy. The completed part covers begin to splitTime, and the rest covers splitTime to
			/// finish. With 8 hours and delta 2, the split is 2 completed and 6 open, and
			/// SplitRange gets ratio 1/4.
			/// </summary>
			void IncreaseCompletedAmount(Rational delta)
			{
				using(OpenTransaction())
					while (delta > 0)
					{
						var e = Me.Employments.Where(e2 => !e2.IsCompleted && 
							GetAmountValue(e2.Amount) > 0).OrderBy(e3 => e3.BeginAt).First();
						WorkAmount value, other;
						SplitAmount(e.Amount, out value, out other);
						var valValue = GetAmountValue(value);
						var oldValue = Rational.Min(delta, valValue);
						delta -= oldValue;

						var newAmount = ChangeAmount(value, -oldValue);
						var completed = value - newAmount;

						var ratio = GetAmountValue(completed) / GetAmountValue(value);
						var splitTime = e.Range.SplitRange(Model.Model.Options.DefaultCalendar, ratio);
						RemoveEmployment(e);
						if (!other.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, other, e.BeginAt, e.FinishAt, e.IsCompleted));
						if (!completed.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, completed, e.BeginAt, splitTime, true));
						if (!newAmount.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, newAmount, splitTime, e.FinishAt, false));
					}
			}
			/// <summary>
			/// Mirrors the increase, starting from the latest-finishing completed employment. The
			/// kept part stays completed from begin to splitTime, and the reopened part runs from
			/// splitTime to finish. With 8 completed and delta 2, the ratio is 6/8.
			/// </summary>
			void DecreaseCompletedAmount(Rational delta)
			{
				using (OpenTransaction())
					while (delta > 0)
					{
						var e = Me.Employments.Where(e2 => e2.IsCompleted && 
							GetAmountValue(e2.Amount) > 0).OrderByDescending(e3 => e3.FinishAt).First();
						WorkAmount value, other;
						SplitAmount(e.Amount, out value, out other);
						var valValue = GetAmountValue(value);
						var oldValue = Rational.Min(delta, valValue);
						delta -= oldValue;

						var newAmount = ChangeAmount(value, -oldValue);
						var completed = value - newAmount;

						var ratio = GetAmountValue(newAmount) / GetAmountValue(value);
						var splitTime = e.Range.SplitRange(Model.Model.Options.DefaultCalendar, ratio);

						RemoveEmployment(e);

						if (!other.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, other, e.BeginAt, e.FinishAt, e.IsCompleted));
						if (!newAmount.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, newAmount, e.BeginAt, splitTime, true));
						if (!completed.IsZero)
							AddEmployment(new Employment(e.ArtifactID, e.Employee, completed, splitTime, e.FinishAt, false));
					}
			}
			protected abstract Rational GetAmountValue(WorkAmount workAmount);
			protected abstract void SplitAmount(WorkAmount workAmount, out WorkAmount myAmount, out WorkAmount otherAmount);
			protected abstract WorkAmount ChangeAmount(WorkAmount resultAmount, Rational delta);

			public Rational TotalAmount
			{
				// Setting a total below MinAmount is refused, since assigned employments are never
				// reduced.
				get { return GetAmountValue(Me.TotalAmount); }
				set {
					Contract.IsTrue(value>=MinAmount);
					ChangeTotalAmount(value, true);
					NotifyModifiedAll();
				}
			}
			public double CompletePercent
			{
				get
				{
					var total = TotalAmount;
					if (total.IsZero) return 0;
					var completed = CompletedAmount();
					Verify.IsTrue(completed <= total);
					// For example, 3 completed of 8 gives 37.5; a zero total reports 0 instead of
					// dividing.
					return Numbers.Round1((completed * 100) / total);
				}
				set
				{
					Contract.InRange(value, 0, 100);
					// The percent becomes an amount: 25% of a total of 8 targets 2 completed.
					ChangeCompleteAmount((TotalAmount * (Rational)value) / 100);
					NotifyModifiedAllExceptTotal();
				}
			}
			Rational CompletedAmount()
			{
				return GetAmountValue(Me.CompletedWork);
			}
			public Rational LeftAmount
			{
				get
				{
					var res = TotalAmount - CompletedAmount();
					Verify.IsTrue(res >= 0);
					return res;
				}
				set {
					Contract.IsTrue(value >= MinLeftAmount);
					// The completed amount is kept, so the new total is completed + value.
					ChangeTotalAmount(CompletedAmount() + value, false);
					NotifyModifiedAll();
				}
			}
			public Rational MinAmount
			{
				get
				{
					// Sum of amounts held by employments with an employee; DecreaseAmount never
					// touches them.
					return GetAmountValue(
						Me.Employments.Where(e => e.Employee != null).Select(e => e.Amount).Sum());
				}
			}
			public Rational MinLeftAmount
			{
				get
				{
					// Assigned, incomplete work that LeftAmount can't go below.
					return GetAmountValue(
						Me.Employments.Where(e => e.Employee != null && !e.IsCompleted).
						Select(e2 => e2.Amount).Sum());
				}
			}
		}

		/// <summary>
		/// Works on the Tasks component, leaving Hours unchanged in every new WorkAmount.
		/// </summary>
		sealed class TaskAmounEditor : AmountEditorBase
		{
			public TaskAmounEditor(WorkPart wp, EmploymentsModel m, UndoManager um): base(wp, m, um)
			{ }

			protected override Rational GetAmountValue(WorkAmount workAmount)
			{
				return workAmount.ToRational(AmountType.Tasks);
			}
			
			protected override WorkAmount ChangeAmount(WorkAmount src, Rational delta)
			{
				return new WorkAmount(src.Hours, src.Tasks + delta);
			}
			
			protected override void SplitAmount(WorkAmount workAmount, out WorkAmount myAmount,
				out WorkAmount otherAmount)
			{
				myAmount = new WorkAmount(0, workAmount.Tasks);
				otherAmount = new WorkAmount(workAmount.Hours, 0);
			}
		}
		/// <summary>
		/// Works on the Hours component, leaving Tasks unchanged in every new WorkAmount.
		/// </summary>
		sealed class HoursAmountEditor : AmountEditorBase
		{
			public HoursAmountEditor(WorkPart wp, EmploymentsModel m, UndoManager um)
				: base(wp, m, um)
			{ }

			protected override Rational GetAmountValue(WorkAmount workAmount)
			{
				return workAmount.ToRational(AmountType.Hours);
			}
			protected override WorkAmount ChangeAmount(WorkAmount src, Rational delta)
			{
				return new WorkAmount(src.Hours + delta, src.Tasks);
			}
			protected override void SplitAmount(WorkAmount workAmount, out WorkAmount myAmount,
				out WorkAmount otherAmount)
			{
				otherAmount = new WorkAmount(0, workAmount.Tasks);
				myAmount = new WorkAmount(workAmount.Hours, 0);
			}
		}
	}

}
