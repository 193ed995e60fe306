#region usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Model;
using System.ComponentModel;
using System.Windows.Controls;

#endregion

namespace ZentaNia.Display
{
  /// <summary> Класс навигации, обеспечивает обработку URI, перемещение фокуса, заполнение истории навигации. </summary>
  /// <remarks> Каждый ObjectsDisplayData должен иметь свой Navigation. </remarks>
  public class Navigation
  {
    public const string SchemaPPSessionObject = "ppso";
    public const string SchemaPPPersistObject = "pppo";
    public const string SchemaPPSessionNavigation = "ppsn";
    public const string SchemaPPPersistNavigation = "pppn";
    private const string AnySchemaMarker = "*";
    /// <summary>Таблица загрузчиков.</summary>
    private Dictionary<string, Action<Uri>> _navigators;
    /// <summary>Текущий сохранённый в истории объект.</summary>
    private Uri _current_url;
    private Uri _newUrl;
    private DiagramTypes _currentDT;
    private DiagramTypes _newDT;
    private Boolean _currentEdit;
    private Boolean _newEdit;
    private int _currentScale;
    private int _newScale;
    private int _currentWorkload;
    private int _newWorkload;
    /// <summary>Код источника данных для перехода.</summary>
    private ObjectsDisplayData DisplayData { get; set; }
    /// <summary>Признак ожидания отложенного сохранения истории.</summary>
    private Boolean _WaitingHistoryCall;
    private UndoManager Undoer
    {
      get
      {
        Verify.IsTrue(DisplayData != null);
        return DisplayData.UndoManager;
      }
    }

    #region UndoAtom factories
    /// <summary>
    /// Создаёт объект для изменения ссылки Uri с поддержкой Undo/Redo
    /// </summary>
    private IUndoableAtom ChangeCurrentUri(Uri oldUri, Uri newUri)
    {
      return new NavigateAtom<Uri>(
               this,
               NavigateNode, // Action<Uri> - ф-я для перехода (или undo) 
               x => // Func<Uri,bool> - ф-я, которая должна вернуть true , если х можно перейти
             { if (x == null) return false; var node = Uri2Node(x); return node != null && node != DisplayData.CurrentItem; },
               newUri, // объект, в который следовало бы перейти при redo
               oldUri); // объект, в который следует перейти при undo
    }
    /// <summary>
    /// Создаёт объект для изменения типа диаграммы с поддержкой Undo/Redo
    /// </summary>
    private IUndoableAtom ChangeDiagramType(DiagramTypes oldval, DiagramTypes newval)
    {
      return new NavigateAtom<DiagramTypes>(
               this,
               x => DisplayData.DiagramType = x, // Action<DiagramTypes>
               x => x != DisplayData.DiagramType, // Func<DiagramTypes,bool>
               newval, // объект, в который следовало бы перейти при redo
               oldval); // объект, в который следует перейти при undo
    }
    /// <summary>
    /// Создаёт объект для изменения режима редактирования с поддержкой Undo/Redo
    /// </summary>
    private IUndoableAtom ChangeEditMode(Boolean oldval, Boolean newval)
    {
      return new NavigateAtom<Boolean>(
               this,
               x => DisplayData.IsEdit = x, // Action<Boolean>
               x => x != DisplayData.IsEdit, // Func<Boolean,bool>
               newval, // объект, в который следовало бы перейти при redo
               oldval); // объект, в который следует перейти при undo
    }
    /// <summary>
    /// Создаёт объект для изменения масштаба диаграммы с поддержкой Undo/Redo
    /// </summary>
    private IUndoableAtom ChangeScale(int oldval, int newval)
    {
      return new NavigateAtom<int>(
               this,
               x => DisplayData.ScaleIndex = x, // Action<int>
               x => x != DisplayData.ScaleIndex, // Func<int,bool>
               newval, // объект, в который следовало бы перейти при redo
               oldval); // объект, в который следует перейти при undo
    }
    /// <summary>
    /// Создаёт объект для изменения величины максимальной загрузки
    /// </summary>
    private IUndoableAtom ChangeWorkloadDays(int oldval, int newval)
    {
      return new NavigateAtom<int>(
               this,
               x => DisplayData.WorkloadDays = x, // Action<int>
               x => x != DisplayData.WorkloadDays, // Func<int,bool>
               newval, // объект, в который следовало бы перейти при redo
               oldval); // объект, в который следует перейти при undo
    }

    #endregion

