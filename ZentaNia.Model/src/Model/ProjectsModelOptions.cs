/*
 * Holds the global calculation options, a lazily created default calendar and one diagnostic
 * option per problem type, and raises a change notification for each setting. SaveOptions writes
 * the calendar to the given calendar store and the remaining options to an XML file; LoadOptions
 * reads both back. ProblemOptionsUtility converts the per-type problem options to and from XML. On
 * load it always produces exactly one entry for every known problem type, in a dense order
 * starting at zero, whatever the file contains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using PPMObjects;

namespace ZentaNia.Model
{
    [Serializable]
    public class ProjectsModelOptions : NotifyPropertyChanged
    {
        public ProjectsModelOptions()
        {
            this.WorkingDayHours = 8;
            // The default is one third.
            this.WorkingDayTasks = 0.33333333333333333;
            this.CalculationMode = AmountType.Tasks;
            // The default minimum percentage of completion is 20.
            this.MinCompletePercent = 20;
            this.StorageName = string.Empty;
        }

        private double _wdHours;
        public double WorkingDayHours
        {
            get { return _wdHours; }
            set
            {
                if (_wdHours != value)
                {
                    _wdHours = value;
                    Modified("WorkingDayHours");
                }
            }
        }

        private double _wdTasks;
        public double WorkingDayTasks
        {
            get { return _wdTasks; }
            set
            {
                if (_wdTasks != value)
                {
                    _wdTasks = value;
                    Modified("WorkingDayTasks");
                }
            }
        }

        private AmountType _calcMode;
        public AmountType CalculationMode
        {
            get { return _calcMode; }
            set
            {
                if (_calcMode != value)
                {
                    _calcMode = value;
                    Modified("CalculationMode");
                }
            }
        }

        private double _minCompletePercent;
        public double MinCompletePercent
        {
            get { return _minCompletePercent; }
            set
            {
                // Unlike the other scalar settings, this one notifies even when the value is
                // unchanged.
                _minCompletePercent = value;
                Modified("MinCompletePercent");
            }
        }

        private WorkingCalendar _calendar;
        public WorkingCalendar DefaultCalendar
        {
            get
            {
                if (null == _calendar)
                {
                    // The calendar is created on first access, and its any-change trigger is
                    // forwarded as a DefaultCalendar modification.
                    _calendar = new WorkingCalendar();
                    // The receiver is stored in a field for the life of the options object.
                    _CalendarChangedNotifier = new EventReceiver((x, y) => Modified("DefaultCalendar"));
                    _calendar.Triggers.anyChange.AddReceiver(_CalendarChangedNotifier);
                }

                return _calendar;
            }
        }
        public IWeakEvent CalculationModeChanged
        {
            get { return Triggers["CalculationMode"]; }
        }
        public IWeakEvent MinCompletePercentChanged
        {
            get { return Triggers["MinCompletePercent"]; }
        }
        public IWeakEvent WorkingDayTasksChanged
        {
            get { return Triggers["WorkingDayTasks"]; }
        }
        public IWeakEvent WorkingDayHoursChanged
        {
            get { return Triggers["WorkingDayHours"]; }
        }
        private EventReceiver _CalendarChangedNotifier;

        private Dictionary<ProblemType, ProblemDiagnosticOption> _problemDiagnostics;
        public IDictionary<ProblemType, ProblemDiagnosticOption> ProblemDiagnosticOptions
        {
            get { return _problemDiagnostics ?? (_problemDiagnostics = new Dictionary<ProblemType, ProblemDiagnosticOption>()); }
        }

        private string _storageName;
        public string StorageName
        {
            get { return _storageName; }
            set
            {
                _storageName = value;
                Modified("StorageName");
            }
        }

        public void SaveOptions(string xmlPath, ICalendar calendarStore)
        {
            this.DefaultCalendar.Save(calendarStore);

            string[] skipList = new string[] { "WorkingDayHours", "WorkingDayTasks", 
                                                                "CalculationMode",  "MinCompletePercent", 
                                                                "StorageName" };

            System.Xml.Linq.XDocument xml = new System.Xml.Linq.XDocument(this.Properties2XML("Options", skipList));
            // The problem options go under the root in a "problems" element, the same name
            // LoadOptions reads back.
            xml.Root.Add(ProblemOptionsUtility.WriteProblemOptionsSettings(ProblemDiagnosticOptions, "problems"));
            xml.Save(xmlPath);
        }
        public void LoadOptions(string xmlPath, ICalendar iCalendar)
        {
            // The calendar is loaded from its store whether or not the XML file exists.
            this.DefaultCalendar.Load(iCalendar);

            System.Xml.Linq.XDocument mosXml = System.IO.File.Exists(xmlPath) ? System.Xml.Linq.XDocument.Load(xmlPath) : null;

            if (mosXml != null)
            {
                this.XML2Properties(mosXml.Root);
                this.RestoreProblemsOptions(mosXml.Root.Element("problems"));
            }
            else
            {
                // With no file, the problem options are still rebuilt, so every problem type gets
                // a default entry.
                this.RestoreProblemsOptions(null);
            }
        }

        private void RestoreProblemsOptions(System.Xml.Linq.XElement problemsElement)
        {
            IEnumerable<KeyValuePair<ProblemType, ProblemDiagnosticOption>> diagnosticOptions = ProblemOptionsUtility.RestoreProblemOptionsSettings(problemsElement);

            // The dictionary is replaced as a whole, so entries for types not returned by the
            // restore step do not survive.
            this.ProblemDiagnosticOptions.Clear();
            this.ProblemDiagnosticOptions.AddRange(diagnosticOptions);

            // The restore step is expected to yield exactly one option per known problem type.
            Verify.IsTrue(this.ProblemDiagnosticOptions.Count == ProblemsUtility.AllTypes.Count());
        }
    }

    internal static class ProblemOptionsUtility
    {
        public static IEnumerable<KeyValuePair<ProblemType, ProblemDiagnosticOption>> RestoreProblemOptionsSettings(System.Xml.Linq.XElement xe)
        {
            // A missing "problems" element is treated as an empty list, so every type falls back
            // to defaults.
            IEnumerable<System.Xml.Linq.XElement> optionsBranch = xe == null ? new System.Xml.Linq.XElement[0] : xe.Elements(OneOptionElement);

            // GroupJoin keeps each known type once and pairs it with the XML elements whose id
            // matches its Guid. Elements with unknown ids are dropped, and an id that is not a
            // valid Guid makes the Guid constructor throw.
            IEnumerable<KeyValuePair<ProblemType, ProblemDiagnosticOption>> optionsUniversum = ProblemsUtility.AllTypes.GroupJoin(optionsBranch,
                                                                                                                                   t => t.ID,
                                                                                                                                   e => new Guid(e.ReadAttribute("id")),
                                                                                                                                   (type, opts) => new KeyValuePair<ProblemType, ProblemDiagnosticOption>(type, ReadOneOption(opts)));
            // ToList materializes the pairs so the Order values set below stay on these option
            // objects. Without it, enumerating again would rebuild the options from XML.
            optionsUniversum = optionsUniversum.OrderBy(x => x.Value.Order).ToList();
            int order = 0;
            // Orders are renumbered densely. Stored orders 5 and 2 plus one missing entry
            // (int.MaxValue) become 1, 0 and 2; equal orders keep the order of AllTypes, because
            // OrderBy is stable.
            foreach (KeyValuePair<ProblemType, ProblemDiagnosticOption> o in optionsUniversum) o.Value.Order = order++;

            return optionsUniversum;
        }
        private static ProblemDiagnosticOption ReadOneOption(IEnumerable<System.Xml.Linq.XElement> opts)
        {
            // SingleOrDefault throws if two elements share the same id.
            System.Xml.Linq.XElement optionsBranch = opts.SingleOrDefault();
            if (optionsBranch == null)
                return new ProblemDiagnosticOption() { Order = int.MaxValue };

            // A missing order attribute falls back to int.MaxValue and a missing interval to
            // Unlimited, and an interval name that is not valid makes Enum.Parse throw.
            return new ProblemDiagnosticOption()
            {
                Order = optionsBranch.ReadAttribute("order").ToInt32(int.MaxValue),
                Interval = (ProblemDiagnosticInterval)Enum.Parse(typeof(ProblemDiagnosticInterval),
                                                            optionsBranch.ReadAttribute("interval").OrIfEmpty(ProblemDiagnosticInterval.Unlimited.ToString()))
            };
        }

        private const string OneOptionElement = "problemoption";
        public static System.Xml.Linq.XElement WriteProblemOptionsSettings(IEnumerable<KeyValuePair<ProblemType, ProblemDiagnosticOption>> options, string elementName)
        {
            System.Xml.Linq.XElement xe = new System.Xml.Linq.XElement(elementName);
            foreach (KeyValuePair<ProblemType, ProblemDiagnosticOption> o in options)
            {
                xe.Add(WriteOneOption(o));
            }
            return xe;
        }
        private static System.Xml.Linq.XElement WriteOneOption(KeyValuePair<ProblemType, ProblemDiagnosticOption> o)
        {
            // Each option is written as its type Guid, the interval name and the order, the three
            // attributes ReadOneOption reads back.
            return new System.Xml.Linq.XElement(OneOptionElement, new System.Xml.Linq.XAttribute("id", o.Key.ID.ToString()),
                                                                  new System.Xml.Linq.XAttribute("interval", o.Value.Interval.ToString()),
                                                                  new System.Xml.Linq.XAttribute("order", o.Value.Order));
        }
    }
}
