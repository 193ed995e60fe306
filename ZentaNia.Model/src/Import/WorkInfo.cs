/*
 * Collects the employments that make up one work during import and derives the work's range,
 * amount, shared skills, milestone, name and main skill. AddEmployment accumulates these as
 * employments arrive. ResolveName first takes the name and skill from a matching existing work or
 * from the shared skills. It then replaces the name using the external work items whose IDs match
 * the employments, which WorkItemInfo flattens from either a plan or a track.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZentaNia.Calculation;
using ZentaNia.Model;
using ZentaNia.Core;

namespace ZentaNia.Import
{
    using W = Model.WorkPart;
    using E = Model.Employment;
	internal class WorkInfo
	{
        /// <summary>
        /// Flattened external work item. A missing start or finish gives an empty range, and
        /// ResolveName passes NaN for an unspecified amount.
        /// </summary>
        private class WorkItemInfo
        {
            public string ID { get; set; }
            public string Name { get; set; }
            public DaysRange Range { get; set; }
            public double Amount { get; set; }
            public WorkItemInfo( string id, string name, DateTime start, DateTime finish, double amount)
            {
                ID = id;
                Name = name;
                Amount = amount;
                if (start == DateTime.MinValue || finish == DateTime.MinValue) Range = new DaysRange();
                else Range = new DaysRange(start, finish);
            }
        }

        List<EmploymentInfo> _employments = new List<EmploymentInfo>();
		public WorkInfo()
		{
            Amount = WorkAmount.Zero;
            Skills = new List<string>();
        }
		/// <summary>
		/// The list is private and only AddEmployment adds to it, so range, amount and skills stay
		/// in step with it.
		/// </summary>
		public IEnumerable<EmploymentInfo> Employments
		{
			get { return _employments.AsReadOnly(); }
		}
		public MilestoneLink Milestone { get; set; }
		public WorkAmount Amount { get; set; }
        public List<string> Skills { get; private set; }
        /// <summary>
        /// entire work range
        /// </summary>
		public DaysRange Range { get; set; }
		public string Name { get; set; }
        public string MajorSkill { get; set; }
		/// <summary>
		/// Widens the range and adds the amount for each employment. Skills start as the first
		/// performer's skills and then shrink to those every added performer shares, so {A, B}
		/// followed by {B, C} leaves {B}. The milestone comes from the first employment that has
		/// one, else from the context's deadline milestone, and once set it is not replaced.
		/// </summary>
		internal void AddEmployment(ImportContext ctx, EmploymentInfo emp)
		{
            bool first = !_employments.Any();
            this._employments.Add(emp);
            Range = DaysRange.Union(Range, emp.Range);
            Amount = Amount + emp.Amount;
            if (first)
            {
                Skills.AddRange(ctx.SkillOf(emp.Performer));
            }
            else
            {
                var s = Skills.Intersect(ctx.SkillOf(emp.Performer)).ToArray();
                Skills.Clear();
                Skills.AddRange(s);
            }
            if (Milestone == null)
            {
                Milestone = emp.Milestone ?? ctx.GetMilestone( ImportContext.DeadLine ); // корректируем дату окончания
            }
		}

        /// <summary>
        /// Finds the first existing work whose distinct employment IDs are more than 90% present in
        /// this work, and takes its name and skill. Without a match, the first shared skill becomes
        /// the main skill and feeds a formatted name. If no skill is shared, the name is empty.
        /// </summary>
        internal void ResolveNameSkill(IEnumerable<WorkPart> existingWorks)
        {
            // find existing work by matching workers
            var exWork = existingWorks.FirstOrDefault(w => EmploymentsIdentity(w) > 0.9);
            if (exWork != null)
            {
                Name = exWork.Name;
                MajorSkill = exWork.Skill;
            }
            else
            {
                MajorSkill = Skills.FirstOrDefault();
                if (string.IsNullOrEmpty(MajorSkill))
                {
                    Name = string.Empty;
                }
                else
                {
                    Name = string.Format(RStrings.GetString(StringResource.FormatWorkNameFromSkill), MajorSkill);
                }
            }
        }
		/// <summary>
		/// Sets the final name. The name from ResolveNameSkill stays unless there are external
		/// items whose ID equals one of this work's employment ArtifactIDs.
		/// </summary>
		internal void ResolveName( ImportContext ctx, IEnumerable<WorkPart> existingWorks )
		{
            ResolveNameSkill(existingWorks);
			List<WorkItemInfo> wi = new List<WorkItemInfo>();
			
			// Plan items use the earliest period start and the latest period finish, while track
			// items carry a single start and finish. Unspecified values become MinValue or NaN.
			if (ctx.Data is ExternalProjectImporter.ProjectPlan)
			{
				wi.AddRange((ctx.Data as ExternalProjectImporter.ProjectPlan).workitems
					.Select(
						i=>new WorkItemInfo
							(i.ID, i.name,
								i.period.Any() ? i.period.Min(p=>p.start) : DateTime.MinValue,
								i.period.Any() ? i.period.Max(p=>p.finish) : DateTime.MinValue,
								i.amountSpecified ? i.amount : double.NaN)
				));
			}
			else if (ctx.Data is ExternalProjectImporter.ProjectTrack)
			{
				wi.AddRange((ctx.Data as ExternalProjectImporter.ProjectTrack).workitems
					.Select(
						i => new WorkItemInfo
							(i.ID, i.name,
								i.startSpecified ? i.start : DateTime.MinValue,
								i.finishSpecified ? i.finish : DateTime.MinValue,
								i.amountSpecified ? i.amount : double.NaN)
				));
            }
            var ids = Employments.Select(e => e.ArtifactID).ToArray();
            wi = wi.Where(i => ids.Contains(i.ID)).ToList();

            // With no matching items, the name from ResolveNameSkill is kept.
            if (!wi.Any()) return;
            // Task names are shortened with dots to this length before they go into the work name.
            int MAX_TASKNAMEINWORKNAME = 226;
            if (wi.Count == 1)
            {
                // format: "Task name"
                if (string.IsNullOrEmpty(wi.Single().Name)) return;
                Name = wi.Single().Name.TrimWithDots(MAX_TASKNAMEINWORKNAME);
            }
            else
            {
                var frmt = new FormatNumberStringConverter
                {
                    String1 = RStrings.GetString(StringResource.TaskForWork1),
                    String234 = RStrings.GetString(StringResource.TaskForWork234),
                    String56789 = RStrings.GetString(StringResource.TaskForWork56789)
                };
                // format: "Task name (and, another, task)"
                WorkItemInfo mainWI = AnalyseItems(wi);
                // No item stands out, so the name only states how many tasks there are, using the
                // converter's count-based resource strings.
                if (mainWI == null)
                {
                    Name = frmt.GetString(wi.Count);
                }
                else
                {
                    var mainName = mainWI.Name;
                    Contract.IsFalse(string.IsNullOrEmpty(mainName));
                    // The resource uses %% as its placeholder, which is turned into {0}. The count
                    // of the other tasks fills the next argument, so four items give the main name
                    // plus the string for 3.
                    Name = string.Format(RStrings.GetString(StringResource.FormatWorkNameWithWorkItem).Replace("%%", "{0}"), mainName.TrimWithDots(MAX_TASKNAMEINWORKNAME), frmt.GetString(wi.Count - 1), string.Empty);
                }
            }
		}

        /// <summary>
        /// Picks the main item: the first with the largest specified amount if that amount is above
        /// zero, else the first with the longest range, else the first with a non-empty name.
        /// Returns null when none of these applies. Amounts 3, NaN, 5 pick the 5; if all amounts
        /// are NaN or 0, the choice falls back to ranges.
        /// </summary>
        private WorkItemInfo AnalyseItems(IEnumerable<WorkItemInfo> items)
        {
            if (!items.Any()) return null;
			// selecting by amount
			var maxAmount = items.Where(i=>!double.IsNaN(i.Amount)).MaxOrDefault(i=>i.Amount);
            if (maxAmount > double.Epsilon)
            {
                return items.FirstOrDefault(i => maxAmount.ApproximatelyEquals(i.Amount));
            }
            // selecting by range
            var maxRange = items.MaxOrDefault(i=>(int)i.Range.Length);
            if (maxRange > 0)
            {
                return items.FirstOrDefault(i => i.Range.Length == maxRange);
            }
            // first with non empty name
            return items.FirstOrDefault( i => !string.IsNullOrEmpty( i.Name ));
        }

        /// <summary>
        /// Share of the other work's distinct employment IDs that also occur here. Nine of its ten
        /// gives 0.9, which fails the &gt; 0.9 test, and IDs found only in this work do not lower
        /// the value.
        /// </summary>
        private double EmploymentsIdentity( W w )
        {
            var workersInThisOne = Employments.Select(e => e.ArtifactID).Distinct();
            var workersInInput = w.Employments.Select(e => e.ArtifactID).Distinct();
            return (double)workersInThisOne.Intersect(workersInInput).Count() / (double)workersInInput.Count();
        }
    }
}