    /// <summary> Внутренний конструктор для отсечения нежелательного дополнительного создания объекта. </summary>
    internal Navigation(ObjectsDisplayData odd)
    {
      Contract.IsNotNull(odd);
      _navigators = new Dictionary<string, Action<Uri>>();
      _navigators.Add(SchemaPPSessionObject, x => NavigateObject(x, o => o.sessionID));
      _navigators.Add(SchemaPPPersistObject, x => NavigateObject(x, o => o.persistID));
      _navigators.Add(SchemaPPSessionNavigation, NavigateNode);
      _navigators.Add(SchemaPPPersistNavigation, NavigateNode);
      _navigators.Add(AnySchemaMarker, NavigateExternalUri);
      DisplayData = odd;
      odd.PropertyChanged += DisplayData_PropertyChanged;
      SaveStartState();
    }

    #region History routines

    private Boolean _isSaveHistory = true;
#if DEBUG
    public static Boolean IsNavigationHistoryDisable = false;
#endif
    /// <summary>Выключает запись истории.</summary>
    /// <remarks>Возвращается объект-"область видимости" (scope).
    /// При уничтожении этого объекта запись истории снова включается. 
    /// При delay включение произойдёт не сразу, а отложенно. 
    /// Так что при нескольких вложенных сценах флаг теряет свою вложенность.</remarks>
    public IDisposable NoHistoryScope(Boolean delay)
    {
      return new DisableSaveNavigationHistoryScope(this, delay);
    }
    /// <remarks>Сохранение откладывается, чтобы несколько изменений попали в одну запись истории.</remarks>
    private void PushHistoryCall()
    {
      if (_WaitingHistoryCall) return;
      _WaitingHistoryCall = true;
      Dispatcher.CurrentDispatcher.Delay(SaveUndoAction);
    }

    private void PushUpdateStateCall()
    {
      if (_WaitingHistoryCall) return;
      _WaitingHistoryCall = true;
      Dispatcher.CurrentDispatcher.Delay(SaveStartState);
    }

    /// <summary>Превращает обновление поля в незаметную операцию из двух этапов - обмена и регистрации отмены обмена. 
    /// Предполагается, что значение curVal - хранимое значение, newVal - значение поля свойства. </summary>
    private void ValueExchange<T>(ref T curVal, ref T newVal, Func<T, T, IUndoableAtom> atomFactory)
    {
      Verify.IsTrue(Undoer.CurrentAction != null);
      if (!Object.Equals(curVal, newVal))
      {
        Undoer.CurrentAction.Push(atomFactory(curVal, newVal));
        curVal = newVal;
      }
    }
    /// <summary> Добавляет в историю Undo но не больше одного, запускается отложенно через Dispatcher.CurrentDispatcher </summary>
    private void SaveUndoAction()
    {

      Boolean needComplete = false;
      if (Undoer.CurrentAction == null)
      {
        Undoer.BeginAction();
        needComplete = true;
      }
      ValueExchange(ref _current_url, ref _newUrl, ChangeCurrentUri);
      ValueExchange(ref _currentDT, ref _newDT, ChangeDiagramType);
      ValueExchange(ref _currentEdit, ref _newEdit, ChangeEditMode);
      ValueExchange(ref _currentScale, ref _newScale, ChangeScale);
      ValueExchange(ref _currentWorkload, ref _newWorkload, ChangeWorkloadDays);
      if (needComplete)
      {
        Undoer.Complete();
      }
      _WaitingHistoryCall = false;
    }
    /// <summary>Сохраняет состояние параметров (идёт позже, чтобы учесть текущее состояние)</summary>
    private void SaveStartState()
    {
      if (DisplayData.CurrentItem != null)
      {
        _newUrl = _current_url = CreateSessionURI(DisplayData.CurrentItem);
      }
      _newEdit = _currentEdit = DisplayData.IsEdit;
      _newScale = _currentScale = DisplayData.ScaleIndex;
      _newWorkload = _currentWorkload = DisplayData.WorkloadDays;
      _newDT = _currentDT = DisplayData.DiagramType;
      if (_WaitingHistoryCall) _WaitingHistoryCall = false;
    }

    private Boolean SaveHistory
    {
      get
      {
#if DEBUG
        if (IsNavigationHistoryDisable) return false;
#endif
        return _isSaveHistory;
      }
    }
    /// <remarks> Здесь всего лишь подхватывается объект для перехода. Реальный переход - в NavigateTo(Uri). </remarks>
    private void DisplayData_PropertyChanged(Object sender, PropertyChangedEventArgs e)
    {
      if (!SaveHistory) 
      {
        // При работе Undo нужно сохранять состояние, 
        // хотя история при выключенной записи не нужна.
        if (DisplayData.UndoManager.IsUndoing)
        {
          PushUpdateStateCall();
        }
        return;
      }
      switch (e.PropertyName)
      {
        case "CurrentItem": 
          if (DisplayData.CurrentItem != null)
          {
            _newUrl = CreateSessionURI(DisplayData.CurrentItem);
            PushHistoryCall();
          }
          break;
        case "IsEdit":
          _newEdit = DisplayData.IsEdit;
          PushHistoryCall();
          break;
        case "ScaleIndex":
          _newScale = DisplayData.ScaleIndex;
          PushHistoryCall();
          break;
        case "DiagramType":
          _newDT = DisplayData.DiagramType;
          PushHistoryCall();
          break;
        case "WorkloadDays":
          _newWorkload = DisplayData.WorkloadDays;
          PushHistoryCall();
          break;
      }
    }

