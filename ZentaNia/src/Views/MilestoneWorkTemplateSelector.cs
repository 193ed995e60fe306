using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Effects;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Format;
using ZentaNia.Model;
using PPMObjects;

namespace ZentaNia.Views
{
	// Шаблон вида нумерованного списка в древовидном представлении для событий и вех
	public class MilestoneWorkTemplateSelector : DataTemplateSelector
	{
		// Выбор шаблона нумерации для элементов
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// Returns no template when the application object is not yet available.
			if (App.Me == null)
				return null;

			string templateName = string.Empty;

			// An item that is neither type keeps the empty name, so the lookup below finds nothing
			// and null is returned.
			if (item is MilestoneDiagram)
			{
				templateName = "MilestoneItemTemplate";
			}

			if (item is WorkPart)
			{
				templateName = "WorkPartItemTemplate";
			}

			// Templates are looked up from the container upward, so they must be defined in its
			// resources or an ancestor's.
			var objTemplate = (container as FrameworkElement).TryFindResource(templateName);
			if (objTemplate == null)
				return null;

			return (DataTemplate)objTemplate;
		}
	}


	// Класс-конвертер для создания древовидного представления проектно-рабочего графика
	// - серви́сные записки
	// - Вехи
	public class WorksAndMilestonesTreeConverter : UniConverter
	{
		#region Sort

		// Вехи проекта (паспорт проекта); у ещё не сохранённого проекта их нет
		public Core.IReadOnlyCollection<MilestoneDiagram> GetMilestones(Project project)
		{
			var data = project == null ? null : project.Model.EmploymentsData.GetProjectData(project);
			return data == null ? null : data.Milestones;
		}

		// Сформировать отсортированную коллекцию объектов MilestoneDiagram
		public AutoCollection<MilestoneDiagram> SortMilestones(Core.IReadOnlyCollection<MilestoneDiagram> milestones)
		{
			if (milestones == null)
				return null;
			
			// The list is re-sorted when a milestone's due date changes, not only when items are
			// added or removed.
			return milestones.ToAutoProcessed().
				SortedOn(MilestoneDiagram.Compare).UpdateOn(x => x.Milestone.Triggers["DueDate"]);
		}

		// Сформировать отсортированную коллекцию объектов WorkPart
		public AutoCollection<WorkPart> SortWorks(Core.IReadOnlyCollection<WorkPart> works)
		{
			if (works == null)
				return null;
			
			// Only the collection is watched here; a change in a work part's fields does not
			// re-sort it.
			return works.ToAutoProcessed().
				SortedOn(WorkPart.Compare);
		}

		#endregion

		#region General

		// Получить видимость вертикальной линии для деревьев на ТВ-проектно-рабочего графика
		// в зависимости от того, есть ли дочерние элементы у древовидного элемента
		public Visibility GetVertLineVisibility(bool hasItems, bool isExpanded)
		{
			return (hasItems && isExpanded) ? Visibility.Visible : Visibility.Collapsed;
		}

		// Получить описание служебной записки для ТВ-проектно-рабочего графика
		public string GetWorkDescription(WorkPart work, bool isShowInactiveEmployees, AmountType mode)
		{
			// Employees are deduplicated first; with the flag on, every distinct employee counts
			// regardless of status.
			int count = work.AllEmployees.Distinct()
				.Count(w => (w.Status == WorkerStatus.OnCurrentProject) || isShowInactiveEmployees);

			return String.Format("{0}  {1}  {2}{3}",
				AmountTools.ToString(work.TotalAmount, mode),
				work.Range.ToLengthWithNearString(),
				count, StringTable.FieldEmployeesCount);
		}

		#endregion

		#region Milestone

		// Получить флаг для события
		public System.Windows.Media.Imaging.BitmapImage GetMilestoneFlag(Milestone milestone)
		{
			// The flag control is never shown; it is used only to compute the state and return its
			// icon.
			var panel = new Diagrams.MilestoneFlag();

			var binding = new MultiBinding
			{
				Converter = new Diagrams.MilestoneFlagConverter(),
				ConverterParameter = "GetState",
				Mode = BindingMode.OneTime,
				Bindings =
				{
					new Binding{ Source = milestone },
					new Binding("DueDate") { Source = milestone },
					new Binding("FactDate") { Source = milestone },
					new Binding("ReportDate") { Source = milestone.Model.EmploymentsData },
					new Binding("Works") { Source = milestone.Project },
				}
			};
			panel.SetBinding(Diagrams.MilestoneFlag.StateProperty, binding);

			return panel.Icon;
		}

		#endregion
	}
}
