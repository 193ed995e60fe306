using System;
using System.Linq;
using System.Windows;
using PPMObjects;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Model
{
	/// <summary>
	/// Все работы и нагрузка сотрудников по одному проекту.
	/// </summary>
	/// <remarks>
	/// Мониторит <see cref="Project"/>
	/// </remarks>
	public class ProjectEmploymentsModel : AggregateItem<WorkPart>, ICollectionHost<WorkPart>
	{
		#region IDisposable
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				// Work parts belong to the shared host collection and stay alive; only this
				// model's own subscriptions to its milestone diagrams are released.
				_milestones.CollectionChanged -= _milestones_CollectionChanged;
				foreach (var md in _milestones)
				{
					md.Changed -= msd_Changed;
				}
			}
		}
		#endregion

		#region Constructor

		/// <param name="host">Модель базы данных (внутренний хост для <see cref="WorkPart"/>)</param>
		internal ProjectEmploymentsModel(Project prj, ICollectionHost<WorkPart> host)
			: base(WorkAmountExtensions.Sum)
		{
			#region Contracts
			Contract.IsNotNull(prj);
			Contract.IsNotNull(host);
			#endregion

			_host = host;
			Project = prj;

			// Only work parts of this project are taken from the shared host collection;
			// Employments and the incomplete-work aggregate are built on this filtered view.
			Target = _host.CollectionView.ToAutoProcessed().FilteredBy(wp => wp.Project.Equals(Project));
			_AllEmployments = Target.UnionAll(x => x.Employments);
			_milestones = Project.Milestones.Convert(x => MilestoneDiagramFactory(x));
			// Removed milestones are detached and cleared so their change events no longer
			// invalidate this model.
			_milestones.CollectionChanged += _milestones_CollectionChanged;
		}

		void _milestones_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
			{
				// Only Remove is handled; diagrams for added milestones are created by the
				// conversion, already subscribed through the factory.
				foreach (MilestoneDiagram p in e.OldItems)
				{
					p.Changed -= msd_Changed;
					p.Clear();
				}
			}
		}
		#endregion

		#region Domain

		public Project Project { get; private set; }

		/// <summary>
		/// Все работники, когда-либо участвовавшие в проекте.
		/// </summary>
		public IReadOnlyCollection<Worker> Employees
		{
			get
			{
				// Unassigned employments are skipped; the conversion gets true as its extra
				// argument.
				return Employments.ToAutoProcessed().FilteredBy(x => x.Employee != null).Convert(x => x.Employee, true);
			}
		}

		/// <summary>
		/// Работники, назначенные на проект в данный момент.
		/// </summary>
		public IReadOnlyCollection<Worker> ActiveEmployees
		{
			get
			{
				return Employments.ToAutoProcessed().FilteredBy(x => x.Employee != null && !x.IsCompleted).Convert(x => x.Employee, true);
			}
		}

		/// <summary>
		/// Трудозатраты по проекту.
		/// Зритель должен следить за изменением состава коллекции.
		/// </summary>
		public IReadOnlyCollection<Employment> Employments
		{
			get
			{
				return _AllEmployments;
			}
		}

		private MilestoneDiagram MilestoneDiagramFactory(Milestone ms)
		{
			var res = new MilestoneDiagram(ms, this);
			// Data is computed before the Changed subscription, so the initial calculation does
			// not trigger Invalidate.
			res.GetData();
			res.Changed += msd_Changed;
			return res;
		}

		void msd_Changed(object sender, EventArgs e)
		{
			Invalidate();
		}

		public IReadOnlyCollection<MilestoneDiagram> Milestones
		{
			get
			{
				return _milestones;
			}
		}

		public MilestoneDiagram GetMilestoneData(Milestone ms)
		{
			Contract.IsNotNull(ms);
			// Returns null when the milestone is not shown; Single then throws if two diagrams
			// share the milestone.
			if (!Milestones.Where(md => md.Milestone.Equals(ms)).Any())
				return null;
			return Milestones.Where(md => md.Milestone.Equals(ms)).Single();
		}

		/// <summary>
		/// Агрегатные трудозатраты по незавершенным работам проекта.
		/// Обновляется при изменении трудозатрат.
		/// </summary>
		public AggregateItem<WorkPart> IncompletedWorks
		{
			get
			{
				return _uncompletedWorks
					?? (_uncompletedWorks = new AggregateItem<WorkPart>(WorkAmountExtensions.Sum)
					{
						Target = Target.ToAutoProcessed()
						.FilteredBy(x => x.CompletedWork < x.TotalAmount)
						.UpdateOn(Triggers.anyChange)
					});
			}
		}

		/// <summary>
		/// Все трудозатраты одного сотрудника по проекту.
		/// Монитор следит за составом и итогами трудозатрат, пересоздайте при необходимости.
		/// </summary>
		/// <param name="worker">Сотрудник.</param>
		/// <returns>Агрегатные данные</returns>
		public DiagramDataItem EmploymentsOf(Worker worker)
		{
			// A new monitor is built on every call, so callers own it and should rebuild it when
			// the worker changes.
			var res = new AggregateItem<Employment>(WorkAmountExtensions.Sum) { Target = Employments.ToAutoProcessed().FilteredBy(x => object.Equals(x.Employee, worker)) };
			res.GetData();
			return res;
		}

		/// <summary>
		/// Добавить работу в <see cref="Project">активный проект</see> непосредственно.
		/// </summary>
		/// <remarks>
		/// Если проект активный, новая работа добавляется в последнюю веху.
		/// </remarks>
		public WorkPart AddWorkPartToActivityProject()
		{
			#region Contracts
			Contract.AreEqual(Project.Type, WorkMode.ActivityProject);
			#endregion

			// Throws on an empty sequence when the project has no milestones.
			return Milestones.Last().AddWorkPart();
		}

		public MilestoneDiagram DefaultMilestone()
		{
			DaysRange wpRange = new DaysRange();
			var firstDate = Project.Model.EmploymentsData.ReportDate;
			wpRange = new DaysRange(
				firstDate,
				firstDate.AddDays(7));
			// Returns null when the project has no milestones; AddWorkPart() then hands that null
			// to the overload, whose containment check receives it.
			if (!Milestones.Any())
				return null;
			// Keeps milestones whose range already covers the default week, since the union of the
			// two equals the milestone range only when the week lies inside it.
			var rangeMilestones = Milestones.Where(m => DaysRange.Union(m.Range, wpRange) == m.Range);
			// No milestone covers the week, so every milestone competes on its start date instead.
			if (!rangeMilestones.Any())
				rangeMilestones = Milestones;
			// Among the candidates, picks the one whose first day is nearest the report date,
			// counting backwards too; a milestone starting 2 days after beats one starting 3 days
			// before.
			var minDayDelta = rangeMilestones.Min(m => Math.Abs((m.Range.First - firstDate).TotalDays));
			return rangeMilestones.Where(m => Math.Abs((m.Range.First - firstDate).TotalDays) == minDayDelta).FirstOrDefault();
		}

		/// <summary>
		/// Добавить работу в текущую веху с учётом <see cref="Model.ModelOptions.WorkingDayHours"/> и <see cref="Model.ModelOptions.WorkingDayTasks"/>. 
		/// </summary>
		public WorkPart AddWorkPart()
		{
			return AddWorkPart(DefaultMilestone());
		}

		public WorkPart AddWorkPart(MilestoneDiagram milestone)
		{
			#region Contracts
			Contract.IsTrue(Milestones.Contains(milestone));
			#endregion
			var firstDate = Project.Model.EmploymentsData.ReportDate;
			var wp = milestone.AddWorkPart();
			// New work spans one week from the report date and gets five working days of hours and
			// tasks.
			wp.WorkRange = new DaysRange(
				firstDate,
				firstDate.AddDays(7));
			wp.Amount = new WorkAmount(5 * Project.Model.Options.WorkingDayHours, 5 * Project.Model.Options.WorkingDayTasks);
			return wp;
		}
		#endregion

		#region ICollectionHost

		public IReadOnlyCollection<WorkPart> CollectionView
		{
			get
			{
				return this.Target;
			}
		}

		public void Add(WorkPart wp)
		{
			#region Contracts
			Contract.AreEqual(Project, wp.Project);
			Contract.IsNotNull(wp.Milestone);
			Contract.AreEqual(Project, wp.Milestone.Project);
			#endregion
			_host.Add(wp);
		}

		public void Remove(WorkPart wp)
		{
			#region Contracts
			Contract.AreEqual(Project, wp.Project);
			Contract.IsNotNull(wp.Milestone);
			Contract.AreEqual(Project, wp.Milestone.Project);
			#endregion
			_host.Remove(wp);
		}
		#endregion

		#region Impl.
		internal void Clear()
		{
			// Copied to an array because removing from the host changes the filtered Target while
			// it is enumerated.
			foreach (var p in Target.ToArray())
				_host.Remove(p);
		}

		protected override void UpdateRange()
		{
			// Activity projects and projects without milestones fall back to the range computed
			// from the work parts.
			if (Project.Type == WorkMode.ActivityProject || _milestones == null || _milestones.Count == 0)
				base.UpdateRange();
			else
			{
				// Each milestone diagram is refreshed before its range is read, so the project
				// range is the union of fresh milestone ranges rather than of the work parts.
				Range = _milestones.Select(x => { x.GetData(); return x.Range; }).Aggregate((x, y) => DaysRange.Union(x, y));
			}
		}
		#endregion

		#region Fields

		ICollectionHost<WorkPart> _host;

		IReadOnlyCollection<Employment> _AllEmployments;
		IReadOnlyCollection<MilestoneDiagram> _milestones;
		AggregateItem<WorkPart> _uncompletedWorks;
		#endregion
	}
}
