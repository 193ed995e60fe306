// Stand-in for the MPXJ project model (net.sf.mpxj, used through IKVM): the project, its header,
// tasks, resources, assignments, links, calendars and durations, with the members that
// MppImporter calls. net.sf.mpxj.mpp.MPPReader fills it.
using System;
using System.Collections.Generic;
using Date = java.util.Date;

namespace net.sf.mpxj
{
    public sealed class ProjectFile
    {
        internal readonly ProjectHeader Header = new ProjectHeader();
        internal readonly List<Task> Tasks = new List<Task>();
        internal readonly List<Resource> Resources = new List<Resource>();
        internal ProjectCalendar Calendar;

        public ProjectHeader getProjectHeader()
        {
            return Header;
        }

        public Task getTaskByID(java.lang.Integer id)
        {
            return Tasks.Find(t => t.ID == id.intValue());
        }

        public java.util.List getAllTasks()
        {
            return new java.util.ArrayList(Tasks);
        }

        public java.util.List getAllResources()
        {
            return new java.util.ArrayList(Resources);
        }

        /// <summary>The project's default calendar.</summary>
        public ProjectCalendar getCalendar()
        {
            return Calendar;
        }
    }

    public sealed class ProjectHeader
    {
        internal Date StartDate, FinishDate, StatusDate;

        public Date getStartDate()
        {
            return StartDate;
        }

        public Date getFinishDate()
        {
            return FinishDate;
        }

        /// <summary>Null when the project has no status date.</summary>
        public Date getStatusDate()
        {
            return StatusDate;
        }
    }

    public sealed class Task
    {
        internal ProjectFile File;
        internal int ID;
        internal string Name;
        internal bool Milestone, Summary;
        internal Date Start, Finish, ActualFinish;
        internal Duration Work;
        internal java.lang.Number PercentComplete;
        internal Priority Priority;
        internal ProjectCalendar Calendar;
        internal List<DateRange> Splits;
        internal readonly List<Relation> Successors = new List<Relation>();
        internal readonly List<ResourceAssignment> Assignments = new List<ResourceAssignment>();

        public java.lang.Integer getID()
        {
            return new java.lang.Integer(ID);
        }

        public string getName()
        {
            return Name;
        }

        public bool getMilestone()
        {
            return Milestone;
        }

        public bool getSummary()
        {
            return Summary;
        }

        public Date getStart()
        {
            return Start;
        }

        public Date getFinish()
        {
            return Finish;
        }

        public Date getActualFinish()
        {
            return ActualFinish;
        }

        /// <summary>Null when the task has no work.</summary>
        public Duration getWork()
        {
            return Work;
        }

        /// <summary>Null when the file gives none.</summary>
        public java.lang.Number getPercentageComplete()
        {
            return PercentComplete;
        }

        public Priority getPriority()
        {
            return Priority;
        }

        /// <summary>The links to the tasks that follow this one.</summary>
        public java.util.List getSuccessors()
        {
            return new java.util.ArrayList(Successors);
        }

        /// <summary>
        /// Null unless the task is split; else its working parts and the gaps between them, in
        /// turn, starting and ending with a working part.
        /// </summary>
        public java.util.List getSplits()
        {
            return Splits == null ? null : new java.util.ArrayList(Splits);
        }

        public java.util.List getResourceAssignments()
        {
            return new java.util.ArrayList(Assignments);
        }

        /// <summary>Null when the task follows the project's calendar.</summary>
        public ProjectCalendar getCalendar()
        {
            return Calendar;
        }

        public ProjectFile getParentFile()
        {
            return File;
        }
    }

    public sealed class Priority
    {
        private readonly int _value;

        internal Priority(int value)
        {
            _value = value;
        }

        public int getValue()
        {
            return _value;
        }
    }

    /// <summary>A link from a task to the task that follows it.</summary>
    public sealed class Relation
    {
        private readonly Task _target;

        internal Relation(Task target)
        {
            _target = target;
        }

        public Task getTargetTask()
        {
            return _target;
        }
    }

    public sealed class Resource
    {
        internal int ID;
        internal string Name, EmailAddress, NtAccount;

        public java.lang.Integer getID()
        {
            return new java.lang.Integer(ID);
        }

        public string getName()
        {
            return Name;
        }

        public string getEmailAddress()
        {
            return EmailAddress;
        }

        public string getNtAccount()
        {
            return NtAccount;
        }
    }

