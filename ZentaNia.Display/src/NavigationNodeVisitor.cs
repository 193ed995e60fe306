/*
 * Defines the navigation tree nodes and a visitor interface with one Visit overload per concrete
 * node kind. NavigationItem keeps display state: name, color, search, edit, selection and
 * expansion flags. Most setters raise a notification through Modified. Counts derived from the
 * children are notified by the collection handler instead. Parent links are set whenever Children
 * is assigned or grows, and Level, Offset and both paths are computed by walking up those links.
 * Path lookup descends the tree one ID segment at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Model;
using ZentaNia.Core.Weak;

namespace ZentaNia.Display
{
	/// <summary>
	/// Абстрактный посетитель для узла навигации.
	/// </summary>
    public interface INavigationNodeVisitor {
        /// <summary>
		/// Обработчик посещения узла - Сотрудник
		/// </summary>
        object Visit(EmployeeNavigationItem employeeNavigationItem);
        object Visit(ProjectNavigationItem projectNavigationItem);
		/// <summary>
		/// Обработчик посещения узла - Группировка
		/// </summary>
        object Visit(GroupingType groupingType);
        object Visit(NavigationGroupItem globalZentaNiaBindEmployeeNavigationItemEmployeeGroupItem);
		/// <summary>
		/// Обработчик посещения узла - Разделитель
		/// </summary>
        object Visit(SeparatorNavigationItem separatorNavigationItem);
		/// <summary>
		/// Обработчик посещения узла - Работа
		/// </summary>
        object Visit(WorkPartNavigationItem workPartNavigationItem);
		/// <summary>
		/// Обработчик посещения узла - Веха
		/// </summary>
        object Visit(MilestoneNavigationItem milestoneNavigationItem);
    }

	public static class NavigationNodeVisitorExtension 
	{
		/// <summary>
		/// Посещает указанную коллекцию. Обработчики посещения должны возвращать IEnumerable.
		/// </summary>
		public static void VisitAll(this INavigationNodeVisitor visitor, IEnumerable<NavigationItem> items) {
			// The value returned by each Accept call is discarded, so only side effects of the
			// visitor remain.
			foreach (var item in items) {
				item.Accept(visitor);
			}
		}
	}

	/// <summary>
	/// Корневой класс для всех типов элементов навигационного дерева.
	/// </summary>
	public abstract class NavigationItem : NotifyPropertyChanged, IDisposable
	{
        /// <summary>
        /// Builds the diagram shown for a given node; it is called lazily by DiagramItem.
        /// </summary>
        public delegate DiagramDataItem DiagramBuilderMethod(NavigationItem src);

		#region Поля и константы

		/// <summary>
		/// Horizontal indent in device units per nesting level, used by Offset.
		/// </summary>
		const double ITEM_LEVEL_OFFSET = 14;

		string _name;

		EventReceiver _diagramRebuilder = null;
		WeakFunction<DiagramBuilderMethod> _diagramBuilder;
		DiagramDataItem _diaDataProperty;
		Color _color;

		#endregion

		#region Конструкторы

		/// <summary>
		/// Создает новый объект.
		/// </summary>
		public NavigationItem(string sID, WeakFunction<NavigationItem.DiagramBuilderMethod> diagramBuilder) {
			// An empty ID is rejected at construction, which RecurseFind relies on when matching
			// path segments.
			Contract.IsNotEmpty(sID);
			PersistID = sID;
			OrderIndex = 0;
			// MinHeight is a static field, so it is already 22 here.
			Height = MinHeight;
			_diagramBuilder = diagramBuilder;
			if (_diagramBuilder != null) {
				// When the builder signals a change, the cached diagram is dropped and a
				// DiagramItem notification makes bindings fetch it again. The receiver is kept in
				// a field for the lifetime of the item.
				_diagramBuilder.ChangeTrigger.AddReceiver(_diagramRebuilder = new EventReceiver(() => {
					_diaDataProperty = null;
					Modified("DiagramItem");
				}));
			}
		}
		#endregion

        public DiagramDataItem DiagramItem {
		    // Lazy cache: a builder result of null is stored as DiagramDataItem.Empty so the
		    // builder is not called again. Without a builder the result is null and nothing is
		    // cached.
		    get { return _diaDataProperty ?? (_diaDataProperty = _diagramBuilder == null ? null : _diagramBuilder.Value(this) ?? DiagramDataItem.Empty); }
		}

        public static readonly double MinHeight = 22.0;

		#region Переменные для InPlaceEditing

		bool _IsEditing;
		string _EditingText;

		#region Реализация InPlaceEditing

		/// <summary>
		/// Создает внутренний буфер для редактирования имени элемента.
		/// </summary>
		protected virtual bool OnBeginEditInPlace() {
			// Starts editing from the current name; returning false would cancel the switch to
			// editing.
			EditingText = Name;
			return true;
		}

		/// <summary>
		/// Сохраняет отредактированное имя элемента.
		/// </summary>
		protected virtual bool OnCompleteEditInPlace() {
			// Only non-empty text completes the edit; overrides call this first and then apply the
			// text.
			return !string.IsNullOrEmpty(EditingText);
		}

		#endregion

		/// <summary>Имя элемента.</summary>
		public string Name {
			get { return _name; }
			protected set {
				_name = value;
				Modified("Name");
			}
		}

		/// <summary>Цвет элемента у сотрудников и ресурсов.</summary>
		public Color Color {
			get { return _color; }
			protected set {
				_color = value;
				Modified("Color");
			}
		}

		#endregion

		#region Добавляем функционал переключения в режим редактирования.

		bool _IsChoosed = false;
		string _SearchingText = "";

		bool _IsCurrentSearch = false;

		#region IsCurrentSearch

		/// <summary>
		/// Derived from SearchingText; the notification for it is raised by the SearchingText
		/// setter.
		/// </summary>
		public bool IsSearching { get { return !string.IsNullOrEmpty(SearchingText); } }

		public bool IsCurrentSearch {
			get { return _IsCurrentSearch; }
			set {
				_IsCurrentSearch = value;
				Modified("IsCurrentSearch");
				// SearchingBrush depends on this flag, so it is notified together with it.
				Modified("SearchingBrush");
			}
		}

		public Brush SearchingBrush {
			get { return _IsCurrentSearch ? Brushes.Orange : Brushes.LightGreen; }
		}

		#endregion

		#region SearchingText 

		public string SearchingText {
			get { return _SearchingText; }
			set {
				_SearchingText = value;
				Modified("SearchingText");
				Modified("IsSearching");
			}
		}

		#endregion

		#region Триггеры


		public bool IsEditing {
			get { return _IsEditing; }
			set {
				// Example: setting false while EditingText is empty makes OnCompleteEditInPlace
				// fail. OnBeginEditInPlace then copies Name back into EditingText and returns, so
				// IsEditing stays true and no notification is raised.
				if (_IsEditing != value) {
					if (value) {
						// начинаем редактирование
						if (!OnBeginEditInPlace()) {
							return;
						}
					}
					else {
						// заканчиваем редактирование
						if (!OnCompleteEditInPlace()) {
							// если заканчивать редактирование не нужно - отменим событие и перейдем заново в редактирование
							OnBeginEditInPlace();
							return;
						}
					}
					_IsEditing = value;
					Modified("IsEditing");
				}
			}
		}

		public string EditingText {
			get { return _EditingText; }
			set {
				if (_EditingText != value) {
					_EditingText = value;
					Modified("EditingText");
				}
			}
		}

		public IWeakEvent EditingTextTrigger {
			get { return Triggers["EditingText"]; }
		}

		public IWeakEvent IsEditingTrigger {
			get { return Triggers["IsEditing"]; }
		}

		#endregion

		#region IsChoosed

		/// <summary>Находится ли в списке флагов.</summary>
		public bool IsChoosed {
			get { return _IsChoosed; }
			set {
				if (_IsChoosed != value) {
					_IsChoosed = value;
					Modified("IsChoosed");
				}
			}
		}
		public IWeakEvent IsChoosedTrigger {
			get { return Triggers["IsChoosed"]; }
		}

		#endregion

		#endregion

		#region Элементы navigation дерева.

		#region PersistID - ID, по которому устанавливается навигация;, например, User или /OrderByArtifacts/load

		/// <summary>
		/// Set once by the constructor; a derived class may change it later, as the employee item
		/// does when the worker ID changes.
		/// </summary>
		public string PersistID { get; protected set; }

        public virtual string SessionID {
            get { return PersistID; }
        }

		#endregion

		#region PersistPath - Путь к текущему элементу;, например /OrderByArtifacts/load/artifact

		public string PersistPath {
			// Example: a root with ID "A" and a child with ID "B" give "A/B" for the child.
			get { return (Parent == null) ? PersistID : (Parent.PersistPath + "/" + PersistID); }
		}

		public string SessionPath {
			get { return (Parent == null) ? SessionID : (Parent.SessionPath + "/" + SessionID); }
		}

		#endregion

		public abstract object Accept(INavigationNodeVisitor visitor);

		#region Level - Уровень вложенности.

		public int Level {
			// A root is level 0, and each parent step adds 1.
			get { return (Parent == null) ? 0 : (Parent.Level + 1); }
		}

		public int OrderIndex { get; set; }


		#endregion

		#region Offset - получение отступа для данного элемента;, (уровень-1)*ITEM_LEVEL_OFFSET

		public double Offset {
			// Example: level 2 gives (2-1)*14 = 14; a root gives -14.
			get { return (Level - 1) * ITEM_LEVEL_OFFSET; }
		}

		#endregion

		#region Data - данные объекта (объект, строка, или набор объектов);, в зависимости от uint LevelType

		public object Data { get; protected set; }

		#endregion

		#region Parent - ссылка на родительский элемент;

		NavigationItem _parent;

		public NavigationItem Parent {
			get { return _parent; }
			// Assigned only from the Children setter and the children collection handler.
			private set {
				_parent = value;
				Modified("Parent");
			}
		}

		#endregion

		#region Children - коллекция вложенных элементов;

		private Core.IReadOnlyCollection<NavigationItem> _children;

		/// <summary>
		/// Set может принимать null но не может содержать элементы null
		/// </summary>
		public virtual Core.IReadOnlyCollection<NavigationItem> Children {
			get { return _children; }
			// Detaches from the old collection before attaching the new one, so only the current
			// collection can set parents. Null clears the children and still raises the
			// notification.
			protected set {
				if (_children != null) {
					_children.CollectionChanged -= _children_CollectionChanged;
				}
				_children = null;
				if (value != null) {
					_children = value;
					foreach (var child in _children) {
						child.Parent = this;
					}
					_children.CollectionChanged += _children_CollectionChanged;
				}
				Modified("Children");
			}
		}

		void _children_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// New items get this node as parent before any count notifications are raised.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
				// выставляем родителя
				foreach (NavigationItem ni in e.NewItems) {
					ni.Parent = this;
				}
			}
			// Fires for any insert at index 0, which includes the first item added to an empty
			// collection.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add && e.NewStartingIndex == 0) {
				// добавили первый элемент
				Modified("HasChildren");
			}
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset) {
				// очищаем все
				Modified("HasChildren");
			}
			// Move and Replace keep the number of items the same, so the counts are only notified
			// for other actions.
			if (e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Move &&
				e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Replace      ) {
				Modified("ChildrenCount");
				Modified("ArtifactsCount");
			}
		}

		#endregion

		public bool HasChildren {
			// Any() rather than Count keeps the null case false without touching the collection.
			get { return Children != null && Children.Any(); }
		}

		public int ChildrenCount {
			get { return HasChildren ? Children.Count : 0; }
		}

		#region IsChecked - отметка состояния элемента.

		bool _IsChecked = true;

		public bool IsChecked {
			get { return _IsChecked; }
			set {
				_IsChecked = value;
				Modified("IsChecked");
			}
		}

		#endregion

		#region IsSelected - отметка состояния элемента.

		bool _IsSelected = false;

		public bool IsSelected {
			get { return _IsSelected; }
			set {
				_IsSelected = value;
				Modified("IsSelected");
				// Selecting a node expands its parent. The parent's IsExpanded setter then expands
				// its own parent, so the whole chain up to the root opens.
				if (_IsSelected == true && Parent != null && Parent.IsExpanded == false) {
					Parent.IsExpanded = true;
				}
			}
		}

		#endregion

		#region IsExpanded - отметка состояния элемента.

		bool _IsExpanded = false;

		public bool IsExpanded {
			get { return _IsExpanded; }
			set {
				_IsExpanded = value;
				Modified("IsExpanded");
				if (_IsExpanded == true && Parent != null && Parent.IsExpanded == false) {
					Parent.IsExpanded = true;
				}
			}
		}

		#endregion

		#region HasEye - отметка состояния элемента.

		bool _HasEye = true;

		public bool HasEye {
			get { return _HasEye; }
			// Raises no change notification, unlike the other flags.
			set { _HasEye = value; }
		}

		#endregion

		#region IsBold - отметка состояния элемента.

		bool _IsBold = false;

		public bool IsBold {
			get { return _IsBold; }
			set {
				_IsBold = value;
				Modified("IsBold");
			}
		}

		#endregion

		double _height;
		public double Height { 
			get { return _height; }
			set {
				// Notifies only on a real change.
				if (_height != value) {
					_height = value;
					Modified("Height");
				}
			}
		}

		/// <summary>
		/// Количество задач которые отображаются непосредственно под текущим элементом. Это не все подчиненные задачи.
		/// </summary>
		public int ArtifactsCount {
			get {
				if (!HasChildren) {
					return 0;
				}

				// Only children with OrderIndex 0 are counted, with duplicate references removed.
				// Example: two such children wrapping the same Worker count as 2 at the root but
				// as 1 at deeper levels, where distinct Data values are counted.
				var children = Children.Where(c => c.OrderIndex == 0).Distinct();
				if (Level == 0) {
					return children.Count();
				}

				return children.Select(c => c.Data).Distinct().Count();
			}
		}

		#region ToString (вспомогательный метод);

		public override string ToString() {
			return Name;
		}

		#endregion

		#region Для сравнения и остсортировки

		static public bool IsOnSameLevel(NavigationItem item1, NavigationItem item2) {
			// Two nulls count as the same level and one null does not; otherwise the parents are
			// compared with Equality.IsEquals.
			return (item1 == null && item2 == null) || (item1 != null && item2 != null && Equality.IsEquals(item1.Parent, item2.Parent));
		}

		public bool IsOnSameLevel(NavigationItem otherItem) {
			return IsOnSameLevel(this, otherItem);
		}

		/// <summary>Сортирует похожие элементы. Например - по приоритету или по алфавиту.</summary>
		public virtual int CompareTo(NavigationItem otherItem) {
			Contract.IsNotNull(otherItem);
			// Lower OrderIndex sorts first. Example: 0 against 1 gives a negative result whatever
			// the names; equal indexes fall back to a culture-sensitive name comparison.
			int c = OrderIndex.CompareTo(otherItem.OrderIndex);
			return c != 0 ? c : Name.CompareTo(otherItem.Name);
		}
		/// <summary>Сортирует похожие элементы. Например - по приоритету или по алфавиту.</summary>
		static public int Compare(NavigationItem itemA, NavigationItem itemB) {
			Contract.IsNotNull(itemA);
			Contract.IsNotNull(itemB);
			return itemA.CompareTo(itemB);
		}

		#endregion

		/// <summary>
		/// вернуть ManipulateStrategy для данного пункта
		/// </summary>
		public virtual IManipulateStrategy GetManipulateStrategy() {
			return null;
		}

		/// <summary>
		/// Detaches the handler first. A disposable children collection is then disposed and
		/// cleared through the setter, which raises a Children notification.
		/// </summary>
		public virtual void Dispose() {
			if (_children != null) {
				_children.CollectionChanged -= _children_CollectionChanged;
			}
			if (Children is IDisposable) {
				(Children as IDisposable).Dispose();
				Children = null;
			}
		}

		#region Навигация

		internal static NavigationItem PersistRecurseFind(IEnumerable<NavigationItem> items, IEnumerable<string> path) {
			return RecurseFind(items, path, x => x.PersistID);
		}

		internal static NavigationItem SessionRecurseFind(IEnumerable<NavigationItem> items, IEnumerable<string> path) {
			return RecurseFind(items, path, x => x.SessionID);
		}
		
		internal static NavigationItem RecurseFind(IEnumerable<NavigationItem> items, IEnumerable<string> path, Func<NavigationItem, string> getID) {
			// An empty path fails the contract check below.
			string itemID = path.FirstOrDefault();
			var next = path.Skip(1);
			Contract.IsNotEmpty(itemID);
			// Takes the first item whose ID matches, so duplicate IDs resolve to the earliest one.
			var item = items.FirstOrDefault(x => getID(x) == itemID);
			if (!next.Any()) {
				return item;
			}
			// Example: for path ["A","B"], A is found among items, then B is searched only in
			// A.Children. A missing A, or an A with no children, gives null.
			if (item == null || !item.HasChildren) {
				return null;
			}

			return RecurseFind(item.Children, next, getID);
		}


		#endregion

		#endregion
	}
}
