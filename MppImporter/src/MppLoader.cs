/*
 * Reads a project file through the MPXJ reader and turns it into a ProjectPlan holding milestones,
 * performers and work items. The constructor parses the file once and keeps the resulting
 * ProjectFile, and Load then builds the plan header, milestones, resources and work items from it.
 * Work items get their state from the status date, their amount from work rounded to whole
 * minutes, and their periods from splits, resource assignments or the plain task span. Their
 * milestone is the earliest-finishing milestone reachable through successor links, and calendar
 * helpers move period edges onto working days.
 */
using System;
using System.Collections.Generic;
using java.util;
using System.Linq;
using ExternalProjectImporter;
using DateRange = net.sf.mpxj.DateRange;
using Date = System.DateTime;
using ZentaNia.Calculation;
using net.sf.mpxj.reader;
using net.sf.mpxj;

namespace MppImporter
{
    internal class MppLoader
    {
        readonly ProjectFile _project;
        readonly string _sourcePath;
        /// <summary>
        /// Shared empty result for a task without a successor list, which ends the recursion in
        /// AllSuccessorsLazy.
        /// </summary>
        static readonly Task[] NoTaskArray = new Task[0];

        public MppLoader(string mppPath)
        {
            if (string.IsNullOrEmpty(mppPath))
                throw new ArgumentException("mppPath");

            // The path is made absolute so that the reader, new Uri and FileInfo all see the same
            // file; a relative path would make new Uri throw.
            _sourcePath = System.IO.Path.GetFullPath(mppPath);
            var reader = ProjectReaderUtility.getProjectReader(_sourcePath);
            // Parsing happens here, eagerly, so every later method works on the in-memory
            // ProjectFile and the file is not read again, apart from its last write time.
            _project = reader.read(_sourcePath);
        }


        public ProjectPlan Load()
        {
            var root = CreateRoot();
            root.milestones = LoadMilestones();
            root.performers = LoadPerformers();
            root.workitems = LoadWorkitems();
            return root;
        }

        private ProjectPlan CreateRoot()
        {
            var header = _project.getProjectHeader();
            return new ProjectPlan
            {
                name = System.IO.Path.GetFileNameWithoutExtension(_sourcePath),
                dueDate = header.getFinishDate().ToDateTime().Date2String(),
                startDate = header.getStartDate().ToDateTime().Date2String(),
                URL = new Uri(_sourcePath).ToString(),
                ReportDate = ReadStatusDate().Date,
                priority = ReadPriority(),
            };
        }

        private string ReadPriority()
        {
            // The plan priority is taken from the task with ID 0 and written as the numeric
            // priority value.
            var t = _project.getTaskByID(new java.lang.Integer(0));
            return t.getPriority().getValue().ToString();
        }

        private DateTime ReadStatusDate()
        {
            var retval = _project.getProjectHeader().getStatusDate().ToDateTime();
            // A MinValue result is treated as "no status date", and the file's last write time is
            // used, so ReadState and ReportDate always have a reference date.
            if (retval == DateTime.MinValue) return ReadFileDate(_sourcePath);
            return retval;
        }

        private DateTime ReadFileDate(string p)
        {
            var info = new System.IO.FileInfo(p);
            return info.LastWriteTime;
        }

        private milestoneType[] LoadMilestones()
        {
            // The task ID fills both artifactID and ID, and factDate goes through the nullable
            // conversion because a milestone may have no actual finish.
            var ml = _project.getAllTasks().Enumerate<Task>().Where(t => t.getMilestone());
            return ml.Select(m => new milestoneType
            {
                artifactID = m.getID().intValue().ToString(),
                dueDate = m.getFinish().ToDateTime().Date2String(),
                ID = m.getID().intValue().ToString(),
                name = m.getName(),
                factDate = m.getActualFinish().ToDateTimeNullable().Date2String()
            }).ToArray();
        }

        private performerType[] LoadPerformers()
        {
            // Resources with an ID of 0 or below are left out.
            var rl = _project.getAllResources().Enumerate<Resource>().Where(r => r.getID().intValue() > 0);
            return rl.Select(r =>
            {
                var retval = new performerType();
                retval.ID = r.getID().intValue().ToString();
                retval.DisplayName = r.getName();
                retval.attribute = new[]
                {
                    new performerTypeAttribute { name = "Email", value = r.getEmailAddress() ?? string.Empty },
                    new performerTypeAttribute { name = "Username", value = r.getNtAccount() ?? string.Empty },
                };
                return retval;
            }).OrderBy(x => x.ID).ToArray();
        }

