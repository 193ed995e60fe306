/*
 * Builds the tooltip object for an item in the cost pie diagram by visiting its navigation node
 * type. GetTooltip creates a fresh visitor bound to the diagram, and the item's Accept dispatches
 * to the matching Visit overload. Employee items get a tooltip with completed and total work,
 * percent, and planned and forecast end dates, shaped by the diagram's current grouping. Project,
 * group, work part and milestone items hand their data to a new ToolTipConverter. Separators get
 * no tooltip, and grouping types are rejected.
 */
using System;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Model;
using ZentaNia.Tips;
using System.Windows.Controls;
using ZentaNia.Views;
namespace ZentaNia.Diagrams
{
	/// <summary>
	/// Each instance is used for one dispatch and reads converters and display data from the
	/// diagram it holds.
	/// </summary>
	internal class PieDiagramToolTipBuilder2 : INavigationNodeVisitor
	{
		private CostDiagram2 _diagram;

		/// <summary>
		/// A null item yields null, so callers can pass an unselected item straight through.
		/// </summary>
		public static object GetTooltip(NavigationItem item, CostDiagram2 diagram) {
			if (item == null) return null;
			else return item.Accept(new PieDiagramToolTipBuilder2() { _diagram = diagram });
		}

		/// <summary>
		/// Returns null when the current grouping matches none of the three groupings checked
		/// below.
		/// </summary>
		public object Visit(EmployeeNavigationItem employeeNavigationItem) {
			Worker worker = employeeNavigationItem.Employee;

			DiagramDataItem dataItem = employeeNavigationItem.DiagramItem;
			GroupingType groupingType = (_diagram.DataContext as ObjectsDisplayData).CurrentGroup;
			AmountType calculationMode = _diagram.DiagramSource.Odd.Model.Options.CalculationMode;
			ProjectsModelOptions modelOptions = worker.Model.Options;
			// Hours mode formats amounts with the hours converter; any other mode uses the task
			// count converter.
			string countConverterName = calculationMode == AmountType.HoursAmount
				? "HoursCountConverter"
				: "TaskCountConverter";
			// The unit shown next to the completed amount is taken from this converter's formatted
			// string through SecondWord.
			FormatNumberStringConverter countConverter = _diagram.Resources[countConverterName] as FormatNumberStringConverter;
			FormatWordConverter wordConverter = _diagram.Resources["ProjectCaseConverter"] as FormatWordConverter;

			object tooltip = null;

			var totalWork = dataItem.TotalAmount.ToRational(calculationMode).ToDouble();
			var completed = dataItem.CompletedWork.ToRational(calculationMode).ToDouble();
			var percent = dataItem.CompletedWork.PercentOf(dataItem.TotalAmount, calculationMode).ToDouble();

			DateTime reportDate = worker.Model.EmploymentsData.ReportDate;
			var plannedEnd = dataItem.Range.Last;
			var dateEnd = dataItem.Range.Last;
			// A forecast is only looked for while the item's range has not ended before the report
			// date.
			bool needForecast = dataItem.Range.Last >= reportDate;
			if (needForecast) {
				// If no forecast date comes back, dateEnd keeps the planned end, so the two dates
				// match and the forecast is not marked red.
				DateTime? dd = dataItem.GetForecastDate(modelOptions.MinCompletePercent, reportDate, modelOptions.DefaultCalendar, calculationMode);
				if (dd != null) {
					dateEnd = (DateTime)dd;
				}
			}

			if (groupingType.Name == StringTable.GroupByProjectsAndWorkers) {
				// IsForecastRed flags a forecast later than planned: with a planned end on the
				// 10th and a forecast on the 12th it is true.
				tooltip = new CostDiagramWorkerUnderProject {
					Name = worker.Name,
					Completed = completed.ToString(ToolTipConverter.DoubleFormatter),
					CompletedUnit = countConverter.GetStringFromDouble(completed).SecondWord(),
					Total = totalWork.ToString(ToolTipConverter.DoubleFormatter),
					PercentValue = percent.ToString(ToolTipConverter.DoubleFormatter),
					DateBegin = dataItem.Range.First.ToShortDateString(),
					DateEnd = plannedEnd.ToShortDateString(),
					DateEndForecast = dateEnd.ToShortDateString(),
					NeedForecast = needForecast,
					IsForecastRed = dateEnd > plannedEnd
				};
			}

