// Stand-in for MPXJ's readers (net.sf.mpxj.reader, net.sf.mpxj.mpp, used through IKVM). A reader
// of the binary .mpp format would outgrow every caller, so MPPReader reads the project as MS
// Project saves it as XML (MSPDI), whatever the file's extension: calendars, tasks with their
// predecessor links, resources and assignments; a task's splits come from its assignments'
// timephased work.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using net.sf.mpxj.mpp;
using Date = java.util.Date;

namespace net.sf.mpxj.reader
{
    public abstract class ProjectReader
    {
        public abstract ProjectFile read(string name);
    }

    public static class ProjectReaderUtility
    {
        /// <summary>The reader for the file's kind, told by its extension.</summary>
        public static ProjectReader getProjectReader(string name)
        {
            // Only the .mpp extension gets a reader in this stub, unlike MPXJ, which also maps
            // other extensions (such as .mpx and .xml) to their own readers.
            if (string.Equals(Path.GetExtension(name), ".mpp", StringComparison.OrdinalIgnoreCase))
                return new MPPReader();
            throw new ArgumentException("No reader for the file " + name);
        }
    }
}

namespace net.sf.mpxj.mpp
{
    public sealed class MPPReader : reader.ProjectReader
    {
        private XNamespace _ns;

        public override ProjectFile read(string name)
        {
            var root = XDocument.Load(name).Root;
            _ns = root.Name.Namespace;
            var file = new ProjectFile();

            var calendars = List(root, "Calendars", "Calendar").ToDictionary(c => Text(c, "UID"), ReadCalendar);
            foreach (var c in List(root, "Calendars", "Calendar"))
                calendars[Text(c, "UID")].BaseCalendar = Find(calendars, Text(c, "BaseCalendarUID"));
            file.Calendar = Find(calendars, Text(root, "CalendarUID"));
            file.Header.StartDate = ToDate(Text(root, "StartDate"));
            file.Header.FinishDate = ToDate(Text(root, "FinishDate"));
            file.Header.StatusDate = ToDate(Text(root, "StatusDate"));

            var tasks = new Dictionary<string, Task>();
            foreach (var t in List(root, "Tasks", "Task"))
            {
                var work = ToHours(Text(t, "Work"));
                var percent = Text(t, "PercentComplete");
                var task = new Task
                {
                    File = file,
                    ID = int.Parse(Text(t, "ID")),
                    Name = Text(t, "Name"),
                    Milestone = Text(t, "Milestone") == "1",
                    Summary = Text(t, "Summary") == "1",
                    Start = ToDate(Text(t, "Start")),
                    Finish = ToDate(Text(t, "Finish")),
                    ActualFinish = ToDate(Text(t, "ActualFinish")),
                    // A task without work gives no duration at all.
                    Work = work > 0 ? new Duration(work, TimeUnit.HOURS) : null,
                    PercentComplete = percent == null ? null : new java.lang.Integer(int.Parse(percent)),
                    // MS Project's default priority is 500 (medium).
                    Priority = new Priority(int.Parse(Text(t, "Priority") ?? "500")),
                    Calendar = Find(calendars, Text(t, "CalendarUID")),
                };
                tasks.Add(Text(t, "UID"), task);
                file.Tasks.Add(task);
            }
            // Each link is kept only as a successor of its predecessor, and only its target is
            // recorded; its type and lag are dropped. MPXJ also records the link among the target
            // task's predecessors and keeps its type and lag.
            foreach (var t in List(root, "Tasks", "Task"))
                foreach (var link in t.Elements(_ns + "PredecessorLink"))
                    Find(tasks, Text(link, "PredecessorUID"))?.Successors.Add(new Relation(tasks[Text(t, "UID")]));

            var resources = new Dictionary<string, Resource>();
            foreach (var r in List(root, "Resources", "Resource"))
            {
                var resource = new Resource
                {
                    ID = int.Parse(Text(r, "ID")),
                    Name = Text(r, "Name"),
                    EmailAddress = Text(r, "EmailAddress"),
                    NtAccount = Text(r, "NTAccount"),
                };
                resources.Add(Text(r, "UID"), resource);
                file.Resources.Add(resource);
            }

            foreach (var a in List(root, "Assignments", "Assignment"))
            {
                var work = Text(a, "Work");
                var assignment = new ResourceAssignment
                {
                    Start = ToDate(Text(a, "Start")),
                    Finish = ToDate(Text(a, "Finish")),
                    Work = work == null ? null : new Duration(ToHours(work), TimeUnit.HOURS),
                    // Unassigned work names resource -65535, which the project doesn't hold.
                    Resource = Find(resources, Text(a, "ResourceUID")),
                    // The file gives a fraction: 1 is full time.
                    Units = new java.lang.Number(XmlConvert.ToDouble(Text(a, "Units") ?? "1") * 100),
                };
                // Types 1 and 2 are the assignment's remaining and actual work.
                foreach (var tp in a.Elements(_ns + "TimephasedData").Where(x => Text(x, "Type") == "1" || Text(x, "Type") == "2"))
                    assignment.Timephased.Add(new TimephasedResourceAssignment(ToDate(Text(tp, "Start")), ToDate(Text(tp, "Finish")), ToHours(Text(tp, "Value"))));
                Find(tasks, Text(a, "TaskUID"))?.Assignments.Add(assignment);
            }
            foreach (var task in file.Tasks)
                task.Splits = Splits(task.Assignments.SelectMany(x => x.Timephased));
            return file;
        }

