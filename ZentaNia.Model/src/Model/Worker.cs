/*
 * Holds a project worker's profile and working capacity. Setters report changes through Modified,
 * and the Trigger properties expose per-property events. Efficiency is kept within a fixed range.
 * When it changes, it raises EfficiencyChanged, which the cached efficiency diagram listens to so
 * it can rebuild its function. On save, any skills not yet in the model's skill classifier are
 * added to it.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Windows.Media;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;
using ZentaNia.Elements;
using ZentaNia.Factory;
using PPMObjects;

#endregion

namespace ZentaNia.Model
{
    public class Worker : ObjectModelItem, IObjectWithNotes
    {
        private PPMObjects.WorkerStatus _Status;
        private string _Name;
        private string _Position;
        private ObservableCollection<UserNote> _Notes;
        private ObservableCollection<Attachment> _Attachments;
        private Dictionary<string, string> _Tags;
        private WeakObservableCollection<string> _Skills;
        private Dictionary<string, string> _Contacts;
        private WeakEvent _efficiencyChanged;
        private WorkingCalendar _Calendar = new WorkingCalendar();
        private WorkerCost _cost;
        private double _Efficiency = MAX_EFFICIENCY_VALUE;
        private Color _Color;
        public const double MAX_EFFICIENCY_VALUE = 5d;
        public const double MIN_EFFICIENCY_VALUE = 0.2;
        private DiagramDataItem _lastEff;

        public Worker(ProjectsDataModel m) : base(m)
        {
            // The field starts at MAX_EFFICIENCY_VALUE, so this assignment differs from it and
            // raises Modified and EfficiencyChanged during construction.
            Efficiency = 1d;
            SaveMe += OnSaveMe;
        }

        private void OnSaveMe(object sender, EventArgs e)
        {
            // Except drops skills already in the classifier and duplicates among the worker's own
            // skills; the classifier is saved only when something was added.
            var cl = Model.Classifiers.Skills;
            var dataList = Skills.Except(cl).ToList();
            if (dataList.Count > 0)
            {
                cl.AddRange(dataList);
                cl.Save();
            }
        }

        public override string DefaultName
        {
            get { return RStrings.GetString(StringResource.NewWorkerName); }
        }

        public override string ToString()
        {
            return Name;
        }

        public PPMObjects.WorkerStatus Status
        {
            get { return _Status; }
            // Unlike Calendar, this setter raises Modified even when the value is unchanged; Name,
            // Position and Color behave the same way.
            set
            {
                _Status = value;
                Modified("Status");
            }
        }

        public IWeakEvent StatusTrigger
        {
            get { return Triggers["Status"]; }
        }

        public override string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                Modified("Name");
            }
        }

        public string Position
        {
            get { return _Position; }
            set
            {
                _Position = value;
                Modified("Position");
            }
        }

        public ObservableCollection<UserNote> Notes
        {
            get { return _Notes ?? (_Notes = new ObservableCollection<UserNote>()); }
        }

        public ObservableCollection<Attachment> Attachments
        {
            get { return _Attachments ?? (_Attachments = new ObservableCollection<Attachment>()); }
        }

        public Dictionary<string, string> UserTags
        {
            get { return _Tags ?? (_Tags = new Dictionary<string, string>()); }
        }

        public string SkillsDisplay
        {
            get
            {
                // Aggregate throws on an empty sequence, hence the early return; ["C#", "SQL"]
                // becomes "C#, SQL".
                if (!Skills.Any())
                    return string.Empty;
                return Skills.Aggregate((x, y) => x + ", " + y);
            }
        }

        public WeakObservableCollection<string> Skills
        {
            get
            {
                // The change handler is attached when the collection is first created, so every
                // later change refreshes SkillsDisplay.
                if (_Skills == null)
                {
                    _Skills = new WeakObservableCollection<string>();
                    _Skills.CollectionChanged += _Skills_CollectionChanged;
                }
                return _Skills;
            }
        }

        private void _Skills_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Modified("SkillsDisplay");
        }

        public IDictionary<string, string> Contacts
        {
            get { return _Contacts ?? (_Contacts = new Dictionary<string, string>()); }
        }

        public static double GetValidEfficiencyValue(double value)
        {
            // Clamps to [MIN_EFFICIENCY_VALUE, MAX_EFFICIENCY_VALUE]: 7 becomes 5, 0.1 becomes
            // 0.2, and 1.5 stays.
            return Math.Max(Math.Min(value, MAX_EFFICIENCY_VALUE), MIN_EFFICIENCY_VALUE);
        }

        public double Efficiency
        {
            get { return _Efficiency; }
            set
            {
                // The clamped value is compared, so setting 7 when efficiency is already 5 raises
                // nothing.
                var fixedVal = GetValidEfficiencyValue(value);
                if (fixedVal != _Efficiency)
                {
                    _Efficiency = fixedVal;
                    Modified("Efficiency");
                    EfficiencyChanged.Raise();
                }
            }
        }

        public WeakEvent EfficiencyChanged
        {
            get
            {
                // Created on first access, so every read returns the same event object.
                if (_efficiencyChanged == null)
                    _efficiencyChanged = new WeakEvent(this);
                return _efficiencyChanged;
            }
        }

        public WorkingCalendar Calendar
        {
            get { return _Calendar; }
            set
            {
                if (_Calendar != value)
                {
                    _Calendar = value;
                    Modified("Calendar");
                }
            }
        }

        public IWeakEvent CalendarTrigger
        {
            get { return Triggers["Calendar"]; }
        }

        /// <summary>
        /// The Calendar setter notifies only when a different calendar object is assigned; call
        /// this after changing the current calendar in place.
        /// </summary>
        public void RaiseCalendarModified()
        {
            Modified("Calendar");
        }

        public WorkerCost CostEntries
        {
            get { return _cost ?? (_cost = new WorkerCost()); }
        }

        public Color Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                Modified("Color");
            }
        }

        public override object Accept(IModelItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        /// <summary>
        /// Saving is refused with EmployeeNameShouldNotBeEmpty when Name is null or empty, before
        /// the base checks run.
        /// </summary>
        protected override bool ValidateBeforeSave(out FailMessage err)
        {
            if (string.IsNullOrEmpty(Name))
            {
                err = ErrMessages.EmployeeNameShouldNotBeEmpty;
                return false;
            }
            return base.ValidateBeforeSave(out err);
        }


        public bool IsActive()
        {
            return Status == PPMObjects.WorkerStatus.Active;
        }

        public ITimelineFunction CreateEfficiencyFunc()
        {
            // The daily amount comes from the model options and is scaled by Efficiency. With 8
            // hours a day and efficiency 1.5, it is 12 hours. It is passed along with
            // WorkAmount.Zero and the worker's calendar as the working-day test.
            var fullWorkDayAmount = new WorkAmount((Rational)(double)Model.Options.WorkingDayHours,
                                                   (Rational)(double)Model.Options.WorkingDayTasks);
            return new WorkdayFunction(fullWorkDayAmount*(Rational)Efficiency, WorkAmount.Zero, d => Calendar.IsWorkingDay(d));
        }

        public DiagramDataItem GetEfficiencyDiagram(DaysRange range)
        {
            // The cached diagram is reused only when its range contains both ends of the requested
            // range. Otherwise a new one replaces it, built over the request extended by
            // ExtendToWeeks.
            if (_lastEff != null)
            {
                var r = _lastEff.Range;
                if (r.Contains(range.First))
                    if (_lastEff.Range.Contains(range.Last))
                        return _lastEff;
            }
            return _lastEff = new WorkerEfficiency(this, range);
        }

        private class WorkerEfficiency : DiagramProjection
        {
            private EventReceiver _r;

            public WorkerEfficiency(Worker worker, DaysRange range)
                : base(worker.CreateEfficiencyFunc(), range.ExtendToWeeks())
            {
                // Rebuilds the function when the worker's efficiency or the model's working-day
                // hours or tasks change.
                _r = new EventReceiver(() => Function = worker.CreateEfficiencyFunc());
                _r.AdviseTo(worker.EfficiencyChanged, worker.Model.Options.WorkingDayHoursChanged,
                            worker.Model.Options.WorkingDayTasksChanged);
            }
        }


        /// <summary>
        /// Exposes whether Skill is in Skills as a bool that can be read and set.
        /// </summary>
        public class SkillBinding
        {
            public ObservableCollection<string> Skills { get; set; }
            public string Skill { get; set; }

            public bool Checked
            {
                get { return Skills != null && Skills.Contains(Skill); }
                set
                {
                    // With no collection, reading gives false and writing does nothing. Setting
                    // true adds the skill only if absent, so no duplicates arise.
                    if (Skills == null)
                        return;
                    if (value && !Skills.Contains(Skill))
                        Skills.Add(Skill);
                    else if (!value)
                        Skills.Remove(Skill);
                }
            }
        }
    }
}