        private PlanItemType[] LoadWorkitems()
        {
            // Summary tasks, milestones and tasks without a work value are not work items, so
            // ReadAmount always receives a task with work from this path.
            var workTasks = _project.getAllTasks().Enumerate<Task>().Where(t => !t.getSummary() && !t.getMilestone() && t.getWork() != null);
            // The status date is read once and shared by every task's ReadState call.
            var dtStatus = ReadStatusDate();
            return workTasks.Select(t =>
            {
                var pit = new PlanItemType
                {
                    ID = t.getID().intValue().ToString(),
                    name = t.getName(),
                    state = ReadState(t, dtStatus),
                    progress = ReadProgress(t),
                    amount = ReadAmount(t),
                    amountSpecified = true,
                    period = GetTaskPeriods(t).ToArray(),
                    performer = GetTaskPerformers(t).OrderBy(x => x.ID).ToArray(),
                    milestone = GetTaskMilestone(t),
                };
                return pit;
            }).ToArray();
        }

        private static double ReadAmount(Task t)
        {
            var work = t.getWork();
            if (work == null) return 0;
            // Work is converted to minutes using the project header's settings, rounded to a whole
            // minute, then returned in hours; for example 479.999994 minutes rounds to 480, giving
            // 8.0.
            var min = net.sf.mpxj.Duration.convertUnits(work.getDuration(), work.getUnits(), TimeUnit.MINUTES, t.getParentFile().getProjectHeader()).getDuration();
            var hours = RoundUp(min); //trying to eliminate small fractions
            return hours / 60d;
        }

        private static int RoundUp(double pureMin)
        {
            // Adding just under one half and truncating rounds to the nearest integer, but an
            // exact .5 goes down: 90.5 becomes 90, while 90.5000006 becomes 91.
            const double addFraction = 0.4999995;
            return (int)(pureMin + addFraction);
        }

        private static string ReadProgress(Task t)
        {
            var retval = t.getPercentageComplete();
            // A missing percentage is reported as "0".
            return retval == null ? 0.ToString() : retval.intValue().ToString();
        }

        private string GetTaskMilestone(Task t)
        {
            // Every transitive successor is collected before sorting by finish date, and the first
            // milestone in that order is returned, or null when none is reachable.
            var milestone = AllSuccessorsLazy(t).OrderBy(x => x.getFinish()).FirstOrDefault(x => x.getMilestone());
            return milestone == null ? null : milestone.getID().intValue().ToString();
        }

        private IEnumerable<Task> AllSuccessorsLazy(Task t)
        {
            var list = t.getSuccessors().Enumerate<Relation>();
            if (list == null) return NoTaskArray;
            var current = list.Select(r => r.getTargetTask());
            // Direct successors come first, then each one's successors in turn; a task reached by
            // several paths appears once per path.
            return current.Concat(current.SelectMany(AllSuccessorsLazy));
        }

        private WorkItemTypeState ReadState(Task t, DateTime dtStatus)
        {
            var progress = t.getPercentageComplete();
            // With no percentage the task counts as not started; at exactly 100 it is completed;
            // otherwise the start date decides, so a 0% task that began before the status date is
            // INPROGRESS.
            if (progress == null) return WorkItemTypeState.NOT_STARTED;
            var percents = progress.intValue();

            if (percents == 100) return WorkItemTypeState.COMPLETED;
            return t.getStart().ToDateTime() > dtStatus ? WorkItemTypeState.NOT_STARTED : WorkItemTypeState.INPROGRESS;
        }

        private static IEnumerable<PlanItemTypePeriod> GetTaskPeriods(Task task)
        {
            var periods = GetPeriods(task);
            // Each DaysRange gives its first and last day as the period start and finish, and
            // periods are ordered by start.
            return periods.Select(part => new PlanItemTypePeriod { start = part.First, finish = part.Last }).OrderBy(x => x.start).ToList();
        }

        private static IEnumerable<DaysRange> GetPeriods(Task task)
        {
            // Periods come from the first source present: splits, then resource assignments, then
            // the whole task span.
            var totalRange = new DateRange(task.getStart(), task.getFinish()).ToDaysRange();
            var splits = task.getSplits().Enumerate<DateRange>();
            if (splits != null)
                //Splits follow by Start and Finish dates of each split
                return splits.Select((x, i) => new { start = x.getStart().ToDateTime(), end = x.getEnd().ToDateTime(), index = i })
                    .Where(x => (x.index % 2) == 0)/* starts */
                    .Select(x => DaysRange.Intersect(totalRange, new DaysRange(x.start, getWorkingDayBack(GetCalendar(task), x.end, x.start/*skip non-working day before the start*/))));

            var assignments = task.getResourceAssignments().Enumerate<ResourceAssignment>();
            if (assignments != null)
            {
                // Assignments with no work or zero work add no range.
                var rangesOfAssignments = (from ta in assignments
                                          where HasWork(ta)
                                          from rng in RangesOfAssignment(ta, GetCalendar(task))
                                          select rng).ToList();

                // The per-assignment ranges are merged, and Merge is given the task's
                // non-working-day test.
                return DaysRange.Merge(rangesOfAssignments, x => IsNotWorkingDay(task, x));
            }
            return new[] { totalRange };
        }

