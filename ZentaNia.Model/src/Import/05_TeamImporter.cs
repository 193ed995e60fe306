/*
 * Turns the work items of an imported external project into EmploymentInfo records and appends
 * them to the import context. ImportEmployments picks a path by the runtime type of ctx.Data and
 * drops deleted items. For each remaining item it splits the amount among performers by
 * participation weight. The per-performer overload then spreads that share over the item's day
 * ranges at an even rate per working day. In each range it emits a completed piece at the start
 * and an incomplete piece at the end. The results are lazy sequences, so their exceptions surface
 * when AddRange enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Model;
using Calc = ZentaNia.Calculation;
using CoreX = ZentaNia.Core;
using ExImporter = ExternalProjectImporter;
using PrjObjects = ZentaNia.Elements;
using static ZentaNia.Core.CollectionExtentions;
using static ZentaNia.Core.E;

namespace ZentaNia.Import
{
	static class EmploymentsImporter
	{
		public static void ImportEmployments(ImportContext ctx, PrjObjects.LongWorkItem wi)
		{
			IEnumerable<EmploymentInfo> Employments;

			if(ctx.Data is ExImporter.ProjectPlan) {
				Employments = ImportFromPlanSystem(ctx);
			} else if(ctx.Data is ExImporter.ProjectTrack) {
				Employments = ImportFromTracSystem(ctx);
			} else {
				throw new InvalidOperationException("Unsupported project type");
			}

			// AddRange enumerates the lazy queries here, so performer lookup, period and progress
			// errors are thrown at this point rather than inside the import methods.
			ctx.Employments.AddRange(Employments);
		}

		//===========================================================
		#region Common code

		static IEnumerable<EmploymentInfo> ImportFromPlanSystem(ImportContext ctx)
		{
			var proj = (ExImporter.ProjectPlan)ctx.Data;

			if(proj.workitems == null || !proj.workitems.Any())
				return Enumerable.Empty<EmploymentInfo>();

			return proj.workitems
				.Where(IsWorkitemValidForImport)
				.SelectMany(x => CreateEmployments(ctx, x));
		}

		static IEnumerable<EmploymentInfo> ImportFromTracSystem(ImportContext ctx)
		{
			var proj = (ExImporter.ProjectTrack)ctx.Data;

			if(proj.workitems == null || !proj.workitems.Any())
				return Enumerable.Empty<EmploymentInfo>();

			return proj.workitems
				.Where(IsWorkitemValidForImport)
				.SelectMany(x => CreateEmployments(ctx, x));
		}

		/// <summary>
		/// Only items in the deleted state are skipped; any other state, including closed, is
		/// imported.
		/// </summary>
		static bool IsWorkitemValidForImport(ExImporter.WorkItemType wi)
		{
			return wi.state != ExImporter.WorkItemTypeState.deleted;
		}

		#endregion
		//===========================================================
		#region MasterMind-specific code

		private static IEnumerable<EmploymentInfo> CreateEmployments(ImportContext ctx, ExImporter.PlanItemType wi)
		{
			var TotalAmount = Calc.WorkAmount.Zero;

			var ImportedPerformers =
				wi.performer == null ? Enumerable.Empty<ExImporter.WorkItemTypePerformer>() : wi.performer;

			bool TakeOffEff = ctx.Project.ImportSettings.TakeIntoPerformerEfficiency;

			// Participation is the participation percentage (100 as the fallback) times the
			// performer's efficiency when TakeIntoPerformerEfficiency is off; when it is on,
			// efficiency is applied to the amount later instead. The query is not materialized, so
			// Any, Sum and SelectMany each rerun the lookups.
			var performers = ImportedPerformers
				.Select((perf) => new {
					Link = ctx.GetPerformer(perf.ID),
					Participation = CoreX.Strings.ToInt32(perf.participation, 100) * (TakeOffEff ? 1d : ctx.EfficiencyOf(ctx.GetPerformer(perf.ID)))
				});

			// The end of each period is clamped to be no earlier than its start: a start on day 10
			// with a finish on day 8 gives the range 10..10.
			var ranges = wi.period
				.Select(p => new Calc.DaysRange(p.start, Calc.DateTimeTools.Max(p.start, p.finish)));

			TotalAmount = new Calc.WorkAmount(wi.amount, 1);

			// Aggregate needs at least one period; the union of all periods is used only to
			// resolve the milestone.
			var range = ranges.Aggregate((x, y) => Calc.DaysRange.Union(x, y));

			int progress = Progress2Int(wi.progress);

			var msLink = ctx.GetMilestone(wi.milestone, range);

			if(performers.Any()) {
				// Shares are normalized by the total, so participations of 100 and 50 give two
				// thirds and one third of the amount.
				double totalParticipation = performers.Sum(x => x.Participation);

				return performers.SelectMany(
					perf => CreateEmployments(ctx, msLink, perf.Link, TotalAmount * (perf.Participation / totalParticipation), progress, ranges, wi.ID));
			} else
				return CreateEmployments(ctx, msLink, null, TotalAmount, progress, ranges, wi.ID);
		}

		/// <summary>
		/// Moves min(maxWork, WorkLeft) out of WorkLeft and returns it: WorkLeft 5 with maxWork 3
		/// returns 3 and leaves 2. It returns zero if either input is zero.
		/// </summary>
		private static Calc.WorkAmount PickWork(ref Calc.WorkAmount WorkLeft, Calc.WorkAmount maxWork)
		{
			if(WorkLeft.IsZero || maxWork.IsZero)
				return Calc.WorkAmount.Zero;

			var tmp = Calc.WorkAmount.Min(maxWork, WorkLeft);

			WorkLeft = WorkLeft - tmp;

			return tmp;
		}

		private static IEnumerable<EmploymentInfo> CreateEmployments(
			ImportContext ctx,
			MilestoneLink ms,
			PerformerLink perfL, Calc.WorkAmount Amount,
			double progress,
			IEnumerable<Calc.DaysRange> ranges,
			string artifactID)
		{
			var cal = ctx.CalendarOf(perfL);

			if(ctx.Project.ImportSettings.TakeIntoPerformerEfficiency) {
				Amount *= ctx.EfficiencyOf(perfL);
			}

			var AmountCompleted = Amount * (progress / 100);
			var AmountIncomplete = Amount - AmountCompleted;

			// Days are counted as the performer's working days; if no range has any, plain range
			// lengths are used, and a zero count then throws.
			var range2days = new Func<Calc.DaysRange, int>(x => RangeTools.WorkDaysCount(x, cal));
			var allDays = ranges.Sum(range2days);
			if(allDays == 0)
				allDays = ranges.Sum(x => x.Length);
			if(allDays == 0)
				throw new InvalidOperationException();

			// One rate for all ranges: an amount of 10 over ranges of 3 and 2 workdays gives 2 per
			// day, so the ranges get quotas of 6 and 4.
			var amtPerDay = Amount / allDays;

			// Trace with 10 units at 40% progress over ranges of 3 and 2 days: range one gets 4
			// completed (first 2 days) and 2 incomplete (last day); range two gets 4 incomplete.
			foreach(var range in ranges) {
				var days = RangeTools.WorkDays(range, cal).ToArray();

				if(days.Length == 0)
					days = range.GetDays().ToArray();

				int workdays = days.Length;

				//------- completed part ------------
				var workAmt = amtPerDay * workdays;
				// Completed work is drawn first from each range's quota, so it fills earlier
				// ranges before incomplete work appears there.
				var workAmt2 = PickWork(ref AmountCompleted, workAmt);

				if(!workAmt2.IsZero) {
					// Completed work covers this many days, rounded up and at least one: 3 units
					// at 2 per day cover 2 days counted from the range start.
					int periodDays = Math.Max(1, Calc.Numbers.Roundup(workAmt2 / amtPerDay));
					var last = days[periodDays - 1];

					var completePeriod = new Calc.DaysRange(range.First, last);

					yield return new EmploymentInfo {
						IsCompleted = true,
						Amount = workAmt2,
						Performer = perfL,
						Range = completePeriod,
						Milestone = ms,
						ArtifactID = artifactID,
					};

					// Only the remainder of this range's quota is left for incomplete work.
					workAmt -= workAmt2;
				}

				//------- incomplete part -----------
				var workAmt3 = PickWork(ref AmountIncomplete, workAmt);
				if(!workAmt3.IsZero) {
					int periodDays = Math.Max(1, Calc.Numbers.Roundup(workAmt3 / amtPerDay));
					// The incomplete period is anchored at the range end and counts back
					// periodDays days, clamped to the first day of the range.
					var first = days[Math.Max(0, days.Length - periodDays)];

					var incompletePeriod = new Calc.DaysRange(first, range.Last);

					yield return new EmploymentInfo {
						IsCompleted = false,
						Amount = workAmt3,
						Performer = perfL,
						Range = incompletePeriod,
						Milestone = ms,
						ArtifactID = artifactID,
					};
				}
			}
		}

		private static IEnumerable<EmploymentInfo> CreateEmployments(ImportContext ctx, ExImporter.TrackItemType wi)
		{
			var TotalAmount = Calc.WorkAmount.Zero;

			bool TakeOffEff = ctx.Project.ImportSettings.TakeIntoPerformerEfficiency;

			// A missing performer list becomes one entry with a null ID at full participation, so
			// tickets always take the performer branch.
			var ImportPerformer = wi.performer ?? new[] { new ExImporter.WorkItemTypePerformer { ID = null, participation = "100" } };

			var performers = ImportPerformer
				.Select((perf) => new {
					Link = ctx.GetPerformer(perf.ID),
					Participation = CoreX.Strings.ToInt32(perf.participation, 100) * (TakeOffEff ? 1d : ctx.EfficiencyOf(ctx.GetPerformer(perf.ID)))
				});

			// ToList forces the lookups so that a KeyNotFoundException raised while resolving
			// performers becomes a failure message naming the ticket ID and name.
			try {
				performers = performers.ToList();
			} catch(KeyNotFoundException) {
				var msg = new PrjObjects.FailMessage(
						string.Format(RStrings.GetString(StringResource.TaskPerformerNotFound), wi.ID, wi.name),
						string.Format(RStrings.GetString(StringResource.SpecifyTaskPerformer), wi.ID, wi.name));
				throw new PrjObjects.OperationFailedException(msg);
			}

			TotalAmount = new Calc.WorkAmount(wi.amount, 1);

			int progress = 0;

			// Closed tickets count as fully done, whatever their progress field says.
			if(wi.state == ExImporter.WorkItemTypeState.closed) {
				progress = 100;
			} else {
				progress = Progress2Int(wi.progress);
			}

			// A ticket has one range, wrapped as a single-element sequence by AsOne for the shared
			// overload.
			var range = ctx.GetTicketRange(wi);
			var msLink = ctx.GetMilestone(wi.milestone, range);

			if(performers.Any()) {
				double TotalParticipation = performers.Sum(x => x.Participation);

				return performers.SelectMany(
					x => CreateEmployments(ctx, msLink, x.Link, TotalAmount * (x.Participation / TotalParticipation), progress, range.AsOne(), wi.ID));
			} else
				return CreateEmployments(ctx, msLink, null, TotalAmount, progress, range.AsOne(), wi.ID);
		}

		/// <summary>
		/// Parses with 0 as the fallback; any value outside 0..100 throws.
		/// </summary>
		private static int Progress2Int(string p)
		{
			int i = CoreX.Strings.ToInt32(p, 0);
			if(i < 0 || i > 100)
				throw new ArgumentOutOfRangeException();
			return i;
		}

		#endregion
	}

	/// <summary>
	/// One part of a performer's work on an item within one range, either its completed or its
	/// incomplete part; Performer is null when a plan item has no performers.
	/// </summary>
	class EmploymentInfo
	{
		public PerformerLink Performer { get; set; }
		public Calc.WorkAmount Amount { get; set; }
		public Calc.DaysRange Range { get; set; }
		public bool IsCompleted { get; set; }

		public MilestoneLink Milestone { get; set; }
		public string ArtifactID { get; set; }
	}
}
