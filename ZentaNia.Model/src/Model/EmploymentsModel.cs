using System.Collections.Specialized;
using System.Windows;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using System;
using System.Linq;
using ZentaNia.Calculation;

namespace ZentaNia.Model
{
	/// <summary>
	/// Хранит данные о распределении ресурсов по проектам.
	/// </summary>
	/// <remarks>Очистку памяти класса должен выполнить тот, кто его создал, IDisposable не реализуется. Класс самостоятельно освобождает данные в случае удаления проекта. </remarks>
	public class EmploymentsModel:NotifyPropertyChanged
	{
		private EventReceiver _projectWorksDeleter;
		private ProjectsDataModel  _dataModel;
		private IReadOnlyCollection<ProjectEmploymentsModel> _projects;
		private IReadOnlyCollection<Employment> _allEmployments;
		private SimpleCollectionHost<WorkPart> _worksHost;

		private WeakObservableCollection<WorkPart> _works = new WeakObservableCollection<WorkPart>();
		private DateTime _rpDate = DateTime.Today;
		private WeakEvent _reportDateChanged;
		
		public ProjectsDataModel Model { get { return _dataModel; } }
		private AutoIndex<Worker, Employment> _workerEmployments;

		public EmploymentsModel(ProjectsDataModel Model)
		{
			Contract.IsNotNull(Model);
			_dataModel = Model;
			_worksHost = new SimpleCollectionHost<WorkPart>(_works);
			_works.CollectionChanged += (_works_CollectionChanged);
			// Only projects whose IsExisting is true are tracked, and the list is refreshed when
			// that flag changes; a project that drops out has its data cleared and disposed.
			_projects = Model.Projects.ToAutoProcessed().FilteredBy(p => p.IsExisting).UpdateOn(p => p.Triggers["IsExisting"])
				.Convert(x => new ProjectEmploymentsModel(x, _worksHost), false);
			_projectWorksDeleter = new EventReceiver<ObjectEventArgs>((x, y) => OnDeleteProjectData(y.Arg as ProjectEmploymentsModel));
			_projects.Removed.AddReceiver(_projectWorksDeleter);
		}

		void _works_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Work parts removed from the shared collection are disposed here, so a removed part
			// must not be used again.
			if (e.Action == NotifyCollectionChangedAction.Remove)
			{
				foreach(WorkPart wp in e.OldItems)
				{
					wp.Dispose();
				}
			}
		}

		void OnDeleteProjectData(ProjectEmploymentsModel projectEmploymentsModel)
		{
			// Clear runs before Dispose so that the project's work parts leave the shared
			// collection and get disposed through the handler above.
			projectEmploymentsModel.Clear();
			projectEmploymentsModel.Dispose();
		}

		public IReadOnlyCollection<Employment> All { get { return _allEmployments ?? (_allEmployments = _worksHost.CollectionView.UnionAll(x => x.Target)); } }

		public IReadOnlyCollection<WorkPart> AllWorks
		{
			get { return _worksHost.CollectionView;}
		}

		public DateTime ReportDate
		{
			get { return _rpDate; }
			set
			{
				// The time of day is dropped, so 14:30 on some day is stored as midnight of that
				// day.
				_rpDate = value.Date;
				Modified("ReportDate");
				ReportDateChanged.Raise();
			}
		}

		public WeakEvent ReportDateChanged
		{
			get { return _reportDateChanged ?? (_reportDateChanged = new WeakEvent(this)); }
		}

		public IReadOnlyCollection<ProjectEmploymentsModel> AllProjects { get { return _projects; } }
		/// <summary>
		/// Возвращает отчет о проекте, если такой проект присутствует в отчете, в противном случае null
		/// </summary>
		/// <param name="proj"></param>
		/// <returns></returns>
		public ProjectEmploymentsModel GetProjectData(Project proj)
		{
			// SingleOrDefault throws if two tracked entries refer to the same project.
			return _projects.SingleOrDefault(x => Equals(x.Project, proj));
		}


		/// <summary>
		/// Перечислить все элементы, в которых работник является основным исполнителем
		/// </summary>
		/// <param name="x"></param>
		/// <returns></returns>
		public IReadOnlyCollection<Employment> EmploymentsOf(Worker x)
		{
			// The index is built on first call and then reused, and employments with no employee
			// are left out of it.
			if (_workerEmployments == null)
				// Индекс не может быть создан до тех пор, пока для каждого Employment не будет определены исполнители.
				// Единственным способом это сделать является выполнение алгоритма Import.WorkersImporter.ImportWorkers
				_workerEmployments =
                    All.ToAutoProcessed().FilteredBy(e => e.Employee != null).ToIndex(Model.Workers, e => e.Employee);
			return _workerEmployments[x];
		}

		/// <summary>
		/// Список проектов, в которых задействован работник
		/// </summary>
		/// <param name="x">Работник</param>
		/// <returns>Список проектов, в которых задействован работник</returns>
		public IReadOnlyCollection<Project> ProjectsOf(Worker x)
		{
            // Passing true to Convert is expected to fold a worker's several employments in one
            // project into one entry.
            return EmploymentsOf(x).Convert(e => e.Work.Project, true);
		}
    }
}
