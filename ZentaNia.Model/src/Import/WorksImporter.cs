/*
 * Groups imported employments into works. Each employment joins the existing works it matches, and
 * when it matches several, those works are merged into one. The builder changes the context's
 * Works collection directly, so works created or merged for earlier employments affect how later
 * ones match.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Model;

#endregion

namespace ZentaNia.Import
{
    internal class WorksImporter
    {
        public static void ImportWorks(ImportContext ctx, LongWorkItem wi)
        {
            var wb = new WorksBuilder(ctx);
            foreach (var e in ctx.Employments)
                wb.AddEmployment(e);
        }
    }

    internal class WorksBuilder
    {
        private ImportContext _ctx;

        public WorksBuilder(ImportContext ctx)
        {
            _ctx = ctx;
        }

        private ICollection<WorkInfo> Works
        {
            get { return _ctx.Works; }
        }

        public void AddEmployment(EmploymentInfo emp)
        {
            var ws = Works.Where(x => IsIntersects(x, emp));
            var w = ToOneWork(ws);
            w.AddEmployment(_ctx, emp);
        }

        private WorkInfo ToOneWork(IEnumerable<WorkInfo> works)
        {
            if (!works.Any())
            {
                var ret = new WorkInfo();
                Works.Add(ret);
                return ret;
            }
            var wi = works.First();
            // The extra works are copied to an array first because removing them from Works
            // changes the collection that the lazy works query reads.
            foreach (var wii in works.Skip(1).ToArray())
            {
                Works.Remove(wii);
                foreach (var w in wii.Employments)
                    wi.AddEmployment(_ctx, w);
            }
            return wi;
        }

        private bool IsIntersects(WorkInfo x, EmploymentInfo emp)
        {
            // A work matches only if three things hold: the days between the two ranges contain no
            // working day of the default calendar, the milestones are equal, and the skills are
            // either both empty or share at least one value.
            if (RangeTools.WorkDaysCount(DaysRange.Between(x.Range, emp.Range), _ctx.Model.Options.DefaultCalendar) > 0)
                return false;

            if (!Equality.IsEquals(x.Milestone, emp.Milestone))
                return false;

            var sk = _ctx.SkillOf(emp.Performer);

            return (!x.Skills.Any() && !sk.Any()) || sk.Intersect(x.Skills).Any();
        }
    }
}