    #endregion

    #region Загрузчики

    private sealed class DisableSaveNavigationHistoryScope : IDisposable
    {
      private Navigation _target;
      private Boolean _delayComplete;
      public DisableSaveNavigationHistoryScope(Navigation target, Boolean delayComplete)
      {
        Contract.IsNotNull(target);
        _target = target;
        _delayComplete = delayComplete;
        _target._isSaveHistory = false;
      }
      ~DisableSaveNavigationHistoryScope()
      {
        Dispose();
      }
      public void Dispose()
      {
        if (_target != null)
        {
          var x = _target;
          _target = null;
          Action endScope = () => { x._isSaveHistory = true; };
          if (_delayComplete)
          {
            Dispatcher.CurrentDispatcher.Delay(endScope);
          }
          else
          {
            endScope();
          }
        }
      }
    }

    /// <summary>Вернуть загрузчик по схеме URI. </summary>
    private Action<Uri> FindNavigator(String p)
    {
      Action<Uri> r;
      if (_navigators.TryGetValue(p, out r))
      {
        return r;
      }
      return _navigators[AnySchemaMarker];
    }

    /// <summary>Загрузчик для пустого или неизвестного URI.</summary>
    /// <param name="uri">URI.</param>
    public static void NavigateExternalUri(Uri uri)
    {
      System.Diagnostics.Process.Start(uri.ToString());
    }

    private void NavigateObject(Uri uri, Func<IIdentifiable, String> getID)
    {
      String id = uri.Host.ToLower();
      String uriKind = String.Empty;
      IIdentifiable item = null;
      var lowerID = uri.Query.TrimStart('?').ToLower();
      if (id == typeof(Worker).Name.ToLower())
      {
        item = DisplayData.Model.Workers.FirstOrDefault(x => lowerID == getID(x).ToLower());
        uriKind = String.Format("{0}",StringResource.Grouping_Workers_Projects);
      }
      else if (id == typeof(Project).Name.ToLower())
      {
        item = DisplayData.Model.Projects.FirstOrDefault(x => lowerID == getID(x).ToLower());
        uriKind = String.Format("{0}", StringResource.Grouping_Projects_Employees);
      }
      else if (id == typeof(Milestone).Name.ToLower())
      {
        item = DisplayData.Model.Projects.SelectMany(x => x.Milestones).FirstOrDefault(x => lowerID == getID(x).ToLower());
        uriKind = String.Format("{0}", StringResource.Grouping_Projects_Milestones);
      }
      else if (id == typeof (WorkPart).Name.ToLower())
      {
        item = DisplayData.Model.Projects.SelectMany(x => x.Works).FirstOrDefault(x => lowerID == getID(x).ToLower());
        uriKind = String.Format("{0}", StringResource.Grouping_Projects_Works);
      }
      else
      {
        Verify.Fail(String.Format(RStrings.GetString(StringResource.UnknownGroup), id));
      }

      if (item != null)
      {
        DisplayData.FocusTo(item, uriKind);
      }
    }

    /// <summary>Загрузчик для ссылок ссылающихся на объекты.</summary>
    /// <param name="uri">URI.</param>
    private void NavigateNode(Uri uri)
    {
      Uri curUri = DisplayData.CurrentItem == null ? null : CreateSessionURI(DisplayData.CurrentItem);
      // предполагаем, что вывод по ссылке, синтезированной по текущему узлу, уже произведён.
      if (curUri == uri)
      {
        return;
      }
      var target = Uri2Node(uri);
      if (target != null)
      {
        DisplayData.CurrentGroup = GroupingType.GetGroupingTypeOf(target);
        target.IsSelected = true;
      }
    }

    /// <summary>Возвращает ф-ю получения ID для используемой схемы.</summary>
    private static Func<NavigationItem, String> GetIDResolver(String scheme)
    {
      var idCategory = new Func<NavigationItem, String>(x => x.SessionID);
      if (scheme == SchemaPPPersistNavigation) idCategory = x => x.PersistID;
      return idCategory;
    }

