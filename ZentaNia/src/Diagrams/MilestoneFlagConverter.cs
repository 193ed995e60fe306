/*
 * Supplies sizes for drawing a milestone flag and decides a milestone's state along with its
 * localized name and description. GetState checks the actual completion date first, then weighs
 * the milestone's work parts and their forecasts against the due and calculation dates. GetString
 * and GetDescription map each state to StringTable text and fall back to the not-performed text.
 */
using System;
using System.Linq;
using System.Windows;
using ZentaNia.Core;
using ZentaNia.Model;

namespace ZentaNia.Diagrams
{
	public class MilestoneFlagConverter: UniConverter
	{
		/// <summary>
		/// Scales linearly with flag height: a height of 89.8 gives a tail width of 10.
		/// </summary>
		public double GetTailWidth(double flagHeight)
		{
			return flagHeight/8.98;
		}

		public Thickness GetTailLeftOffset(double flagHeight)
		{
			return new Thickness(flagHeight/140, 0, 0, 0);
		}

		public static string GetString (MilestoneStates state)
		{
			switch(state)
			{
				case MilestoneStates.PerfromedInTime:
					return StringTable.MilestonePerformedInTime;
				case MilestoneStates.PerformedAfteDueDate:
					return StringTable.MilestonePerformedAfterDueDate;
				case MilestoneStates.EstablishedOnFutureDate:
					return StringTable.MilestoneEstablishedOnFutureDate;
				case MilestoneStates.ProblemImpracticable:
					return StringTable.MilestoneProblemImpracticable;
				case MilestoneStates.NotPerfromed:
					return StringTable.MilestoneNotPerfromed;
				default:
					return StringTable.MilestoneNotPerfromed;
			}
		}

		public static string GetDescription (MilestoneStates state)
		{
			switch(state)
			{
				case MilestoneStates.PerfromedInTime:
					return StringTable.MilestonePerformedInTimeDesc;
				case MilestoneStates.PerformedAfteDueDate:
					return StringTable.MilestonePerformedAfterDueDateDesc;
				case MilestoneStates.EstablishedOnFutureDate:
					return StringTable.MilestoneEstablishedOnFutureDateDesc;
				case MilestoneStates.ProblemImpracticable:
					return StringTable.MilestoneProblemImpracticableDesc;
				case MilestoneStates.NotPerfromed:
					return StringTable.MilestoneNotPerfromedDesc;
				default:
					return StringTable.MilestoneNotPerfromedDesc;
			}
		}

		public MilestoneStates GetState(Milestone milestone, DateTime dueDate, DateTime? factDate, DateTime calcDate, 
			System.Collections.Generic.IEnumerable<WorkPart> projWorks)
		{
			// A recorded fact date decides the state by itself, and a fact date equal to the due
			// date still counts as in time.
			if (factDate != null)
			{
				if (factDate.Value <= dueDate)
					return MilestoneStates.PerfromedInTime;
				else
					return MilestoneStates.PerformedAfteDueDate;
			}
		    else
			{
				var opt = milestone.Model.Options;
				// These are the work parts tied to this milestone and, among them, the ones whose
				// completed work equals their amount; both queries are re-run at each Any, Count
				// and Max call.
				var worksPart = projWorks.Where(w => w.Milestone.Equals(milestone));
				var works = worksPart.Where(w => w.Amount.Equals(w.CompletedWork));
				if (!worksPart.Any())
				{
					// A due date equal to the calculation date is not yet overdue.
					if (dueDate < calcDate)
						return MilestoneStates.NotPerfromed; // Cравнение дат
					else
						return MilestoneStates.EstablishedOnFutureDate;
				}
					
				if (worksPart.Count() != works.Count())
				{
					if (dueDate < calcDate)
						return MilestoneStates.NotPerfromed;
					var worksNotDone = worksPart.Where(w => !w.Amount.Equals(w.CompletedWork));
					// Takes the latest forecast finish among unfinished parts; if it falls after
					// the due date the milestone is judged impracticable, otherwise it is still
					// pending.
					var max = worksNotDone.Select(w=> w.GetForecastDate(opt.MinCompletePercent, calcDate,
						opt.DefaultCalendar, opt.CalculationMode)).Max();
					if (max > dueDate)
						return MilestoneStates.ProblemImpracticable;
					return MilestoneStates.EstablishedOnFutureDate;
				}
					
				// Every part is finished here, so the latest end among their ranges acts as the
				// completion date.
				var dt = works.Select(w => w.Range.Last).Max();
				if (dt <= dueDate)
					return MilestoneStates.PerfromedInTime;
				else
						return MilestoneStates.PerformedAfteDueDate;
			}
		}
	}
}
