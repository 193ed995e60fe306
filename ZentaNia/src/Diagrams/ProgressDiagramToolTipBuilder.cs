/*
 * Builds the tooltip for a progress band by dispatching on the navigation item's type. GetTooltip
 * stores the diagram, ranges and report date in static fields and then visits the item with one
 * shared instance, so every Visit method reads the values of the latest GetTooltip call.
 * Project-like items and skill groups get a type name from a case converter resource. Employees
 * and the nobody and unassigned groups get an employee tooltip; other items give null or throw.
 */
using System;
using System.Windows;
using ZentaNia.Controls;
using ZentaNia.Display;
using ZentaNia.Calculation;
using ZentaNia.Core;

namespace ZentaNia.Diagrams
{
	internal class ProgressDiagramToolTipBuilder : INavigationNodeVisitor
	{
		private static readonly ProgressDiagramToolTipBuilder _me = new ProgressDiagramToolTipBuilder();

		private static ProgressDiagram2 _diagram = null;
		private static DaysRange _grayRange = DaysRange.Empty;
		private static DaysRange _redRange = DaysRange.Empty;
		private static DateTime _repDate = DateTime.Today;

		public static object GetTooltip(NavigationItem item, ProgressDiagram2 diagram, DaysRange grayRange, DaysRange redRange, DateTime repDate)
		{
			_diagram = diagram;
			_grayRange = grayRange;
			_redRange = redRange;
			_repDate = repDate;
			return item.Accept(_me);
		}

		public object Visit(EmployeeNavigationItem employeeNavigationItem)
		{
			var caseConverter = _diagram.Resources["EmployeeCaseConverter"] as FormatWordConverter;
			return GetEmployeeTooltip(employeeNavigationItem, caseConverter);
		}

		public object Visit(ProjectNavigationItem projectNavigationItem)
		{
			var caseConverter = _diagram.Resources["ProjectCaseConverter"] as FormatWordConverter;
			return GetProjectTooltip(projectNavigationItem, caseConverter);
		}

		/// <summary>
		/// Grouping types have no tooltip and throw NotSupportedException if visited.
		/// </summary>
		public object Visit(GroupingType groupingType)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Nobody and unassigned-employee groups use the employee tooltip with no type name; skill
		/// groups use the project tooltip with the skill case converter; any other group gives
		/// null.
		/// </summary>
		public object Visit(NavigationGroupItem groupItem)
		{
			if (groupItem.IsNobody)
				return GetEmployeeTooltip(groupItem, null);
			if (groupItem.IsSkillGroup)
			{
				var caseConverter = _diagram.Resources["SkillCaseConverter"] as FormatWordConverter;
				return GetProjectTooltip(groupItem, caseConverter);
			}
			if (groupItem.IsUnassignedEmployees)
				return GetEmployeeTooltip(groupItem, null);
			return null;
		}

		public object Visit(SeparatorNavigationItem separatorNavigationItem)
		{
			return null;
		}

		public object Visit(WorkPartNavigationItem workPartNavigationItem)
		{
			var caseConverter = _diagram.Resources["WorkPartCaseConverter"] as FormatWordConverter;
			return GetProjectTooltip(workPartNavigationItem, caseConverter);
		}

		public object Visit(MilestoneNavigationItem milestoneNavigationItem)
		{
			var caseConverter = _diagram.Resources["MilestoneCaseConverter"] as FormatWordConverter;
			return GetProjectTooltip(milestoneNavigationItem, caseConverter);
		}

		/// <summary>
		/// The resource lookups use as, so a missing converter gives null. The day word is the
		/// second word of the number converter's text for daysCount.
		/// </summary>
		private object GetProjectTooltip(NavigationItem item, FormatWordConverter caseConverter)
		{
			var numberConverter = _diagram.Resources["DaysCountConverter"] as FormatNumberStringConverter;

			ProgressStates progressState;
			int daysCount;
			GetStateAndLag(out progressState, out daysCount);
			string nominative = caseConverter == null ? string.Empty : caseConverter.Nominative.UpperFirst();

			// Off the norm, the type name switches to its dative form and IsDative is set; on the
			// norm it is the nominative form with a capital first letter.
			if (progressState != ProgressStates.Norm && caseConverter != null)
				nominative = caseConverter.Dative;

			var tt = new ZentaNia.Tips.ProgressDiagramTooltip
			         	{
			         		TypeName = nominative,
			         		Title = item.Name,
			         		DaysCount = daysCount.ToString(),
			         		DaysWord = numberConverter.GetString(daysCount).SecondWord(),
			         		ProgressState = progressState,
			         		IsDative = progressState != ProgressStates.Norm
			         	};

    		return  tt;
		}

		/// <summary>
		/// Unlike the project tooltip, the type name stays nominative and IsDative stays false
		/// whatever the state.
		/// </summary>
		private object GetEmployeeTooltip(NavigationItem item, FormatWordConverter caseConverter)
		{
			var numberConverter = _diagram.Resources["DaysCountConverter"] as FormatNumberStringConverter;
			string nominative = caseConverter == null
			                    	? string.Empty
			                    	: caseConverter.Nominative.UpperFirst();

			ProgressStates progressState;
			int daysCount;
			GetStateAndLag(out progressState, out daysCount);

			var tt = new ZentaNia.Tips.ProgressDiagramTooltip
			         	{
			         		TypeName = nominative,
			         		Title = item.Name,
			         		DaysCount = daysCount.ToString(),
			         		DaysWord = numberConverter.GetString(daysCount).SecondWord(),
			         		ProgressState = progressState,
			         		IsDative = false
			         	};

		return tt;
		}

		/// <summary>
		/// Any red range means Lag. With no red range, a gray range ending on or after the report
		/// date means Advance; otherwise the state is Norm.
		/// </summary>
		private static void GetStateAndLag(out ProgressStates progressState, out int daysCount)
		{
			progressState = ProgressStates.Norm;
			if (_redRange == DaysRange.Empty)
			{
				if (_grayRange.Last >= _repDate)
					progressState = ProgressStates.Advance;
			}
			else
				progressState = ProgressStates.Lag;

			// daysCount stays -1 for Norm. Advance counts the range from the report date to the
			// gray range's last day, and Lag counts from the red range's first day to the day
			// before the report date.
			daysCount = -1;
			if (progressState == ProgressStates.Advance)
				daysCount = new DaysRange(_repDate, _grayRange.Last).Length;

			if (progressState == ProgressStates.Lag)
				daysCount = new DaysRange(_redRange.First, _repDate.AddDays(-1)).Length;
		}
	}

}
