/*
 * Builds the navigation groupings of the display: five groupings, each a self-updating list of
 * NavigationItem built from the ModelView collections through filters, sorts and UpdateOn
 * triggers. Each grouping gets a Ctrl+1 to Ctrl+5 key handler and, if a matching resource exists,
 * an image brush. The nested collections add extra groups for employments that have no visible
 * employee and for workers without skills. These groups add or remove their single entry as their
 * source collections change. The cached UnassignedEmployments view and the cached diagram builder
 * source are shared by every grouping built from one Grouping instance.
 */
namespace ZentaNia.Display {
   using System;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Media;
	using System.Windows.Threading;

	using Core;
	using Core.Weak;

	using Calculation;

	using Model;
	using PPMObjects;
	using System.Collections.Specialized;

	/// <summary>
	/// This class generates groups of navigation items showng the project and  
	/// employees. It also cares about the keyboard shortcuts.
	/// </summary>
	class Grouping
		:   NotifyPropertyChanged {
		/// <summary>
		/// Null until Groups is first read, then holds the five groupings built by CreateGroups.
		/// </summary>
		ObservableCollection<GroupingType> _groupingTypes;
		AutoCollection<Project> _stdProjects;
		IReadOnlyCollection<Employment> _unassignedEmployments;

		/// <summary>
		/// Grouping constructor
		/// </summary>
		/// <param name="mv">
		/// The model view.
		/// </param>
		public Grouping(ModelView mv) {
			// Model is read from mv, so mv must not be null.
			Contract.IsNotNull(mv);
			Model = mv.Model;
			ModelView = mv;
		}

		/// <summary>
		/// Gets the list of available groupings with automatic updating processor.
		/// </summary>
		public System.Collections.Generic.IEnumerable<GroupingType> Groups {
			get {
				// The first read builds all groupings at once, and later reads return that same
				// collection.
				return _groupingTypes ?? (_groupingTypes = CreateGroups());
			}
		}

		/// <summary>
		/// Gets all projects that are of standard schedule type with automatic updating processor.
		/// </summary>
		public IReadOnlyCollection<Project> StandardProjects {
			get {
				// Cached, so every caller shares one live view that keeps only projects whose Type
				// is WorkMode.Standard.
				return _stdProjects ??
					(_stdProjects = ModelView.Projects
						.ToAutoProcessed()
						.FilteredBy(p => p.Type == WorkMode.Standard));
			}
		}

		/// <summary>
		/// Gets all employments that are not assigned to any visible employee.
		/// </summary>
		/// <remarks>
		/// If <see cref="ZentaNia.Display.ModelView.IsShowInactiveProjects"/> is false,
		/// only employments with active project are visible. Employments 
		/// are automatically updated when a project state is changed.
		/// </remarks>
		public IReadOnlyCollection<Employment> UnassignedEmployments {
			get {
				// An employment is kept when its project is shown (inactive projects are shown, or
				// the project is active) and it has no employee, or its employee is inactive while
				// inactive employees are hidden. Example: an inactive employee with
				// IsShowInactiveEmployees false makes the employment unassigned; setting the flag
				// to true removes it. The three UpdateOn calls re-run this test when either show
				// flag or a project's state changes.
				return _unassignedEmployments ??
					(_unassignedEmployments = Model.EmploymentsData.All
						.ToAutoProcessed()
						.FilteredBy(e
							=> (ModelView.IsShowInactiveProjects || e.Work.Project.IsActive())
								&& (e.Employee == null || !ModelView.IsShowInactiveEmployees && !e.Employee.IsActive()))
						.UpdateOn(ModelView.IsShowInactiveEmployeesTrigger)
						.UpdateOn(ModelView.IsShowInactiveProjectsTrigger)
						.UpdateOn(x => x.Work.Project.StateTrigger));
			}
		}

		/// <summary>
		/// Gets all incomplete unnassigned employments.
		/// </summary>
		public IReadOnlyCollection<Employment> IncompleteUnassignedEmployments {
			get {
				// Not cached: each read builds a new filtered view over the shared
				// UnassignedEmployments.
				return UnassignedEmployments
					.ToAutoProcessed()
					.FilteredBy(x => !x.IsCompleted);
			}
		}

		/// <summary>
		/// Gets the data model.
		/// </summary>
		public ProjectsDataModel Model {
			get;
			private set;
		}

		/// <summary>
		/// Gets the data model view.
		/// </summary>
		public ModelView ModelView {
			get;
			private set;
		}

		/// <summary>
		/// A group with skills.
		/// </summary>
		IReadOnlyCollection<NavigationItem> GetSkillsWorkers() {
			// Holds one SkillGroup per skill, listing the employees who have that skill; the list
			// is re-filtered on each worker's "SkillsDisplay" trigger and re-sorted on "Name". A
			// NoSkillItemGroup follows, holding zero or one group item for workers without skills
			// and for unassigned employments.
			var groups = new WeakObservableCollection<IReadOnlyCollection<NavigationItem>>() {
				Model.Classifiers.Skills.ToReadOnly()
					.Convert(skill =>
						NavigationGroupItem.SkillGroup(
							Model,
							skill,
							ModelView.Employees
								.ToAutoProcessed()
								.FilteredBy(w => w.Skills.Contains(skill))
								.UpdateOn(w => w.Triggers["SkillsDisplay"])
								.Convert(w => new EmployeeNavigationItem(w, GetDiagramBuilderSource()) as NavigationItem, false)
								.ToAutoProcessed()
								.SortedOn(NavigationItem.Compare)
								.UpdateOn(item => item.Triggers["Name"]),
							Model.Counters,
							GetDiagramBuilderSource()), false),
						new NoSkillItemGroup(ModelView.Employees, UnassignedEmployments, Model.Counters, GetDiagramBuilderSource())
			};

			// UnionAll flattens the per-skill groups and the no-skill group into one list, sorted
			// with NavigationItem.Compare.
			return groups.ToReadOnly()
				.UnionAll(x => x)
				.ToAutoProcessed()
				.SortedOn(NavigationItem.Compare)
				.UpdateOn(item => item.Triggers["Name"]);
		}

		IReadOnlyCollection<NavigationItem> GetWorkersProjects() {
			// Holds one item per employee with that employee's projects, followed by
			// ProjectsOfNobody, which adds a separator and a group of projects that have
			// unassigned employments.
			var groups = new WeakObservableCollection<IReadOnlyCollection<NavigationItem>>() {
				ModelView.Employees.Convert(w => EmployeeNavigationItem.WorkerWithProjects(w, ModelView.ProjectsOf(w), GetDiagramBuilderSource()), false),
									new ProjectsOfNobody(UnassignedEmployments)
			};

			return groups.ToReadOnly()
				.UnionAll(x => x)
				.ToAutoProcessed()
				.DelaySortedOn(NavigationItem.Compare)
				.UpdateOn(n => n.Triggers["Name"]);
		}

		IReadOnlyCollection<NavigationItem> GetProjectsEmployees() {
			// Supplies one extra entry to ProjectsCollection: an UnassignedWorkers list over the
			// relations and employees, wrapped by NavigationGroupItem.UnassignedEmployees.
			var provider = new[] {
				 new SpecialCollectionItemProvider(
						new UnassignedWorkers(ModelView.Relations, ModelView.Employees, GetDiagramBuilderSource()),
						x => NavigationGroupItem.UnassignedEmployees(Model, x, GetDiagramBuilderSource()))
			};

			var projects = ModelView.Projects;
			// Each project becomes an item with its employees plus a NobodyInProject child list
			// that holds that project's unassigned employments.
			var projectEmployeeCollection = new ProjectsCollection(
				 projects,
				 p => ProjectNavigationItem.ProjectWithWorkers(p, ModelView.EmployeesOf(p), new NobodyInProject(UnassignedEmployments, p), GetDiagramBuilderSource()),
				 provider);

			// Items are re-sorted when their Name or Priority trigger fires.
			return projectEmployeeCollection
				.ToAutoProcessed()
				.DelaySortedOn(NavigationItem.Compare)
				.UpdateOn(i1 => i1.Triggers["Name"])
				.UpdateOn(i1 => i1.Triggers["Priority"]);
		}

		/// <summary>
		/// Created once and handed to every navigation item, so all groupings share one diagram
		/// builder source.
		/// </summary>
		WeakFunction<NavigationItem.DiagramBuilderMethod> _dbSource;
		WeakFunction<NavigationItem.DiagramBuilderMethod> GetDiagramBuilderSource() {
			if (_dbSource == null) {
				NavigationItem.DiagramBuilderMethod _createDiagram = x => LocalDiagramBuilderVisitor.Create(x, ModelView);
				// The WeakFunction is tied to the employments trigger and the inactive-projects
				// trigger. Its factory ignores its argument and always returns the same delegate.
				_dbSource = new WeakFunction<NavigationItem.DiagramBuilderMethod>(
					new[]{
						 Model.EmploymentsTrigger,
						 ModelView.IsShowInactiveProjectsTrigger
					},
					this,
					x => _createDiagram);
			}
			return _dbSource;
		}

		ProtectedCollection<NavigationItem> GetProjectsWorks() {
			// Uses every project in the ModelView, with no filter on the work mode.
			return ModelView.Projects
				.Convert(p => ProjectNavigationItem.ProjectWithWorks(p, GetDiagramBuilderSource()) as NavigationItem, false)
				.ToAutoProcessed()
				.DelaySortedOn(NavigationItem.Compare)
				.UpdateOn(i1 => i1.Triggers["Name"])
				.UpdateOn(i1 => i1.Triggers["Priority"]);
		}

		IReadOnlyCollection<NavigationItem> GetProjectsMilestones() {
			// Unlike the works grouping, only projects from StandardProjects appear here.
			return StandardProjects
				.Convert(p => ProjectNavigationItem.ProjectWithMilestones(p, GetDiagramBuilderSource()), false)
				.ToAutoProcessed()
				.DelaySortedOn(NavigationItem.Compare)
				.UpdateOn(i1 => i1.Triggers["Name"])
				.UpdateOn(i1 => i1.Triggers["Priority"]);
		}


		/// <summary>
		/// groupName yields both the localized title through RStrings and the key string of the
		/// grouping.
		/// </summary>
		GroupingType CreateOneGroupingType(Model.StringResource groupName, Func<IReadOnlyCollection<NavigationItem>> itemsProvider, KeyHandlerAttribute hotKey) {
			var groupType = new GroupingType(
				RStrings.GetString(groupName),
				groupName.ToString(),
				itemsProvider) {
				KeyHandler = hotKey
			};

			// Application.Current is null outside a running WPF application; then no image lookup
			// is made.
			var app = Application.Current;
			if (app != null) {
				// If the key "Image" plus the group name is missing or is not a Brush, ImageBrush
				// stays unset.
				var image = app.TryFindResource("Image" + groupName) as Brush;

				if (image != null) {
					groupType.ImageBrush = image;
				}
			}
			return groupType;
		}

		ObservableCollection<GroupingType> CreateGroups() {
			// The list order matches the hotkeys, from Ctrl+1 for projects with employees to
			// Ctrl+5 for skills with workers.
			var result = new ObservableCollection<GroupingType>() {
				CreateOneGroupingType(StringResource.Grouping_Projects_Employees, GetProjectsEmployees, new KeyHandlerAttribute(Key.D1, ModifierKeys.Control)),
				 CreateOneGroupingType(StringResource.Grouping_Projects_Works, GetProjectsWorks, new KeyHandlerAttribute(Key.D2, ModifierKeys.Control)),
				 CreateOneGroupingType(StringResource.Grouping_Projects_Milestones,GetProjectsMilestones,new KeyHandlerAttribute(Key.D3, ModifierKeys.Control)),
				 CreateOneGroupingType(StringResource.Grouping_Workers_Projects,GetWorkersProjects,new KeyHandlerAttribute(Key.D4, ModifierKeys.Control)),
				 CreateOneGroupingType(StringResource.Grouping_Skills_Workers,GetSkillsWorkers,new KeyHandlerAttribute(Key.D5, ModifierKeys.Control)),
			};
			return result;
		}

		/// <summary>
		/// This class gathers all employees who do not have any skill and
		/// employments that assigned nobody.
		/// </summary>
		class NoSkillItemGroup
			:   ProtectedCollection<NavigationItem> {
			IReadOnlyCollection<Worker> _workerNoSkill;
			IReadOnlyCollection<Employment> _unassignedEmployments;
			IReadOnlyCollection<NavigationItem> _items;
			EventReceiver _updateMe;
			WeakFunction<NavigationItem.DiagramBuilderMethod> _builder;
			Counters _colorCounter;

			/// <summary>
			/// This is what we navigate.
			/// </summary>
			IReadOnlyCollection<NavigationItem> NavigateItems {
				get {
					// Built on first use, which happens when UpdateMe first adds the group item.
					return _items ?? (_items = CreateChildren());
				}
			}

			IReadOnlyCollection<NavigationItem> CreateChildren() {
				// Workers without skills, sorted by name, come first, followed by the
				// NobodyInNoSkill entry for unassigned employments.
				var groupList = new WeakObservableCollection<IReadOnlyCollection<NavigationItem>> {
				_workerNoSkill
					.Convert( w => new EmployeeNavigationItem(w, _builder) as NavigationItem, false)
					.ToAutoProcessed()
					.SortedOn(NavigationItem.Compare)
					.UpdateOn(item => item.Triggers["Name"]),
				new NobodyInNoSkill(_unassignedEmployments)
			};
				return groupList.ToReadOnly()
					.UnionAll(x => x);
			}

			/// <summary>
			/// NoSkillItemGroup constructor
			/// </summary>
			/// <param name="visibleWorkers">
			/// A collection of all visible worker.
			/// </param>
			/// <param name="unassignedEmployments">
			/// A collection of all unassigned projects.
			/// </param>
			/// <param name="colorCounter">
			/// The counter. 
			/// </param>
			/// <param name="db">
			/// A Diagram builder function. 
			/// </param>
			public NoSkillItemGroup(IReadOnlyCollection<Worker> visibleWorkers, IReadOnlyCollection<Employment> unassignedEmployments, Counters colorCounter, WeakFunction<NavigationItem.DiagramBuilderMethod> db) {
				Contract.IsNotNull(visibleWorkers);
				Contract.IsNotNull(unassignedEmployments);
				Contract.IsNotNull(db);
				Contract.IsNotNull(colorCounter);
				_builder = db;
				_colorCounter = colorCounter;
				_unassignedEmployments = unassignedEmployments;
				// Keeps workers whose skill list is empty and re-tests them on their
				// "SkillsDisplay" trigger.
				_workerNoSkill = visibleWorkers.ToAutoProcessed()
					.FilteredBy(w => !w.Skills.Any())
					.UpdateOn(w => w.Triggers["SkillsDisplay"]);
				// One receiver is registered on both collections, so a change in either re-runs
				// UpdateMe. Ping runs it once, so the first state is set up straight away.
				_updateMe = new EventReceiver(
					(x, y) => UpdateMe());
				_workerNoSkill.Changed.AddReceiver(_updateMe);
				unassignedEmployments.Changed.AddReceiver(_updateMe);
				_updateMe.Ping();
			}

			/// <summary>
			/// Gets a value indicating whether we should appear in a tree view.
			/// </summary>
			bool ShouldBeVisible {
				get {
					// Visible when there is at least one skill-less worker or one unassigned
					// employment.
					return _workerNoSkill.Count > 0 || _unassignedEmployments.Count > 0;
				}
			}

			void UpdateMe() {
				if (ShouldBeVisible) {
					// Collection holds at most one item: the unnamed skill group with OrderIndex
					// 2. It is added only while the collection is empty, so repeated updates do
					// not duplicate it.
					if (Collection.Count <= 0) {
						var e = NavigationGroupItem.SkillGroup(null, string.Empty, NavigateItems, _colorCounter, _builder);
						e.OrderIndex = 2;
						Collection.Add(e);
					}
				} else {
					if (Collection.Count > 0) {
						// When nothing is left to show, every item is removed.
						while (Collection.Count > 0) {
							Collection.RemoveAt(0);
						}
					}
				}
			}
		}

		// Projects where nobody is helping.
		class ProjectsOfNobody
			 :  ProtectedCollection<NavigationItem>,
				INavigationNodeVisitor {
			IReadOnlyCollection<Employment> _unassignedEmployments;
			IReadOnlyCollection<Project> _unassignedProjects;
			bool _updating;
			WeakEvent _trigger;

			DiagramDataItem CreateDiagram(NavigationItem src) {
				// Dispatches through the Visit overloads: a project item gets the sum of that
				// project's unassigned employments, a group item gets the sum of all of them, and
				// other item kinds throw NotSupportedException.
				return src.Accept(this) as DiagramDataItem;
			}

			public ProjectsOfNobody(IReadOnlyCollection<Employment> unassignedEmployments) {
				Contract.AllIsNotNull(unassignedEmployments);
				_unassignedEmployments = unassignedEmployments;
				_trigger = new WeakEvent(this);
				// Maps each unassigned employment to its project; this list decides whether the
				// nobody group exists.
				_unassignedProjects = _unassignedEmployments.Convert(e => e.Work.Project, true);
				_unassignedProjects.CollectionChanged += _unassignedProjects_CollectionChanged;
				Update();
			}

			void _unassignedProjects_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
				// While an Update is pending, further change notifications are ignored, so a burst
				// of changes leads to one delayed Update on the dispatcher. The flag is cleared at
				// the end of Update.
				if (_updating) {
					return;
				}
				_updating = true;
				Dispatcher.CurrentDispatcher.Delay(new Action(Update));
			}

			void Update() {
				// Raises _trigger on every update, so diagram functions created from it are
				// signaled.
				_trigger.Raise();
				// When no project has unassigned employments, the separator and the group are both
				// removed.
				while (_unassignedProjects.Count == 0 && Collection.Count > 0) {
					Collection.RemoveAt(0);
				}
				// Built only while the collection is empty, so an existing separator and group
				// stay as long as projects remain; the inner project list updates itself.
				if (Collection.Count == 0 && _unassignedProjects.Count > 0) {
					var diagramBuilder = _trigger.CreateFunction(this, x => new NavigationItem.DiagramBuilderMethod(x.CreateDiagram));
					var separator = new SeparatorNavigationItem();
					var nobodyProjects = NavigationGroupItem.NobodyProjects(
						null,
						_unassignedProjects
						.Convert(up => new ProjectNavigationItem(up, diagramBuilder) as NavigationItem, false)
						.ToAutoProcessed()
						.SortedOn(NavigationItem.Compare),
						diagramBuilder);
					nobodyProjects.OrderIndex = 2;
					Collection.Add(separator);
					Collection.Add(nobodyProjects);
				}
				_updating = false;
			}

			public object Visit(EmployeeNavigationItem employeeNavigationItem) {
				throw new NotSupportedException();
			}
			public object Visit(ProjectNavigationItem projectNavigationItem) {
				// Sums only the unassigned employments whose project is the visited item's
				// project.
				return
					new AggregateItem<Employment>(WorkAmountExtensions.Sum) {
						Target = _unassignedEmployments.ToAutoProcessed()
							.FilteredBy(e => e.Work.Project == projectNavigationItem.Project)
					};
			}
			public object Visit(GroupingType groupingType) {
				throw new NotSupportedException();
			}
			public object Visit(NavigationGroupItem g) {
				// Sums every unassigned employment for the group as a whole.
				return new AggregateItem<Employment>(WorkAmountExtensions.Sum) {
					Target = _unassignedEmployments
				};
			}
			public object Visit(SeparatorNavigationItem separatorNavigationItem) {
				throw new NotSupportedException();
			}
			public object Visit(WorkPartNavigationItem workPartNavigationItem) {
				throw new NotSupportedException();
			}

			/// <summary>
			/// Visits the Milestone NavigationItem
			/// </summary>
			/// <param name="milestoneNavigationItem">
			/// The Milestone NavigationItem item container.
			/// </param>
			/// <returns>
			/// An object.
			/// </returns>
			public object Visit(MilestoneNavigationItem milestoneNavigationItem) {
				throw new NotSupportedException();
			}
		}

