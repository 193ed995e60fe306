/*
 * Holds the display state of the projects view: the chosen grouping, the current navigation item
 * and its sibling level, diagram date, scale and type, edit mode, an undo manager and a computed
 * problems list, each reported through Modified. The constructor attaches receivers to the model,
 * the model view and the options, and most of their handlers defer work through the dispatcher.
 * Settings are read from an XML file in the root folder at construction and written back by
 * SaveDisplayState. Setting CurrentItem switches CurrentGroup to that item's grouping. Switching
 * CurrentGroup tries to reselect an equivalent item and then rebuilds CurrentLevel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Linq = System.Linq.Enumerable;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

using ZentaNia.Core;
using Weak = ZentaNia.Core.Weak;
using System.Xml;

using System.IO;
using Microsoft.Win32;

using ZentaNia.Model;
using ZentaNia.Elements;

namespace ZentaNia.Display
{
	/// <summary>
	/// The names passed to Modified are the same strings used as keys into Triggers in this class,
	/// for example "Problems" and "NotInChangingState".
	/// </summary>
	public class ObjectsDisplayData : NotifyPropertyChanged
	{
		#region DisplaySettings files' tags
		/// <summary>
		/// Both RestoreDisplayState and SaveDisplayState use these names, so renaming one makes a
		/// previously saved file lose that setting.
		/// </summary>
		class DSA
		{ // contains attributes' names only for preventing misprints
			public const string IsShowInactiveProjectsAttribute = "isshowinactiveprojects";
			public const string IsShowInactiveEmployeesAttribute = "isshowinactiveemployees";
			public const string GroupTypeAttribute = "groupingType";
			public const string IDAttribute = "ID";
			public const string ExpandedAttribute = "expanded";
			public const string CheckedAttribute = "checked";

			public const string SelectedNodeAttribute = "selected";

			public const string ZoomLevelAttribute = "zoom";
			public const string DiagramModeAttribute = "diagram";
			public const string LeftDateAttribute = "leftDate";
			public const string ScaleIndexAttribute = "scaleIndex";
			public const string DiagramTypeAttribute = "diagramType";
			public const string IsEditAttribute = "isEdit";
			public const string WorkloadDaysAttribute = "WorkloadDays";
		}

		/// <summary>
		/// The file sits directly in rootFolder and is read only if it already exists.
		/// </summary>
		const string DISPLAY_SETTINGS_FILE_NAME = "DisplaySettings.xml";
		const string DISPLAY_SETTINGS_ELEMENT_NAME = "display_settings";
		const string NODE_SETTINGS_ELEMENT_NAME = "node";
		#endregion

		#region Event receivers (Weak)
		/// <summary>
		/// These receivers are kept as fields because the same instances are later removed from
		/// collections, as CurrentLevel does, and removal needs the instance that was added.
		/// </summary>
		Weak.EventReceiver _NotifyModelChanged;
		Weak.EventReceiver _CurrentLevelUpdater;
		Weak.EventReceiver _CurrentLevelNotifier;
		Weak.EventReceiver _problemsRebuiler;
		Weak.EventReceiver _undoActionComplete;
		#endregion

		System.Windows.Threading.Dispatcher _dispatcher;

		#region Constructor
		/// <summary>
		/// Model and ModelView are assigned before any receiver is advised, since the receivers
		/// subscribe to their triggers. The display state is restored last so its changes reach the
		/// handlers that are already wired.
		/// </summary>
		public ObjectsDisplayData(System.Windows.Threading.Dispatcher dispatcher, ProjectsDataModel src, string rootDir)
		{ // constructors
			Contract.IsNotNull(dispatcher);
			Contract.IsNotNull(src);
			Contract.IsNotEmpty(rootDir);

			// Throws DirectoryNotFoundException when rootDir does not exist, before any state is
			// set.
			if ( !Directory.Exists(rootDir) )
				throw new DirectoryNotFoundException();

			this._dispatcher = dispatcher;
			this.rootFolder = rootDir;

			Model = src;
			ModelView = new ModelView(Model);
			ModelView.PropertyChanged += modelView_PropertyChanged;

			#region Creates Event receivers
			_NotifyModelChanged = new Weak.EventReceiver(new Action(DelayNotifyModelChanged));
			_CurrentLevelUpdater = new Weak.EventReceiver((sender, args) => Delay(() => UpdateCurrentLevelItems()));
			_CurrentLevelNotifier = new Weak.EventReceiver((x, y) => Delay(() => Modified("CurrentLevel")));

			(_problemsRebuiler = new Weak.EventReceiver((x, y) => RebuildProblemsList())).Ping();

			// After a model commit, any open undo action is completed once the already queued
			// dispatcher work has run.
			_undoActionComplete = new Weak.EventReceiver(() => Delay(() => { if (UndoManager.CurrentAction != null) UndoManager.Complete(); }));
			#endregion

			#region Advise events receivers
			ModelView.Triggers.anyChange.AddReceiver(_NotifyModelChanged);

			_problemsRebuiler.AdviseTo(ModelView.Projects.Changed, ModelView.Employees.Changed);
			Model.Options.CalculationModeChanged.AddReceiver(_CurrentLevelUpdater);
			Model.Options.WorkingDayTasksChanged.AddReceiver(_CurrentLevelUpdater);
			Model.Options.WorkingDayHoursChanged.AddReceiver(_CurrentLevelUpdater);
			Model.Options.MinCompletePercentChanged.AddReceiver(_CurrentLevelUpdater);

			Model.EmploymentsTrigger.AddReceiver(_CurrentLevelNotifier);
			Model.EmploymentsTrigger.AddReceiver(_problemsRebuiler);

			Triggers["Today"].AddReceiver(_problemsRebuiler);
			Model.EmploymentsData.Triggers["ReportDate"].AddReceiver(_problemsRebuiler);
			Model.OptionsChangedTrigger.AddReceiver(_problemsRebuiler);
			Model.Commmited.AddReceiver(_undoActionComplete);


			#endregion
			using ( Navigator.NoHistoryScope(false) )
				RestoreDisplayState();
		}

		void Delay(Action action)
		{
			this._dispatcher.Delay(action);
		}
		#endregion

		#region Display state save and restore
		string GetDSFilePath()
		{
			return Path.Combine(rootFolder, DISPLAY_SETTINGS_FILE_NAME);
		}

		/// <summary>
		/// Returns silently when no settings file exists, which leaves the defaults from the field
		/// initializers and from InitializeGrouping in place.
		/// </summary>
		void RestoreDisplayState()
		{
			if ( !new FileInfo(GetDSFilePath()).Exists )
				return;

			XDocument doc = XDocument.Load(GetDSFilePath());
			XElement dse = doc.Root;

			// This fallback attribute has the value "False", so bool.Parse of a missing boolean
			// attribute yields false.
			var passAttrib = new XAttribute("stub", bool.FalseString);

			// Reading GroupingTypes runs InitializeGrouping on first use, which selects the first
			// group. A saved ID that matches no group keeps that default.
			GroupingType gtype = GroupingTypes.Where(gt => gt.PersistID == dse.Attribute(DSA.GroupTypeAttribute).Value).FirstOrDefault();

			if ( gtype != null )
				CurrentGroup = gtype;

			IsShowInactiveEmployees = bool.Parse((dse.Attribute(DSA.IsShowInactiveEmployeesAttribute) ?? passAttrib).Value);
			IsShowInactiveProjects = bool.Parse((dse.Attribute(DSA.IsShowInactiveProjectsAttribute) ?? passAttrib).Value);

			XAttribute hlAttrib = dse.Attribute(DSA.SelectedNodeAttribute);
			NavigationItem item = null;
			if ( hlAttrib != null )
			{
				// The saved value is CurrentItem.PersistPath, split on '/' into segments that are
				// matched one level at a time, starting from the grouping types.
				item = NavigationItem.PersistRecurseFind( GroupingTypes.Cast<NavigationItem>(), hlAttrib.Value.Split('/'));
				if ( item != null )
					item.IsSelected = true;
			}

			// Only node elements directly under the root are joined, and only against top-level
			// children by PersistID. Saved elements whose ID matches no child are ignored.
			if ( CurrentGroup != null && CurrentGroup.HasChildren )
			{
				// Установка флажков и "развёрнутости" у элементов навигации
				var matching = from xe in dse.Elements(NODE_SETTINGS_ELEMENT_NAME)
							   join nn in CurrentGroup.Children on xe.Attribute(DSA.IDAttribute).Value equals nn.PersistID
							   select new { Node = nn, Settings = xe };

				foreach ( var m in matching )
				{
					m.Node.IsChecked = bool.Parse(m.Settings.Attribute(DSA.CheckedAttribute).Value);
					m.Node.IsExpanded = bool.Parse(m.Settings.Attribute(DSA.ExpandedAttribute).Value);
				}
			}
			{

				string r = GetAttributeValue(dse, DSA.LeftDateAttribute);
				if (r != null)
				{
					try
					{
						// Dates are saved in XmlConvert local form. If that fails,
						// DateTime.TryParse is tried, and if both fail CentralDate stays
						// unchanged.
						CentralDate = XmlConvert.ToDateTime(r, XmlDateTimeSerializationMode.Local);
					}
					catch (FormatException)
					{
						DateTime dt;
						if (DateTime.TryParse(r, out dt))
							CentralDate = dt;
					}
				}

				r = GetAttributeValue(dse, DSA.ScaleIndexAttribute);
				if (r != null)
				{
					// int.Parse throws FormatException on a malformed value, and that exception is
					// not caught here.
					ScaleIndex = int.Parse(r);
				}

				r = GetAttributeValue(dse, DSA.DiagramTypeAttribute);
				// The enum is parsed by name, matching the DiagramType.ToString() written by
				// SaveDisplayState.
				if (r != null)
					DiagramType = (DiagramTypes)Enum.Parse(DiagramType.GetType(), r);


				IsEdit = bool.Parse((dse.Attribute(DSA.IsEditAttribute) ?? passAttrib).Value);

				r = GetAttributeValue(dse, DSA.WorkloadDaysAttribute);
				if (r != null)
					WorkloadDays = int.Parse(r);
			}
		}

		/// <summary>
		/// Builds a new document and overwrites the file. The selected path is written only when an
		/// item is current, and the group ID and node tree only when a group is set.
		/// </summary>
		public void SaveDisplayState()
		{
			XElement dse = new XElement(DISPLAY_SETTINGS_ELEMENT_NAME);

			dse.SetAttributeValue(DSA.IsShowInactiveEmployeesAttribute, IsShowInactiveEmployees.ToString());
			dse.SetAttributeValue(DSA.IsShowInactiveProjectsAttribute, IsShowInactiveProjects.ToString());

			if ( CurrentItem != null )
				dse.SetAttributeValue(DSA.SelectedNodeAttribute, CurrentItem.PersistPath);

			if ( CurrentGroup != null )
			{
				dse.SetAttributeValue(DSA.GroupTypeAttribute, CurrentGroup.PersistID);

				if(CurrentGroup.HasChildren)
				{
					foreach(NavigationItem node in CurrentGroup.Children)
						dse.Add(CreateNodeSettings(node));
				}
			}

			#region Save end store display data
			dse.SetAttributeValue(DSA.LeftDateAttribute, XmlConvert.ToString(CentralDate, XmlDateTimeSerializationMode.Local));
			dse.SetAttributeValue(DSA.ScaleIndexAttribute, ScaleIndex.ToString());
			dse.SetAttributeValue(DSA.DiagramTypeAttribute, DiagramType.ToString());
			dse.SetAttributeValue(DSA.IsEditAttribute, IsEdit.ToString());
			dse.SetAttributeValue(DSA.WorkloadDaysAttribute, WorkloadDays.ToString());
			#endregion

			XDocument doc = new XDocument(dse);
			doc.Save(GetDSFilePath());
		}

		/// <summary>
		/// Recurses into children, so each node element holds the elements of its child nodes.
		/// </summary>
		private XElement CreateNodeSettings(NavigationItem node)
		{
			XElement result = new XElement(NODE_SETTINGS_ELEMENT_NAME,
							new XAttribute(DSA.IDAttribute, node.PersistID),
							new XAttribute(DSA.ExpandedAttribute, node.IsExpanded.ToString()),
							new XAttribute(DSA.CheckedAttribute, node.IsChecked.ToString()));

			if ( node.HasChildren )
			{
				foreach ( NavigationItem iter in node.Children )
					result.Add(CreateNodeSettings(iter));
			}

			return result;
		}

		/// <summary>
		/// Returns null only when the attribute is absent, so an empty attribute value is still
		/// returned and parsed.
		/// </summary>
		string GetAttributeValue(XElement element, string attributeName)
		{
			XAttribute attrib = element.Attribute(attributeName);

			if ( attrib != null )
				return attrib.Value;

			return null;
		}

		/// <summary>
		/// The setter raises "LeftDate", matching the persisted attribute name, and notifies even
		/// when the value is unchanged.
		/// </summary>
		public DateTime CentralDate
		{
			get { return _leftDate; }
			set
			{

				_leftDate = value;
				Modified("LeftDate");
			}
		}


		/// <summary>
		/// Unlike CentralDate and DiagramType, this setter notifies only on a real change.
		/// </summary>
		public int ScaleIndex
		{
			get { return _scaleIndex; }
			set
			{
				if ( _scaleIndex == value )
					return;

				_scaleIndex = value;
				Modified("ScaleIndex");
			}
		}


		/// <summary>
		/// These are the defaults when the file lacks the attributes: the diagram starts two weeks
		/// before today, and the scale index is 2.
		/// </summary>
		DateTime _leftDate = DateTime.Today.AddDays(-14);
		int _scaleIndex = 2;
		DiagramTypes _diagramType;
		public DiagramTypes DiagramType
		{
			get { return _diagramType; }
			set
			{
				_diagramType = value;
				Modified("DiagramType");
			}
		}
		#endregion

		#region Navigational properties
		Navigation _nav;

		/// <summary>
		/// Created on first access. The constructor reaches it through NoHistoryScope before
		/// RestoreDisplayState runs.
		/// </summary>
		public Navigation Navigator
		{
			get { return _nav ?? (_nav = new Navigation(this)); }
		}

		public string rootFolder{ get; private set;}
		public ProjectsDataModel Model{ get; private set;}
		public ModelView ModelView { get; private set;}

		bool _IsModelChanged = false;
		/// <summary>
		/// Coalesces change bursts. For example, five anyChange events before the dispatcher runs
		/// schedule one "ModelView" notification. The flag is reset inside the delayed action, so a
		/// later change schedules again.
		/// </summary>
		void DelayNotifyModelChanged()
		{
			if ( _IsModelChanged )
				return;

			_IsModelChanged = true;

			Delay(() =>
					{
						Modified("ModelView");
						_IsModelChanged = false;
					});
		}
		#endregion

		#region Current level items properties
		private Core.IReadOnlyCollection<NavigationItem> _currentLevelItems;
		/// <summary>
		/// The setter moves _CurrentLevelNotifier from the old collection to the new one, so only
		/// the current level's Changed event is observed.
		/// </summary>
		public Core.IReadOnlyCollection<NavigationItem> CurrentLevel
		{
			get { return _currentLevelItems; }
			private set
			{
				if ( _currentLevelItems != null)
					_currentLevelItems.Changed.RemoveReceiver(_CurrentLevelNotifier);

				_currentLevelItems = value;

				if ( _currentLevelItems != null)
					_currentLevelItems.Changed.AddReceiver(_CurrentLevelNotifier);

				Modified("CurrentLevel");
			}
		}
		#endregion

		#region Дни рабочей загрузки
		int _wldays = 7;

		public int WorkloadDays
		{
			get { return _wldays; }
			set { _wldays = value; Modified("WorkloadDays"); }
		}
		#endregion

		#region Навигация
		#region Группировки и проекции отчёта
		Grouping _grouping;

		Grouping GroupingObject
		{
			get
			{
				if ( _grouping == null )
					InitializeGrouping();

				return _grouping;
			}
		}

		public IEnumerable<GroupingType> GroupingTypes
		{
			get { return GroupingObject.Groups; }
		}

		/// <summary>
		/// _grouping is assigned before CurrentGroup is set. The CurrentGroup setter may read
		/// GroupingTypes again, and this order keeps that read from re-entering initialization.
		/// </summary>
		void InitializeGrouping()
		{
			_grouping = new Grouping(ModelView);
			CurrentGroup = _grouping.Groups.First();
			if ( CurrentGroup.Children != null && CurrentGroup.Children.Any() )
				CurrentGroup.Children.First().IsSelected = true;
		}

		/// <summary>
		/// Forwards only the two show-inactive names, so bindings to this object's wrapper
		/// properties update when ModelView changes them.
		/// </summary>
		void modelView_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch ( e.PropertyName )
			{
			case "IsShowInactiveEmployees":
			case "IsShowInactiveProjects":
				Modified(e.PropertyName);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// Has no backing field; the value lives in ModelView, which raises the change that
		/// modelView_PropertyChanged forwards.
		/// </summary>
		public bool IsShowInactiveEmployees
		{
			get { return ModelView.IsShowInactiveEmployees; }
			set { ModelView.IsShowInactiveEmployees = value; }
		}

		public bool IsShowInactiveProjects
		{
			get { return ModelView.IsShowInactiveProjects; }
			set { ModelView.IsShowInactiveProjects = value; }
		}
		#endregion


		#region Selected Grouping type
		GroupingType _cgt;

		public GroupingType CurrentGroup
		{
			get { return _cgt; }
			// The equality check stops the cycle with the CurrentItem setter, which assigns
			// CurrentGroup. RestoreContext runs before _cgt changes, while CurrentItem is still
			// the item from the old grouping.
			set
			{
				if ( value == _cgt )
					return;

				using ( ChangingScope() )
				{
					RestoreContext(value, CurrentItem);
					_cgt = value;

					Modified("CurrentGroup");
					UpdateCurrentLevelItems();
				}
			}
		}

		/// <summary>
		/// The constructor clears NotInChangingState and Dispose sets it again, so a using block
		/// marks the span of a grouping switch.
		/// </summary>
		class ChangeScope : IDisposable
		{
			ObjectsDisplayData _odd;

			public ChangeScope(ObjectsDisplayData odd)
			{
				Contract.IsNotNull(odd);
				_odd = odd;
				_odd.NotInChangingState = false;
			}

			public void Dispose()
			{
				_odd.NotInChangingState = true;
			}
		}

		IDisposable ChangingScope()
		{
			return new ChangeScope(this);
		}

		/// <summary>
		/// Starts false, so NotInChangingState reads false until the first ChangeScope is disposed.
		/// </summary>
		bool _NotInChangingState;
		public bool NotInChangingState
		{
			get { return _NotInChangingState; }
			set
			{
				if ( _NotInChangingState != value )
				{
					_NotInChangingState = value;
					Modified("NotInChangingState");
				}
			}
		}

		public Weak.IWeakEvent NotInChangingStateTrigger
		{
			get { return Triggers["NotInChangingState"]; }
		}

		/// <summary>
		/// Does nothing while undoing. Otherwise it searches the new group's first two levels for
		/// an item whose PersistID equals the previous item's, climbing the previous item's parents
		/// until a match is found or Level reaches 0. For example, if a level-2 item has no
		/// equivalent but its parent does, the parent is selected and expanded.
		/// </summary>
		void RestoreContext(GroupingType cg, NavigationItem prevItem)
		{
			if ( cg == null || prevItem == null || UndoManager.IsUndoing )
				return;

			var all = cg.Children.Concat(cg.Children.Where(n=>n.HasChildren).SelectMany(n=>n.Children));
			// If the new group has no items, the previous item is deselected and nothing is
			// selected in its place.
			if ( !all.Any() )
			{
				prevItem.IsSelected = false;
				prevItem = null;
				return;
			}

			NavigationItem result = null;
			while ( result == null && prevItem.Level > 0 )
			{
				result = all.FirstOrDefault(n => n.PersistID == prevItem.PersistID);

				if ( result == null )
					prevItem = prevItem.Parent; // поднимаемся по иерархии в поисках эквивалента текущего навигационного элемента
			}
			if ( result != null )
			{
				result.IsSelected = true;
				if ( result.HasChildren )
					result.IsExpanded = true;
			}
		}
		#endregion

		#region Current item activity
		NavigationItem _currentItem;

		public NavigationItem CurrentItem
		{
			get { return _currentItem; }
			set
			{
				// When the item is set to null, CurrentGroup is left as it was. The level updater
				// is pinged only when the old and new items are not on the same level.
				NavigationItem past = _currentItem;
				_currentItem = value;

				if ( _currentItem != null )
					CurrentGroup = GroupingType.GetGroupingTypeOf(_currentItem);

				Modified("CurrentItem");

				if ( !NavigationItem.IsOnSameLevel(past, _currentItem) )
					_CurrentLevelUpdater.Ping();
			}
		}
		#endregion

		#region Clock & currect date properties
		/// <summary>
		/// Noon of the current day. Setting Today fires Triggers["Today"], which the constructor
		/// routes to RebuildProblemsList.
		/// </summary>
		DateTime _today = DateTime.Today.AddHours(12);
		public DateTime Today
		{
			get { return _today; }
			set
			{
				_today = value;
				Modified("Today");
			}
		}
		#endregion
		#endregion

		#region Поиск на диаграмме
		bool _IsSearching;
		public bool IsSearching
		{
			get { return _IsSearching; }
			set { _IsSearching = value; Modified("IsSearching"); }
		}

		NavigationItem _CurrentSearchingItem;
		public NavigationItem CurrentSearchingItem
		{
			get { return _CurrentSearchingItem; }
			set { _CurrentSearchingItem = value; Modified("CurrentSearchingItem"); }
		}
		#endregion

		/// <summary>
		/// sender must be a NavigationItem on the current item's level; otherwise the list is not
		/// rebuilt.
		/// </summary>
		void TVItem_IsCheckedChanged(object sender, EventArgs e)
		{
			if ( NavigationItem.IsOnSameLevel(CurrentItem, sender as NavigationItem) )
				UpdateCurrentLevelItems();
		}

		/// <summary>
		/// Detaches from the old list before CurrentLevel is reassigned, so the old list stops
		/// pinging the updater. The new list holds the checked siblings of the current item and is
		/// null for a top-level item, whose Parent is null.
		/// </summary>
		void UpdateCurrentLevelItems()
		{
			#region Удаляем текущего получателя сообщений об изменении списка текущего уровня
			if ( CurrentLevel != null )
			{
				CurrentLevel.Added.RemoveReceiver(_CurrentLevelUpdater);
				CurrentLevel.Removed.RemoveReceiver(_CurrentLevelUpdater);
				CurrentLevel.Reset.RemoveReceiver(_CurrentLevelUpdater);
			}
			#endregion

			#region Обновляем список
			if ( CurrentItem == null || CurrentItem.Parent == null )
				CurrentLevel = null;
			else
				CurrentLevel = CurrentItem.Parent.Children.ToAutoProcessed().FilteredBy(x => x.IsChecked).UpdateOn(x => x.Triggers["IsChecked"]);
			#endregion

			#region Заново подключаем получателя изменений
			if ( CurrentLevel != null )
			{
				CurrentLevel.Added.AddReceiver(_CurrentLevelUpdater);
				CurrentLevel.Removed.AddReceiver(_CurrentLevelUpdater);
				CurrentLevel.Reset.AddReceiver(_CurrentLevelUpdater);
			}
			#endregion
		}

		/// <summary>
		/// Returns true at once when the current item already shows this data in the requested
		/// grouping. Otherwise it searches the top level and then the second level of the group and
		/// selects the first match. When nothing matches it returns false, and by then CurrentItem
		/// has already been cleared.
		/// </summary>
		public bool FocusTo(object data, string groupingTypeID)
		{
			if ( CurrentItem != null &&
				Equality.IsEquals(CurrentItem.Data, data) &&
				CurrentGroup.PersistID == groupingTypeID )
			{
				return true;
			}

			// With CurrentItem cleared, RestoreContext in the CurrentGroup setter gets no previous
			// item and selects nothing of its own.
			CurrentItem = null;

			// Задаём тип группировки
			if ( !string.IsNullOrEmpty(groupingTypeID) )
				CurrentGroup = GroupingTypes.First(g => g.PersistID == groupingTypeID);

			// Поиск первого элемента, являющегося искомым, в верхнем уровне
			var item = CurrentGroup.Children.FirstOrDefault(x => Equality.IsEquals(x.Data, data));
			if (item == null) // Поиск искомого во вторых уровнях
				item = CurrentGroup.Children.Where(x => x.HasChildren).SelectMany(x => x.Children).FirstOrDefault(x => Equality.IsEquals(x.Data, data));

			// Если удалось найти - осуществляем навигацию, иначе остаёмся на месте
			if ( item != null )
			{
				item.IsSelected = true;
				return true;
			}

			return false;
		}

		#region Protocol manipulation
		Protocol _lastProtocol;

		public Protocol LastProtocol
		{
			get { return _lastProtocol; }
			set
			{
				_lastProtocol = value;
				Modified("LastProtocol");
			}
		}
		#endregion

		#region Edit region
		bool _isEdit = false;

		public bool IsEdit
		{
			get { return _isEdit; }
			set { _isEdit = value; Modified("IsEdit"); }
		}


		UndoManager _undoMan;
		public UndoManager UndoManager
		{
			get { return _undoMan ?? (_undoMan = new UndoManager()); }
		}
		#endregion

		#region Problems
		bool waitingCalculation;

		/// <summary>
		/// Coalesces requests like DelayNotifyModelChanged. The delayed calculation reads the
		/// filters, Today and options when it runs, not when it was requested.
		/// </summary>
		void RebuildProblemsList()
		{
			if ( waitingCalculation )
				return;

			waitingCalculation = true;
			Delay(() =>
					{
						// ToList creates a new list each time, so the reference check in the
						// Problems setter passes and every rebuild raises "Problems".
						Problems = ProblemsUtility.EnumerateProblems(Model.EmploymentsData, ProblemsUtility.AllFactories, this.IsShowInactiveProjects, IsShowInactiveEmployees, Today, Model.Options.ProblemDiagnosticOptions).ToList();
						waitingCalculation = false;
					});
		}

		IEnumerable<Problem> _Problems;
		public IEnumerable<Problem> Problems
		{
			get { return _Problems; }
			private set
			{
				if ( _Problems != value )
				{
					_Problems = value;
					Modified("Problems");
				}
			}
		}

		public Weak.IWeakEvent ProblemsTrigger
		{
			get { return Triggers["Problems"]; }
		}
		#endregion

		public Core.IReadOnlyCollection<Project> StandardProjects
		{
			get { return GroupingObject.StandardProjects; }
		}

		/// <summary>
		/// Covers the group's first two levels and keeps items that are chosen or selected. The
		/// query is evaluated lazily, each time it is enumerated.
		/// </summary>
		public IEnumerable<NavigationItem> GetChoosedItems()
		{
			if ( CurrentGroup == null || !CurrentGroup.HasChildren )
				return new NavigationItem[0];

			return from x in CurrentGroup.Children.Concat(CurrentGroup.Children.Where(x => x.HasChildren).SelectMany(x => x.Children)) where x.IsChoosed || x.IsSelected select x;
		}

		/// <summary>
		/// Yields an entry only for grouping types that have a KeyHandler. Each action assigns
		/// CurrentGroup when the key is handled.
		/// </summary>
		public IEnumerable<KeyValuePair<KeyHandlerAttribute, Action>> GetHotKeyHandlers()
		{
			foreach ( var grType in GroupingTypes )
				if ( grType.KeyHandler != null )
					yield return new KeyValuePair<KeyHandlerAttribute, Action>(grType.KeyHandler, () => CurrentGroup = grType);
		}
	}
}