			if (groupingType.Name == StringTable.GroupByWorkersAndProjects) {
				var count = employeeNavigationItem.ChildrenCount;
				// Any count that is not above one, including zero, takes the singular preposition.
				tooltip = new CostDiagramWorkerOverProject {
					Name = worker.Name,
					ProjCount = count.ToString(ToolTipConverter.DoubleFormatter),
					ProjCountUnit = count > 1 ? wordConverter.PluralPreposition : wordConverter.Preposition,
					Completed = completed.ToString(ToolTipConverter.DoubleFormatter),
					CompletedUnit = countConverter.GetStringFromDouble(completed).SecondWord(),
					Total = totalWork.ToString(ToolTipConverter.DoubleFormatter),
					PercentValue = percent.ToString(ToolTipConverter.DoubleFormatter),
					DateBegin = dataItem.Range.First.ToShortDateString(),
					DateEnd = plannedEnd.ToShortDateString(),
					DateEndForecast = dateEnd.ToShortDateString(),
					NeedForecast = needForecast,
					IsForecastRed = dateEnd > plannedEnd
				};
			}

			if (groupingType.Name == StringTable.GroupBySkillsAndWorkers) {
				// Under skill grouping the employee's parent must be a skill group, and these
				// contracts enforce that before its name is used.
				NavigationGroupItem skillItem = employeeNavigationItem.Parent as NavigationGroupItem;
				Contract.IsNotNull(skillItem);
				Contract.IsTrue(skillItem.IsSkillGroup);

				tooltip = new CostDiagramWorkerUnderSkill {
					Skill = skillItem.Name,
					Name = worker.Name,
					Completed = completed.ToString(ToolTipConverter.DoubleFormatter),
					CompletedUnit = countConverter.GetStringFromDouble(completed).SecondWord(),
					Total = totalWork.ToString(ToolTipConverter.DoubleFormatter),
					PercentValue = percent.ToString(ToolTipConverter.DoubleFormatter),
					DateBegin = dataItem.Range.First.ToShortDateString(),
					DateEnd = plannedEnd.ToShortDateString(),
					DateEndForecast = dateEnd.ToShortDateString(),
					NeedForecast = needForecast,
					IsForecastRed = dateEnd > plannedEnd,
					HasSkill = skillItem.Name != StringTable.NoSkills
				};
			}

			return tooltip;
		}

		public object Visit(ZentaNia.Display.ProjectNavigationItem projectNavigationItem) {
			ToolTipConverter converter = new ToolTipConverter();

			ZentaNia.Model.Project project = projectNavigationItem.Project;
			ObjectsDisplayData data = _diagram.DataContext as ObjectsDisplayData;
			FormatNumberStringConverter countConverter = _diagram.Resources["EmployeesCountConverter"] as FormatNumberStringConverter;
			return converter.GetProjectToolTip(projectNavigationItem, project.Name, project.ProjectLeader,
				projectNavigationItem.DiagramItem.Range, project.Milestones, projectNavigationItem.ChildrenCount,
				data.CurrentGroup, countConverter, data.IsShowInactiveEmployees, data.Today, _diagram, true);
		}

		/// <summary>
		/// Grouping types are never shown as diagram items, so reaching this overload throws
		/// NotSupportedException.
		/// </summary>
		public object Visit(GroupingType groupingType) {
			throw new System.NotSupportedException();
		}

		public object Visit(NavigationGroupItem groupItem) {
			ToolTipConverter converter = new ToolTipConverter();
			FormatWordConverter wordConverter = _diagram.Resources["EmployeeCaseConverter"] as FormatWordConverter;
			FormatNumberStringConverter countConverter = _diagram.Resources["EmployeesCountConverter"] as FormatNumberStringConverter;
			return converter.GetTreeItemToolTip(groupItem, groupItem.Name, groupItem.ChildrenCount, wordConverter, countConverter);
		}

		/// <summary>
		/// Separators have nothing to describe, so no tooltip is shown.
		/// </summary>
		public object Visit(SeparatorNavigationItem separatorNavigationItem) {
			return null;
		}

		public object Visit(WorkPartNavigationItem workPartNavigationItem) {
			ToolTipConverter converter = new ToolTipConverter();

			WorkPart work = workPartNavigationItem.Work;
			return converter.GetWorkPartToolTip(workPartNavigationItem, work.Name, work.Range, work.AllEmployees.Count());
		}

		public object Visit(MilestoneNavigationItem milestoneNavigationItem) {
			ToolTipConverter converter = new ToolTipConverter();

			Milestone mileStone = milestoneNavigationItem.MileStone;
			return converter.GetMilestoneToolTip(milestoneNavigationItem, mileStone.Name, mileStone.FinishDate, mileStone.Workers.Count());
		}
	}
}