    public sealed class ResourceAssignment
    {
        internal Date Start, Finish;
        internal Duration Work;
        internal Resource Resource;
        internal java.lang.Number Units;
        internal readonly List<TimephasedResourceAssignment> Timephased = new List<TimephasedResourceAssignment>();

        public Date getStart()
        {
            return Start;
        }

        public Date getFinish()
        {
            return Finish;
        }

        public Duration getWork()
        {
            return Work;
        }

        /// <summary>Null for an assignment that names no resource of the project.</summary>
        public Resource getResource()
        {
            return Resource;
        }

        /// <summary>Percent of the resource's time: 100 is full time.</summary>
        public java.lang.Number getUnits()
        {
            return Units;
        }
    }

    /// <summary>A stretch of an assignment over which its work is spread evenly.</summary>
    public sealed class TimephasedResourceAssignment
    {
        private readonly Date _start, _finish;
        internal readonly double Hours;

        internal TimephasedResourceAssignment(Date start, Date finish, double hours)
        {
            _start = start;
            _finish = finish;
            Hours = hours;
        }

        public Date getStart()
        {
            return _start;
        }

        public Date getFinish()
        {
            return _finish;
        }
    }

    public sealed class DateRange
    {
        private readonly Date _start, _end;

        public DateRange(Date start, Date end)
        {
            _start = start;
            _end = end;
        }

        public Date getStart()
        {
            return _start;
        }

        public Date getEnd()
        {
            return _end;
        }
    }

    public enum TimeUnit
    {
        MINUTES,
        HOURS
    }

    public sealed class Duration
    {
        private readonly double _duration;
        private readonly TimeUnit _units;

        internal Duration(double duration, TimeUnit units)
        {
            _duration = duration;
            _units = units;
        }

        public double getDuration()
        {
            return _duration;
        }

        public TimeUnit getUnits()
        {
            return _units;
        }

        public static Duration convertUnits(double duration, TimeUnit fromUnits, TimeUnit toUnits, ProjectHeader defaults)
        {
            return new Duration(duration * Minutes(fromUnits) / Minutes(toUnits), toUnits);
        }

        private static double Minutes(TimeUnit units)
        {
            return units == TimeUnit.HOURS ? 60 : 1;
        }
    }

    /// <summary>Numbered as MS Project numbers the days of the week.</summary>
    public enum Day
    {
        SUNDAY = 1,
        MONDAY,
        TUESDAY,
        WEDNESDAY,
        THURSDAY,
        FRIDAY,
        SATURDAY
    }

    /// <summary>
    /// Working hours by day of the week and by exception dates; what a calendar leaves out comes
    /// from its base calendar.
    /// </summary>
    public sealed class ProjectCalendar
    {
        internal ProjectCalendar BaseCalendar;
        internal readonly Dictionary<Day, TimeSpan[]> WeekDays = new Dictionary<Day, TimeSpan[]>();
        internal readonly List<CalendarException> Exceptions = new List<CalendarException>();

        /// <summary>Days from From to To that keep other hours; no hours means a day off.</summary>
        internal sealed class CalendarException
        {
            internal DateTime From, To;
            internal TimeSpan[] Hours;
        }

        public bool isWorkingDate(Date date)
        {
            return HoursOf(date.Local.Date).Length > 0;
        }

        /// <summary>The time the day's work starts, or null on a day off.</summary>
        public Date getStartTime(Date date)
        {
            var day = date.Local.Date;
            var hours = HoursOf(day);
            return hours.Length == 0 ? null : new Date(day + hours[0]);
        }

        /// <summary>The time the day's work ends, or null on a day off.</summary>
        public Date getFinishTime(Date date)
        {
            var day = date.Local.Date;
            var hours = HoursOf(day);
            return hours.Length == 0 ? null : new Date(day + hours[hours.Length - 1]);
        }

        /// <summary>The day's working hours as from, to, from, to ... times of day.</summary>
        private TimeSpan[] HoursOf(DateTime day)
        {
            var exception = Exceptions.Find(e => e.From.Date <= day && day <= e.To);
            if (exception != null)
                return exception.Hours;
            TimeSpan[] hours;
            if (WeekDays.TryGetValue((Day)((int)day.DayOfWeek + 1), out hours))
                return hours;
            return BaseCalendar == null ? new TimeSpan[0] : BaseCalendar.HoursOf(day);
        }
    }
}
