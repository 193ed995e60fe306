using System.ComponentModel;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;
using ZentaNia.Display;

namespace ZentaNia.Display
{
	/// <summary>
	/// Базовый объект для редактирования пользовательских свойств объектов проекта
	/// </summary>
	/// <typeparam name="T"></typeparam>
	public abstract partial class ModelItemEditor<T> : NotifyPropertyChanged where T: ModelItem
	{
		/// <summary>Сам объект</summary>
		T _baseObject;
		/// <summary>Связанный с объектом объект диаграммы</summary>
		DiagramDataItem _baseDiagram;
		/// <summary>Отображаемый проект</summary>
		ObjectsDisplayData _dataSource;
		/// <summary>Дублирует оповещения об изменении свойств объекта</summary>
		EventReceiver _propertChangedDuplicate;

		/// <summary>
		/// Создание редактора
		/// </summary>
		protected ModelItemEditor(T baseObject, DiagramDataItem baseDiagram, ObjectsDisplayData dataSource) {
			_baseObject = baseObject;
			_baseDiagram = baseDiagram;
			_dataSource = dataSource;
			_propertChangedDuplicate = new EventReceiver<PropertyChangedEventArgs>(DuplicatePropertyChanged);
			baseObject.Triggers.anyChange.AddReceiver(_propertChangedDuplicate);
		}

		/// <summary>
		/// Редактируемый объект
		/// </summary>
		public T BaseObject { 
			get { return _baseObject; } 
			protected set { _baseObject = value; }
		}
		/// <summary>
		/// Отображаемая диаграмма
		/// </summary>
		public DiagramDataItem BaseDiagram { 
			get { return _baseDiagram; } 
			protected set { _baseDiagram = value; }
		}
		/// <summary>
		/// Отображаемый проект
		/// </summary>
		public ObjectsDisplayData DataSource { 
			get { return _dataSource; }
			protected set { _dataSource = value; }
		}
		/// <summary>
		/// Сохраняет данные в базе и оповещает о модификации
		/// </summary>
		public void SaveAndModified(string propertyName) {
			// The object is saved before the change is announced, so listeners see the stored
			// state.
			BaseObject.SilentSaveChanges();
			Modified(propertyName);
		}

		/// <summary>
		/// Repeats a property change of the edited object as a change of this editor.
		/// </summary>
		void DuplicatePropertyChanged(object x, PropertyChangedEventArgs y) {
			Modified(y.PropertyName);
		}
	}

	public class WorkerEditor : ModelItemEditor<Worker>
	{
		public WorkerEditor(Worker baseObject, DiagramDataItem baseDiagram, ObjectsDisplayData dataSource) : base(baseObject, baseDiagram, dataSource) {}
	}
}
