using System;
using System.Linq;
using System.Text;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;

namespace ZentaNia.Display
{
	/// <summary>
	/// Проекции моделей главного окна
	/// </summary>
	public class ModelView : NotifyPropertyChanged
	{
		/// <summary>
		/// Construction order matters: IndexRelations reads _visibleRelations and
		/// _visibleEmployments, so both collections must exist before it runs. The project and
		/// worker views depend on neither and are built afterwards.
		/// </summary>
		public ModelView(ProjectsDataModel model)
		{
			Model = model;
			
			CreateEmploymentsCollection(model.EmploymentsData.All);
			CreateRelationsCollection(model.EmploymentsData, model.Projects);
			IndexRelations();
			
			CreateProjectsCollection(model.Projects);
			CreateEmployeeCollection(model.Workers);
		}

		/// <summary>
		/// Every index is keyed by the full Model.Projects or Model.Workers, while its values come
		/// from the filtered collections. A hidden project or worker therefore still has a key, and
		/// its entries track the inactive-item toggles.
		/// </summary>
		private void IndexRelations()
		{
			// индекс отношений по проекту
			_relationsByProject = _visibleRelations.ToIndex(Model.Projects, r => r.Project);
			// индекс отношений по сотруднику
			_relationsByWorker = _visibleRelations.ToIndex(Model.Workers, r => r.Employee);
			// индекс занятостей по сотруднику
			var employments = _visibleEmployments.ToAutoProcessed().FilteredBy(
				e => e.Employee != null);
			// The cast picks the IReadOnlyCollection overload of ToIndex. Employments with a null
			// Employee are filtered out first, because null cannot serve as an index key.
			_employmentsByWorker = ((IReadOnlyCollection<Employment>)employments).ToIndex(Model.Workers, e => e.Employee);
			// индекс трудозатрат по сотруднику
			_employeeWorkload = Model.Workers.Convert(x => 
				new EmployeeWorkload(x, WorkAmountExtensions.Sum) {Target = _employmentsByWorker[x]}, false).ToIndex(x=>x.Employee);
		}

		/// <summary>
		/// Worker visibility is recomputed both when the toggle fires and when any worker's own
		/// StatusTrigger fires.
		/// </summary>
		private void CreateEmployeeCollection(IReadOnlyCollection<Worker> allworkers)
		{
			_visibleWorkers = allworkers.ToAutoProcessed().FilteredBy(
				w => IsShowInactiveEmployees || w.IsActive()).UpdateOn(IsShowInactiveEmployeesTrigger).
				UpdateOn(w=>w.StatusTrigger);

			RegisterChild(_visibleWorkers);
		}

		private void CreateProjectsCollection(IReadOnlyCollection<Project> allprojects)
		{
			_visibleProjects = allprojects.ToAutoProcessed().FilteredBy(
				p => IsShowInactiveProjects || p.IsActive()).UpdateOn(IsShowInactiveProjectsTrigger).
				UpdateOn(p => p.StateTrigger);
			RegisterChild(_visibleProjects);
		}

		/// <summary>
		/// The filter reads e.Work.Project on every employment, so every employment here must have
		/// a Work with a Project. Unlike the other views, this one is not registered as a child.
		/// </summary>
		private void CreateEmploymentsCollection(IReadOnlyCollection<Employment> all)
		{
			_visibleEmployments = all.ToAutoProcessed().FilteredBy(
				e => IsShowInactiveProjects || e.Work.Project.IsActive()).UpdateOn(IsShowInactiveProjectsTrigger).
				UpdateOn(e=>e.Work.Project.StateTrigger);
		}

		/// <summary>
		/// Employment-derived relations are merged with project-leader relations into a single
		/// stream. Relations without an employee are dropped, which lets the Relations property
		/// promise that it holds no null references.
		/// </summary>
		private void CreateRelationsCollection(EmploymentsModel emps, IReadOnlyCollection<Project> projects)
		{
			var pl = ProjectLeaderRelation.GetProjectLeadersCollection(projects);
			var eprolst = emps.All.Convert(e => new ProjectEmployeeRelation(e.Employee, e.Work.Project), true);
			var all = new WeakObservableCollection<IReadOnlyCollection<ProjectEmployeeRelation>>() {eprolst, pl}.ToReadOnly();

			_visibleRelations = all.UnionAll(x => x).ToAutoProcessed().
				FilteredBy(r=>r.Employee != null && IsRelationVisible(r.Employee, r.Project)).
				UpdateOn(IsShowInactiveEmployeesTrigger).UpdateOn(IsShowInactiveProjectsTrigger).UpdateOn(
				r=>r.StateChangedTrigger);
			RegisterChild(_visibleRelations);
		}

		/// <summary>
		/// A null worker counts as visible, although relations with a null Employee are already
		/// removed before this method is called.
		/// </summary>
		private bool IsRelationVisible(Worker w, Project p)
		{
			return (w==null || IsShowInactiveEmployees || w.IsActive())
				&& (IsShowInactiveProjects || p.IsActive());
		}
		
