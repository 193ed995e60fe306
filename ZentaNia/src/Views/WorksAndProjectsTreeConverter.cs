using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Display;
using ZentaNia.Model;
using PPMObjects;

namespace ZentaNia.Views
{
	// Класс-конвертер для создания древовидного представления проектно-работного графика
	public class WorksAndProjectsTreeConverter : UniConverter
	{

		#region Visibility

		// Получение видимости вертикальной линии для деревьев на проектно-рабочего графика
		// в зависимости от того, есть ли дочерние элементы у древовидного элемента ТВ
		public Visibility GetVertLineVisibility(bool hasItems, bool isExpanded)
		{
			// Shows the line only when the node has children and is expanded, so a collapsed or
			// leaf node draws no connector.
			return (hasItems && isExpanded) ? Visibility.Visible : Visibility.Collapsed;
		}

		// Получить ширину для ТВ элементов
		public double GetTVItemWidth(double parentWidth)
		{
			// Reserves 115 units of the parent width for the item's fixed part; the result never
			// drops below zero, e.g. parent 100 gives 0, parent 300 gives 185.
			return Math.Max(0, parentWidth - 115);
		}

		#endregion

		#region Project data

		// Отфильтровать назначения сотрудника
		private IEnumerable<Employment> FilterEmployments(IEnumerable<Employment> emps, Worker worker)
		{
			// Skips employments with no employee and those whose work is completed; Distinct drops
			// repeated employments.
			return emps.Where(e => (e.Employee != null) && e.Employee.Equals(worker) && !e.IsWorkCompleted).Distinct();
		}

		// Сформировать коллекцию данных по сотрудникам проекта
		public IEnumerable<ProjectEmploymentsModel> GetProjectDatas(
			Core.IReadOnlyCollection<Employment> emps, Worker worker, bool isShowInactiveProjects)
		{
			// Returns null rather than an empty sequence when either input is missing.
			if ((emps == null) || (worker == null))
				return null;

			// Several employments of one worker can point to the same project, so projects are
			// deduplicated before the inactive filter.
			var models = FilterEmployments(emps, worker)
				.Select(e => e.Work.Project)
				.Distinct()
				.Where(p => (isShowInactiveProjects || (p.State == ProjectState.Active)));

			return models.Select(p => p.Model.EmploymentsData.GetProjectData(p));
		}

		#endregion

		#region Employee data

		// Сформировать коллекцию служебных записок, в которых был задействован сотрудник
		public IEnumerable<WorkPart> GetEmployeeWorks(Core.IReadOnlyCollection<WorkPart> works, Worker worker)
		{
			if ((works == null) || (worker == null))
				return null;

			// A worker with several open employments on one work part would repeat that part;
			// Distinct keeps each once.
			return works.SelectMany(w => FilterEmployments(w.Employments, worker).Select(e => e.Work)).Distinct();
		}

		// Сформировать строку с информацией о выполнении работ сотрудником
		public string GetWorkDescription(WorkPart work, Worker worker)
		{
			if ((work == null) || (worker == null))
				return string.Empty;

			// Unlike the remaining amount, this includes completed employments, so the period
			// covers all of the worker's work on the part.
			var empsForWorks = work.Employments.Where(e => (e.Employee != null) && e.Employee.Equals(worker));
			if (!empsForWorks.Any())
				return string.Empty;

			// Union folds all periods into one range; the Any check above guarantees Aggregate has
			// at least one element.
			var range = empsForWorks.Select(e => e.Range).Aggregate((x, y) => DaysRange.Union(x, y));
			return range.ToString();
		}

		// Сформировать строку с оставшимися к выполнению работами по проекту
		public string GetWorkRemainingAmount(WorkPart work, Worker worker, AmountType mode)
		{
			if ((work == null) || (worker == null))
				return AmountTools.ToString(WorkAmount.Zero, mode);

			// Only employments not yet completed count toward the remaining effort.
			var empsForWorks = FilterEmployments(work.Employments, worker);
			if (!empsForWorks.Any())
				return AmountTools.ToString(WorkAmount.Zero, mode);

			var sum = empsForWorks.Select(e => e.Amount).Sum();
			return AmountTools.ToString(sum, mode);
		}

		#endregion
	}
}
