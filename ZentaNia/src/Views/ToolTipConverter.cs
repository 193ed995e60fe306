/*
 * Builds tooltip content for navigation items and diagram elements. Some methods build wrapped
 * TextBlocks from inline runs. Others build a grid with captions on the left, a 5-unit gap and
 * bold values on the right. The rest return filled tooltip objects. Several methods return the
 * element's existing ToolTip when the mouse is not over it, and rebuild only on mouse-over. The
 * text comes from StringTable and from converters that choose grammatical case and number for
 * nouns.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using ZentaNia.Core;
using ZentaNia.Display;
using ZentaNia.Tips;
using ZentaNia.Model;
using ZentaNia.Elements;
using ZentaNia.Calculation;
using ZentaNia.Diagrams;
using WorkMode = PPMObjects.WorkMode;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace ZentaNia.Views
{
	public class ToolTipConverter : UniConverter
	{
		#region constFields

		/// <summary>
		/// Width limit used by the wrapping TextBlock tooltips.
		/// </summary>
		public static readonly double ToolTipMaxWidth = 300;

		#endregion

		#region tooltip per control

		#region visibility

		/// <summary>
		/// The text reads hide or show, depending on isChecked. Next come the item's type word in
		/// the accusative case and the bold name, but only when typer returns a non-empty type
		/// word. The tooltip ends with the diagram phrase, a blank line and an italic comment.
		/// </summary>
		public TextBlock GetEyeToolTip(NavigationItem item, string name, bool isChecked, NavigationItemType typer)
		{
			TextBlock ret = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
				MaxWidth = ToolTipMaxWidth
			};

			string desc = isChecked ? StringTable.EyeTooltipHide : StringTable.EyeTooltipShow;
			string ending = StringTable.EyeTooltipAtDiagram;

			ret.Inlines.Add(desc);

			var type = typer.GetString(item, WordCase.Accusative, WordNumber.Singular);
			if (!string.IsNullOrEmpty(type)) {
				ret.Inlines.Add(type + " ");
				ret.Inlines.AddBoldText(string.IsNullOrEmpty(name) ? item.Name: name + " ");
			}
			ret.Inlines.Add(ending);
			ret.Inlines.AddBreak();
			ret.Inlines.AddBreak();
			ret.Inlines.AddItalicText(StringTable.EyeTooltipComment);

			return ret;
		}

		#endregion

		#region color

		public TextBlock GetColorToolTip(NavigationItem item, NavigationItemType typer)
		{
			TextBlock ret = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
				MaxWidth = ToolTipMaxWidth
			};

			// A null item yields an empty TextBlock rather than an exception.
			if (item != null)
			{
				var type = typer.GetString(item, WordCase.Genitive, WordNumber.Singular);
				ret.Inlines.Add(string.Format(StringTable.ColorTooltip, type));
			}

			return ret;
		}
		#endregion

		#region bounds to diagram

		/// <summary>
		/// "N0" rounds to whole numbers with group separators in the current culture; for example,
		/// 87.6 becomes "88".
		/// </summary>
		static public readonly string DoubleFormatter = "N0";

		public object GetProjectToolTip(ProjectNavigationItem item,
			string name,
			Worker leader,
			DaysRange range,
			Core.IReadOnlyCollection<Milestone> milestones,
			int chCount,
			GroupingType currentGroup,
			FormatNumberStringConverter employeeConverter,
			bool isShowInactiveEmployees,
			DateTime today,
			FrameworkElement element,
			bool isMouseOver)
		{
			// no needs to create tooltip object again
			if( !isMouseOver && element.ToolTip != null ) {
				// Returns the tooltip built earlier, so only a mouse-over builds a new one.
				return element.ToolTip;
			}

			Grid content = new Grid();

			// for instance project children - employees is not possible to have tooltip 
			// about several values
			if (item.Project.Type == WorkMode.Manual) {

				int visibleCount = item.Project.Workers
					.Where(w => isShowInactiveEmployees || w.IsActive())
						.Count();

				// Manual projects return a summary object instead of the grid. childCount counts
				// the project's workers, and includes inactive ones only when
				// isShowInactiveEmployees is set. The noun after the number comes from chCount
				// through SecondWord.
				return new CostDiagramActivity {
					childCount = visibleCount,
					childText = Strings.SecondWord(employeeConverter.GetString(chCount)),
					rangeText = range.ToString(),
				};
			}

			#region Grid designer

			// The three columns hold auto-width captions, a fixed 5-unit gap and the remaining
			// width for values.
			content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
			content.ColumnDefinitions.Add(new ColumnDefinition());

			var caption = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
			};
			content.Children.Add(caption);

			var text = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
				FontWeight = FontWeights.Bold,
			};
			Grid.SetColumn(text, 2);
			content.Children.Add(text);

			#endregion

			// Child grouping type
			string chGroupType = string.Empty;
			// The children row is chosen by comparing the group's display name with the string
			// table. With no match, chGroupType stays empty and that row is left out of both
			// columns.
			if ( currentGroup.Name == StringTable.GroupByProjectsAndWorkers ) {
				chGroupType = StringTable.ProjectTooltipChildEmployees;
			}
			if ( currentGroup.Name == StringTable.GroupByProjectsAndWorks ) {
				chGroupType = StringTable.ProjectTooltipChildWorks;
			}
			if ( currentGroup.Name == StringTable.GroupByProjectsAndMilestones ) {
				chGroupType = StringTable.ProjectTooltipChildMilestones;
			}

			// compute nearest milestone
			Milestone nearestMilestone = null;
			DateTime localMachineDt = today;
			if ( milestones.Any() ) {
				// The nearest milestone is the one with the smallest absolute day distance from
				// today, whether past or future. On a tie, First keeps the one listed first. For
				// example, with today the 10th, finishes on the 7th and 13th are both 3 days away,
				// so the earlier-listed milestone wins.
				double minDistance = milestones.Min(m => Math.Abs( (localMachineDt - m.FinishDate).TotalDays ));
				nearestMilestone = milestones.First( m => Math.Abs( (localMachineDt - m.FinishDate).TotalDays ) == minDistance);
			}

			// Captions and values are added in the same order with matching breaks, so each
			// caption lines up with its value.
			caption.Inlines.Add(StringTable.ProjectTooltipProject);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.ProjectTooltipLeader);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.ProjectTooltipNearestMilestone);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.ProjectTooltipRange);

			if (!string.IsNullOrEmpty(chGroupType)) {
				caption.Inlines.AddBreak();
				caption.Inlines.Add(chGroupType);
			}

			text.Inlines.Add(string.IsNullOrEmpty(name) ? item.Project.DefaultName: name);
			text.Inlines.AddBreak();
			text.Inlines.Add(leader != null ? leader.Name: StringTable.TooltipFieldEmpty);
			text.Inlines.AddBreak();
			text.Inlines.Add(nearestMilestone != null ? nearestMilestone.DisplayName: StringTable.TooltipFieldEmpty);
			text.Inlines.AddBreak();
			text.Inlines.Add(range.ToString());

			if (!string.IsNullOrEmpty(chGroupType)) {
				text.Inlines.AddBreak();
				// chCount is shown only when the item has children; otherwise the row reads 0.
				text.Inlines.Add(item.HasChildren ? chCount.ToString(): 0.ToString());
			}

			return content;
		}

		/// <summary>
		/// Returns a text block for the unassigned-employees group and a tooltip object for skill
		/// groups. It returns null for every other item.
		/// </summary>
		public object GetTreeItemToolTip(NavigationGroupItem item, 
			string name,
			int childCount, 
			FormatWordConverter employeeCase, 
			FormatNumberStringConverter employeesCount)
		{
			#region Unassigned employees

			if (item.IsUnassignedEmployees)
			{
				var ret = new TextBlock
				{
					TextWrapping = TextWrapping.Wrap,
					MaxWidth = ToolTipMaxWidth
				};

				ret.Inlines.Add(StringTable.ProjectTooltipUnassignedWorkers);
				ret.Inlines.AddBoldText(childCount.ToString());
				ret.Inlines.Add(" ");
				// Only counts above 1 take the plural dative: 1 and 0 both use the singular form,
				// 2 uses the plural.
				ret.Inlines.Add(childCount > 1 ? employeeCase.PluralDative : employeeCase.Dative);
				ret.Inlines.Add(".");

				return ret;
			}

			#endregion

			if( item.IsSkillGroup) {
				if ( item.IsNoSkillGroup) {
					return new NoSkillGroupTooltip {
						Count = childCount,
						empCase = childCount > 1 ? employeeCase.PluralDative : employeeCase.Dative,
					};
				}
				else {
					// The employee noun agrees with the count through employeesCount and
					// SecondWord, rather than through the singular/plural split used for the
					// no-skill group.
					return new SkillGroupTooltip {
						Count = childCount,
						empCase = employeesCount.GetString(childCount).SecondWord(),
						SkillName = name,
					};
				}
			}

			return null;
		}

		public IndicatorTooltip GetIndicatorToolTip(NavigationItem item,
			string name,
			NavigationItemType typer,
			double velocity,
			double progress)
		{
			// A velocity below 100 marks backlog. For example, 99.5 counts as backlog and 100 does
			// not. The type name is in the nominative case with its first letter capitalised.
			return new IndicatorTooltip {
				TypeName = typer.GetString(item, WordCase.Nominative, WordNumber.Singular).UpperFirst(),
				Title = string.IsNullOrEmpty(name) ? item.Name: name,
				CompletedPercent = progress.ToString(DoubleFormatter),
				BacklogText = velocity < 100 ? StringTable.IndicatorTooltipBacklog : StringTable.IndicatorTooltipBacklogNo,
				IsBackLog = velocity < 100,
			};
		}

		#endregion

		// for leader and workers
		public EmployeeSimpleTooltip GetCountIndicatorToolTip(EmployeeNavigationItem item,
			string name,
			ModelView mv,
			FormatWordConverter projectCase,
			FrameworkElement element,
			bool isMouseOver)
		{
			// no needs to create tooltip object again
			if (!isMouseOver && element.ToolTip != null) {
				// The cast assumes that an existing ToolTip on this element was built by this
				// method.
				return (EmployeeSimpleTooltip)element.ToolTip;
			}

			// Design elements
			var  prjCountConverter = element.FindResource("InProjectsCountConverter") as FormatNumberStringConverter;
			element.FindResource("ODD");

			EmployeeSimpleTooltip ret = new EmployeeSimpleTooltip {
				Name = string.IsNullOrEmpty(name) ? item.Employee.DefaultName: name,
			};

			#region fill tooltip data
			// The employee's projects are turned into one sentence by GetProjectsString.
			List<Project> prjs = mv.ProjectsOf(item.Employee).ToList();
			ret.ProjectList = GetProjectsString(item.Employee, prjs, projectCase, prjCountConverter);
			#endregion

			return ret;
		}

		// for worker
		public EmployeeTooltip GetEmployeeToolTip(EmployeeNavigationItem item, 
			string name, 
			ModelView mv,
			FormatWordConverter projectCase,             // to format InProjectsText
			FormatNumberStringConverter daysCountConverter,
			int workloadDays, 
			int workload,
			WorkloadIndicator indicator,
			FrameworkElement element,
			bool isMouseOver)
		{

			// no needs to create tooltip object again
			if( !isMouseOver && element.ToolTip != null ) {
				return (EmployeeTooltip)element.ToolTip;
			}

			// The workload bounds come from the indicator's color converter, and Verify requires
			// that converter to be present.
			var wlConverter = indicator.Resources["WorkloadPercentToColorConverter"] as Bind.WorkloadPercentToColorConverter;
			
			// Design elements
			var  prjCountConverter = indicator.FindResource("InProjectsCountConverter") as FormatNumberStringConverter;
			var  odd   = indicator.FindResource("ODD"); 
			Verify.IsTrue(null != wlConverter);

			EmployeeTooltip ret = new EmployeeTooltip {
				Name = string.IsNullOrEmpty(name) ? item.Employee.DefaultName: name,
			};

			#region fill tooltip data

			// A workload strictly between the bounds is not red and leaves WorkloadText unset. At
			// or below BoundLow it gets the low text; at or above BoundHigh it gets the high text;
			// both of those are red. For example, with bounds 50 and 100: 50 is low, 75 is normal
			// and 100 is high.
			if( workload > wlConverter.BoundLow && workload < wlConverter.BoundHigh) {
				ret.IsWorkloadRed = false;
			}
			if( workload <= wlConverter.BoundLow) {
				ret.WorkloadText = StringTable.WorkerTooltipWorkloadLow;
				ret.IsWorkloadRed = true;
			}
			if( workload >= wlConverter.BoundHigh ) {
				ret.WorkloadText = StringTable.WorkerTooltipWorkloadHigh;
				ret.IsWorkloadRed = true;
			}

			// The value Int32.MaxValue marks a wrong assignment.
			ret.IsWrongAssignment = (workload == Int32.MaxValue);
			ret.WorkloadValue = workload.ToString();
			ret.WorkloadDays = daysCountConverter.GetString(workloadDays);

			// fill projects description
			List<Project> prjs = mv.ProjectsOf(item.Employee).ToList();
			ret.ProjectList = GetProjectsString(item.Employee, prjs, projectCase, prjCountConverter).UpperFirst();

			#endregion

			return ret;
		}

		/// <summary>
		/// An empty list gives the "none" text. Otherwise the sentence is the trimmed prefix plus a
		/// space, then the formatted count for more than one project or the preposition for exactly
		/// one, then a colon. Each project follows on its own line in «», comma-separated, with a
		/// final period. For example, with A (led by the employee) and B: prefix + count phrase +
		/// ":\n«A»" + leader mark + ",\n«B»."
		/// </summary>
		static string GetProjectsString( Worker employee, List<Project> prjs, FormatWordConverter projectCase, FormatNumberStringConverter formatter)
		{
			if( prjs.Count < 1) {
				return StringTable.WorkerTooltipCountIndicatorNo;
			}
			StringBuilder sb = new StringBuilder();

			string indicatorAdds = StringTable.WorkerTooltipCountIndicator.Trim() + " ";
			sb.Append(indicatorAdds);

			// text
			if( prjs.Count > 1) {
				sb.Append(formatter.GetString(prjs.Count));
			}
			else {
				sb.Append(projectCase.Preposition);
			}
			sb.Append(":");

			// project list
			int j = 0;
			foreach( Project p in prjs) {

				// The post-increment adds a comma before every project except the first.
				if( j++ != 0) {
					sb.Append(",");
				}

				sb.AppendFormat("\n«{0}»",p.Name);
				// The leader marker is added when the employee equals the project's leader under
				// ==.
				if( employee == p.ProjectLeader) {
					sb.Append( StringTable.WorkerTooltipAsLeader );
				}
			}

			sb.Append(".");
			return sb.ToString();
		}

		#region combine with chart diagram

		#region for WorkPart

		public FrameworkElement GetWorkPartToolTip(WorkPartNavigationItem item, string name, DaysRange range, int workersCount)
		{
			Grid content = new Grid();

			content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
			content.ColumnDefinitions.Add(new ColumnDefinition());

			var caption = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
			};
			content.Children.Add(caption);

			var text = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
				FontWeight = FontWeights.Bold,
			};
			Grid.SetColumn(text, 2);
			content.Children.Add(text);

			caption.Inlines.Add(StringTable.WorkPartTooltipWork);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.WorkPartTooltipRange);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.WorkPartTooltipWorkersCount);

			// The rows are the work name (or its default name when name is empty), the date range
			// and the workers count.
			text.Inlines.Add(string.IsNullOrEmpty(name) ? item.Work.DefaultName: name);
			text.Inlines.AddBreak();
			text.Inlines.Add(range.ToString());
			text.Inlines.AddBreak();
			text.Inlines.Add(workersCount.ToString());

			return content;
		}
		#endregion

		#region for Milestone

		public FrameworkElement GetMilestoneToolTip(MilestoneNavigationItem item, string name, DateTime finishDate, int workersCount)
		{
			Grid content = new Grid();

			content.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5) });
			content.ColumnDefinitions.Add(new ColumnDefinition());

			var caption = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
			};
			content.Children.Add(caption);

			var text = new TextBlock {
				TextWrapping = TextWrapping.Wrap,
				FontWeight = FontWeights.Bold,
			};
			Grid.SetColumn(text, 2);
			content.Children.Add(text);

			// The name row is added to both columns only when a name is given, so the rows stay
			// aligned. The date uses the current culture's short format.
			if (!string.IsNullOrEmpty(name)) {
				caption.Inlines.Add(StringTable.MilestoneTooltipName);
				caption.Inlines.AddBreak();
			}
			caption.Inlines.Add(StringTable.MilestoneTooltipDate);
			caption.Inlines.AddBreak();
			caption.Inlines.Add(StringTable.MilestoneTooltipWorkersCount);

			if (!string.IsNullOrEmpty(name)) {
				text.Inlines.Add(name);
				text.Inlines.AddBreak();
			}
			text.Inlines.Add(finishDate.ToShortDateString());
			text.Inlines.AddBreak();
			text.Inlines.Add(workersCount.ToString());

			return content;
		}
		#endregion

		#region for MilestoneFlag bounds
		public MilestoneFlagTooltip GetMilestoneFlagToolTip(MilestoneNavigationItem item,
			Milestone milestone,
			string dispName,
			Core.IReadOnlyCollection<Employment> allEmployments,
			MilestoneStates state)
		{
			MilestoneFlagTooltip ret = new MilestoneFlagTooltip {
				Name = dispName
			};

			// compute terms
			double percent = 100;
			WorkAmount totalAmount = item.DiagramItem.TotalAmount;
			if (!totalAmount.IsZero) {
				percent = Rational.Min(100, 100 * (item.DiagramItem.CompletedWork / item.DiagramItem.TotalAmount)).ToDouble();
			}
			if (item.DiagramItem.CompletedWork.IsZero) {
				percent = 0;
			}

			ret.PercentValue = percent.ToString(DoubleFormatter);
			ret.State = MilestoneFlagConverter.GetString(state).ToLower();
			ret.StateDescription = MilestoneFlagConverter.GetDescription(state);
			// Every state except Done and OverDone is shown in red.
			ret.IsStateRed = (state != MilestoneStates.Done && state != MilestoneStates.OverDone);

			return ret;
		}

		#endregion
		#endregion
		#endregion
	}
}