        /// <summary>
        /// The working parts of a task and the gaps between them, in turn; a gap is a stretch
        /// without work after all the work before it. Null when there is no gap.
        /// </summary>
        private static List<DateRange> Splits(IEnumerable<TimephasedResourceAssignment> parts)
        {
            var splits = new List<DateRange>();
            Date start = null, end = null;
            var gap = false;
            foreach (var part in parts.OrderBy(x => x.getStart()))
            {
                if (part.Hours == 0)
                {
                    gap |= start != null && part.getStart().CompareTo(end) >= 0;
                    continue;
                }
                if (gap)
                {
                    splits.Add(new DateRange(start, end));
                    splits.Add(new DateRange(end, part.getStart()));
                    start = null;
                    gap = false;
                }
                if (start == null)
                    start = part.getStart();
                if (end == null || part.getFinish().CompareTo(end) > 0)
                    end = part.getFinish();
            }
            if (splits.Count == 0)
                return null;
            splits.Add(new DateRange(start, end));
            return splits;
        }

        private ProjectCalendar ReadCalendar(XElement c)
        {
            var calendar = new ProjectCalendar();
            // Week days are numbered 1 (Sunday) to 7; day type 0 and the Exception elements hold
            // the dates that differ.
            foreach (var d in List(c, "WeekDays", "WeekDay").Where(x => Text(x, "DayType") != "0"))
                calendar.WeekDays[(Day)int.Parse(Text(d, "DayType"))] = ReadHours(d);
            foreach (var d in List(c, "WeekDays", "WeekDay").Where(x => Text(x, "DayType") == "0").Concat(List(c, "Exceptions", "Exception")))
            {
                var period = d.Element(_ns + "TimePeriod");
                calendar.Exceptions.Add(new ProjectCalendar.CalendarException
                {
                    From = ToDate(Text(period, "FromDate")).Local,
                    To = ToDate(Text(period, "ToDate")).Local,
                    Hours = ReadHours(d),
                });
            }
            return calendar;
        }

        private TimeSpan[] ReadHours(XElement day)
        {
            if (Text(day, "DayWorking") != "1")
                return new TimeSpan[0];
            return List(day, "WorkingTimes", "WorkingTime")
                .SelectMany(w => new[] { TimeSpan.Parse(Text(w, "FromTime")), TimeSpan.Parse(Text(w, "ToTime")) })
                .ToArray();
        }

        private IEnumerable<XElement> List(XElement parent, string list, string item)
        {
            return parent.Elements(_ns + list).Elements(_ns + item);
        }

        private string Text(XElement parent, string name)
        {
            return (string)parent.Element(_ns + name);
        }

        private static T Find<T>(Dictionary<string, T> byUid, string uid) where T : class
        {
            T value;
            return uid != null && byUid.TryGetValue(uid, out value) ? value : null;
        }

        private static Date ToDate(string text)
        {
            return text == null ? null : new Date(XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Unspecified));
        }

        /// <summary>Hours of an xs:duration such as PT8H30M0S.</summary>
        private static double ToHours(string text)
        {
            return text == null ? 0 : XmlConvert.ToTimeSpan(text).TotalHours;
        }
    }
}