        private static IEnumerable<DaysRange> RangesOfAssignment(ResourceAssignment assignment, ProjectCalendar calendar)
        {
            // One range per assignment, running from its start day to its finish day.
            var planned = new DateRange(assignment.getStart(), assignment.getFinish()).ToDaysRange();
            return Enumerable.Repeat(planned, 1).ToList();
        }

        /// <summary>
        /// Cuts every split out of the planned range, keeping the pieces before and after it;
        /// planned days 1–10 with a split of 4–6 leave 1–3 and 7–10.
        /// </summary>
        private static IEnumerable<DaysRange> ExcludeRanges(DaysRange planned, List<DaysRange> splits)
        {
            var ranges = new List<DaysRange> { planned };
            foreach (var split in splits)
            {
                var intersected = ranges.Where(x => x.Intersects(split)).ToList();
                intersected.ForEach(x =>
                {
                    ranges.Remove(x);
                    if (split.First > x.First)
                        ranges.Add(new DaysRange(x.First, split.First.AddDays(-1)));
                    if (split.Last < x.Last)
                        ranges.Add(new DaysRange(split.Last.AddDays(1), x.Last));
                });
            }
            return ranges;
        }

        private static DaysRange Assignment2Range(TimephasedResourceAssignment a, ProjectCalendar calendar)
        {
            // With a calendar, the start moves forward to a working day no later than the finish,
            // and the finish moves back to a working day no earlier than the start.
            if (calendar != null)
                return new DaysRange(getWorkingDayForward(calendar, a.getStart().ToDateTime(), a.getFinish().ToDateTime()),
                                     getWorkingDayBack(calendar, a.getFinish().ToDateTime(), a.getStart().ToDateTime()));
            return new DateRange(a.getStart(), a.getFinish()).ToDaysRange();
        }

        static bool IsNotWorkingDay(Task t, Date date)
        {
            var taskCalendar = GetCalendar(t);
            // Uses the task calendar, or the project calendar when the task has none.
            return !taskCalendar.isWorkingDate(date.ToJavaDate());
        }

        static bool HasWork(ResourceAssignment x)
        {
            var work = x.getWork();
            // Missing work and zero-duration work both count as no work.
            return work != null && work.getDuration() != 0;
        }

        static ProjectCalendar GetCalendar(Task t)
        {
            var calendar = t.getCalendar();
            if (calendar != null) return calendar;
            return t.getParentFile().getCalendar();
        }

        private static Date getWorkingDayBack(ProjectCalendar projectCalendar, Date last, Date minValue)
        {
            var lastTimeSpan = last.TimeOfDay;
            var startTimeSpan = projectCalendar.getStartTime(last.ToJavaDate()).TimeOfDay();
            // An end time at or before that day's calendar start time means no work was done that
            // day, so the previous day is taken.
            if (lastTimeSpan <= startTimeSpan)
                last = last.AddDays(-1);
            // Then non-working days are skipped backwards, for example Sunday and Saturday back to
            // Friday, but never past minValue.
            while (last > minValue && !projectCalendar.isWorkingDate(last.ToJavaDate()))
                last = last.AddDays(-1);
            return last;
        }

        private static Date getWorkingDayForward(ProjectCalendar projectCalendar, Date first, Date maxValue)
        {
            var firstTimeSpan = first.TimeOfDay;
            var finishTimeSpan = projectCalendar.getFinishTime(first.ToJavaDate()).TimeOfDay();
            // A start at or after that day's calendar finish time means work begins the next day,
            // so for example Friday 17:00 becomes Saturday and then Monday.
            if (firstTimeSpan >= finishTimeSpan)
                first = first.AddDays(1);
            while (first < maxValue && !projectCalendar.isWorkingDate(first.ToJavaDate()))
                first = first.AddDays(1);
            return first;
        }

        private static IEnumerable<WorkItemTypePerformer> GetTaskPerformers(Task task)
        {
            // Assignments without a resource are skipped.
            var assignments = task.getResourceAssignments().Enumerate<ResourceAssignment>().Where(asign => asign.getResource() != null);
            // Assignment units are rounded to an integer the same way as minutes, so 50.4 gives
            // "50".
            return assignments.Select(assign => new WorkItemTypePerformer { ID = assign.getResource().getID().intValue().ToString(), participation = RoundUp(assign.getUnits().doubleValue()).ToString() }).ToList();
        }
    }

    internal class RangeUtils
    {
    }
}
