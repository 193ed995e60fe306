using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Model;
using ZentaNia.Elements;

namespace ZentaNia.Display
{
	/// <summary>
	/// Редактор проекта
	/// </summary>
	public class ProjectEditor : ModelItemEditor<Project>
	{
		/// <summary>
		/// Создание редактора
		/// </summary>
		/// <param name="baseObject">Проект, для которого создаётся редактор</param>
		/// <param name="baseDiagram">Диаграмма, к которой будет относиться редактор проекта</param>
		/// <param name="dataSource">Данные отображения</param>
		public ProjectEditor(Project baseObject, DiagramDataItem baseDiagram, ObjectsDisplayData dataSource) : base(baseObject, baseDiagram, dataSource)
		{ }
	}
}