		// items from the project that nobody is helping.
		class NobodyInProject
			 :  ProtectedCollection<NavigationItem> {
			NavigationItem.DiagramBuilderMethod _builderMethod;
			IReadOnlyCollection<Employment> _nobodyEmployments;
			bool _isUpdating;


			public NobodyInProject(IReadOnlyCollection<Employment> unassignedEmployments, Project prj) {
				Contract.AllIsNotNull(unassignedEmployments, prj);
				// Keeps only the unassigned employments of prj.
				_nobodyEmployments = unassignedEmployments
					.ToAutoProcessed()
					.FilteredBy(e => e.Work.Project == prj);
				// The builder ignores its argument and calls GetData on the aggregate before
				// returning it.
				_builderMethod =
					x => {
						var item = new AggregateItem<Employment>(WorkAmountExtensions.Sum) {
							Target = _nobodyEmployments
						};
						item.GetData();
						return item;
					};
				_nobodyEmployments.CollectionChanged += new NotifyCollectionChangedEventHandler(_nobodyEmployments_CollectionChanged);
				Update();

			}

			void Update() {
				// The flag is cleared at the start, so a change raised during this Update
				// schedules another one.
				_isUpdating = false;
				while (_nobodyEmployments.Count == 0 && Collection.Count > 0) {
					Collection.RemoveAt(0);
				}
				if (Collection.Count == 0 && _nobodyEmployments.Count > 0) {
					// The group item's diagram function is tied to the Changed event of the
					// filtered employments.
					var e = NavigationGroupItem.NobodyInProject(
						null,
						_nobodyEmployments.Changed.CreateFunction(this, x => _builderMethod));
					Collection.Add(e);
				}
			}

			void _nobodyEmployments_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
				// Coalesces change notifications into one Update delayed on the current
				// dispatcher.
				if (!_isUpdating) {
					_isUpdating = true;
					Dispatcher.CurrentDispatcher.Delay(new Action(Update));
				}
			}
		}

		/// <summary>
		/// This class gathers employments with nobody and no skill only.
		/// </summary>
		class NobodyInNoSkill
			:   ProtectedCollection<NavigationItem> {
			/// <summary>
			/// Unlike NobodyInProject, this covers all unassigned employments and updates as soon
			/// as its receiver is called, not through a dispatcher delay.
			/// </summary>
			EventReceiver _updater;
			IReadOnlyCollection<Employment> _unassignedEmployments;
			WeakEvent _trigger;

			/// <summary>
			/// NobodyInNoSkill constructor.
			/// </summary>
			/// <param name="unassignedEmployments">The collection with employments with nobody.</param>
			public NobodyInNoSkill(IReadOnlyCollection<Employment> unassignedEmployments) {
				Contract.IsNotNull(unassignedEmployments);
				_unassignedEmployments = unassignedEmployments;
				_updater = new EventReceiver(Update);
				_trigger = new WeakEvent(this);
				unassignedEmployments.Changed.AddReceiver(_updater);
				// The initial Ping adds the entry at once if unassigned employments already exist.
				_updater.Ping();
			}

			DiagramDataItem CreateDiagram(NavigationItem src) {
				// src is ignored: every diagram is the sum over all unassigned employments.
				return new AggregateItem<Employment>(WorkAmountExtensions.Sum) {
					Target = _unassignedEmployments
				};
			}

			void Update() {
				// Signals the diagram functions created from _trigger before the list is adjusted.
				_trigger.Raise();
				while (Collection.Count > 0 && _unassignedEmployments.Count == 0) {
					Collection.RemoveAt(0);
				}
				// At most one entry is ever present; it is added only when the collection is empty
				// and employments exist.
				if (Collection.Count == 0 && _unassignedEmployments.Count > 0) {
					Collection.Add(
						NavigationGroupItem.NobodyInProject(
						null,
						_trigger.CreateFunction(this, x => new NavigationItem.DiagramBuilderMethod(x.CreateDiagram))));
				}
			}
		}
	}
}