    /// <summary>Преобразование URI >> NavigationItem по схеме адреса. </summary>
    private NavigationItem Uri2Node(Uri uri)
    {
      NavigationItem target;
      Contract.IsNotNull(uri);
      Contract.IsNotEmpty(uri.AbsolutePath);
      var nodeList = (uri.AbsolutePath).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
      Contract.IsTrue(nodeList.Length > 1);
      target = NavigationItem.RecurseFind(DisplayData.GroupingTypes.Cast<NavigationItem>(),nodeList,GetIDResolver(uri.Scheme));
      return target;
    }

    #endregion

    #region Operation

    /// <summary>Создать ссылку на объект.</summary>
    public static Uri CreateSessionURI(IIdentifiable item)
    {
      return new UriBuilder(SchemaPPSessionObject, item.GetType().Name) { Query = item.sessionID }.Uri;
    }
    /// <summary>Создать ссылку на объект.</summary>
    public static Uri CreatePersistURI(IIdentifiable item)
    {
      return new UriBuilder(SchemaPPPersistObject, item.GetType().Name) { Query = item.persistID }.Uri;
    }

    /// <summary>Создать ссылку на узел.</summary>
    public static Uri CreateSessionURI(NavigationItem item)
    {
      Contract.IsNotNull(item);
      return new UriBuilder(SchemaPPSessionNavigation, "nodes") { Path = item.SessionPath }.Uri;
    }
    /// <summary>Создать ссылку на узел.</summary>
    public static Uri CreatePersistURI(NavigationItem item)
    {
      Contract.IsNotNull(item);
      return new UriBuilder(SchemaPPPersistNavigation, "nodes") { Path = item.PersistPath }.Uri;
    }

    /// <summary>Метод перехода по ссылке.</summary>
    /// <param name="u">Ссылка.</param>
    public void NavigateTo(Uri u)
    {
      var navigator = FindNavigator(u.Scheme);
      navigator(u);
    }

    /// <summary>Метод перехода по ссылке.</summary>
    /// <param name="targetURI">Ссылка.</param>
    public void NavigateTo(String targetURI)
    {
      Uri u = new Uri(targetURI);
      NavigateTo(u);
    }

    /// <summary>Удаляет ненужные Uri из стека, сохраняет Uri.First</summary>
    /// <param name="uriStack">Стек историй.</param>
    private void RemoveBadUri(Stack<Uri> uriStack)
    {
      Contract.IsNotNull(uriStack);

      if (uriStack.Take(2).Any(x => Uri2Node(x) == null))
      {
        // Ищем существующие объекты
        var list = uriStack.Where(x => Uri2Node(x) != null).Reverse().ToArray();
        // сохраняем текущий объект
        var first = uriStack.First();
        // выбрасываем всё
        uriStack.Clear();
        // добавляем объекты в обратном порядке, если предыдущий с тем же URI не был добавлен ранее (**)
        Uri prev = null;
        foreach (var x in list)
        {
          if (!x.Equals(prev)) uriStack.Push(x);
          prev = x;
        }
        // (**) своеобразный Distinct только для соседних элементов последовательности.

        // если объектов нет, хотя бы текущий положить.
        if (uriStack.Count == 0) uriStack.Push(first);
      }
    }

    /// <summary>Проверяет возможность открытия ссылки.</summary>
    public Boolean CanNavigate(String u)
    {
      if (String.IsNullOrEmpty(u)) return false;
      try
      {
        Uri uri = new Uri(u);
        if (uri.Scheme == Uri.UriSchemeFile)
        {
          var r = System.IO.File.Exists(uri.LocalPath);
          return r ? r : System.IO.Directory.Exists(uri.LocalPath);
        }
        return true;
      }
      catch (UriFormatException) { } // Недопустимая ссылка, не обрабатываем.
      return false;
    }

    #endregion

    #region UndoAtom

    private sealed class NavigateAtom<T> : IUndoRedoState, IUndoableAtom
    {
      private Navigation _n;
      private Action<T> _setter;
      private Func<T, Boolean> _validator;
      private T _new;
      private T _old;
      private Boolean _first = true;

      public NavigateAtom(Navigation owner,
                          Action<T> setter, Func<T, Boolean> isValid,
                          T newVal, T oldVal)
      {
        _n = owner;
        _setter = setter;
        _validator = isValid;
        _new = newVal;
        _old = oldVal;
      }

      public void DoIt()
      {
        if (!_first)
        {
          using (_n.NoHistoryScope(true))
          {
            _setter(_new);
          }
        }
        _first = false;
      }

      public void Undo()
      {
        using (_n.NoHistoryScope(true))
        {
          _setter(_old);
        }
        _first = false;
      }

      public Boolean IsUndoable
      {
        get
        {
          if (_first) return true;
          return _n._WaitingHistoryCall || _validator(_old);
        }
      }


      public Boolean IsRedoable
      {
        get
        {
          return _n._WaitingHistoryCall || _validator(_new);
        }
      }
    }

    #endregion
  }
}