		/// <summary>
		/// Глабольная модель данных
		/// </summary>
		public ProjectsDataModel Model { get; private set; }

		private IReadOnlyCollection<Project> _visibleProjects;
		private IReadOnlyCollection<Worker> _visibleWorkers;
		private IReadOnlyCollection<Employment> _visibleEmployments;
		private IReadOnlyCollection<ProjectEmployeeRelation> _visibleRelations;
		
		
		private AutoIndex<Project, ProjectEmployeeRelation> _relationsByProject;
		private AutoIndex<Worker, ProjectEmployeeRelation> _relationsByWorker;
		private AutoIndex<Worker, Employment> _employmentsByWorker;
		private AutoIndex<Worker, EmployeeWorkload> _employeeWorkload;

		/// <summary>
		/// Each workload item sums the employments of one worker with WorkAmountExtensions.Sum, and
		/// its Target is that worker's slice of _employmentsByWorker.
		/// </summary>
		private class EmployeeWorkload: AggregateItem<Employment>
		{
			public EmployeeWorkload(Worker who, Aggregator agg): base(agg) {Employee = who;}
			
			public Worker Employee { get; private set; }
		}
		
		private bool _IsShowInactiveProjects;
		private bool _IsShowInactiveEmployees;

		/// <summary>
		/// Показывать неактивных сотрудников (оказывает немедленное воздействие)
		/// </summary>
		public bool IsShowInactiveEmployees
		{
			get { return _IsShowInactiveEmployees; }
			// Modified is called only when the value actually changes. It raises the trigger that
			// the filtered views subscribe to, so assigning the same value costs nothing.
			set
			{
				if (_IsShowInactiveEmployees != value)
				{
					_IsShowInactiveEmployees = value;
					Modified("IsShowInactiveEmployees");
				}
			}
		}
		
		/// <summary>
		/// Событие, срабатывающее при изменении режима отображения неактивных сотрудников
		/// </summary>
		public IWeakEvent IsShowInactiveEmployeesTrigger
		{
			get { return Triggers["IsShowInactiveEmployees"]; }
		}

		/// <summary>
		/// Показывать неактивные проекты (оказывает немедленное воздействие)
		/// </summary>
		public bool IsShowInactiveProjects
		{
			get { return _IsShowInactiveProjects; }
			set
			{
				if (_IsShowInactiveProjects != value)
				{
					_IsShowInactiveProjects = value;
					Modified("IsShowInactiveProjects");
				}
			}
		}

		/// <summary>
		/// Событие, срабатывающее при изменении режима отображения неактивных проектов
		/// </summary>
		public IWeakEvent IsShowInactiveProjectsTrigger
		{
			get { return Triggers["IsShowInactiveProjects"]; }
		}

		/// <summary>
		/// Возвращает список всех видимых сотрудников
		/// </summary>
		public IReadOnlyCollection<Worker> Employees { get { return _visibleWorkers; } }
		
		/// <summary>
		/// Возвращает список всех видимых проектов
		/// </summary>
		public IReadOnlyCollection<Project> Projects { get { return _visibleProjects; } }
		
		/// <summary>
		/// Возвращает список связей проектов и сотрудников. не содержит ссылок null
		/// </summary>
		public IReadOnlyCollection<ProjectEmployeeRelation> Relations { get { return _visibleRelations; } }

		/// <summary>
		/// Возвращает проекты, относящиеся к сотруднику, с учётом фильтров.
		/// </summary>
		/// <param name="w">Сотрудник, которого рассматривают</param>
		/// <returns>Список проектов</returns>
		public IReadOnlyCollection<Project> ProjectsOf(Worker w)
		{
			return _relationsByWorker[w].Convert(r => r.Project, true);
		}
		/// <summary>
		/// Возвращает сотрудников, относящихся к проекту, с учётом фильтров. 
		/// </summary>
		/// <param name="p">Проект, для которого ищутся сотрудники</param>
		/// <returns>Список сотрудников</returns>
		public IReadOnlyCollection<Worker> EmployeesOf(Project p)
		{
			return _relationsByProject[p].Convert(r => r.Employee, true);
		}
		/// <summary>
		/// Возвращает занятости сотрудника, с учётом фильтров.
		/// </summary>
		/// <param name="w">Сотрудник, для которого ищутся занятости</param>
		/// <returns>Список занятостей</returns>
		public IReadOnlyCollection<Employment> EmploymentsOf(Worker w)
		{
			return _employmentsByWorker[w];
		}
		/// <summary>
		/// Возвращает объём работ сотрудника, с учётом фильтров.
		/// </summary>
		/// <param name="w">Сотрудник, для которого ищется загрузка</param>
		/// <returns>Количество трудозатрат</returns>
		public DiagramDataItem WorkloadOf(Worker w)
		{
			// If no workload item exists for the worker, DiagramDataItem.Empty is returned instead
			// of null.
			return _employeeWorkload[w].SingleOrDefault() ?? DiagramDataItem.Empty;
		}
	}
}
