/*
 * Holds one project's editable data: name, goals, leader, state, calendar, costs, priority, work
 * mode, planned dates, colour, notes, attachments, tags and import settings. Almost every setter
 * calls Modified with the property name, and the trigger properties read the matching entry from
 * Triggers, so listeners subscribe by name. Workers and work parts are not stored here; they are
 * read on each access from the owning model's employment data. Milestones live in a private
 * collection shown read-only, added through NewMilestone and removed through DeleteMilestone. When
 * importing is enabled, changes to the import settings can rename the project until a name is set
 * by hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.Collections;
using ZentaNia.Factory;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Elements;
using ZentaNia.Core.Weak;
using PPMObjects;
using System.Windows.Media;

namespace ZentaNia.Model
{

    public class Project : ObjectModelItem, IObjectWithNotes
    {
        public Project(ProjectsDataModel model)
            :base(model) 
        {

            // The settings go through the setter, so the PropertyChanged handler that drives
            // automatic naming is attached from the start.
            ImportSettings = new Model.ImportSettings();

        }

        public override string DefaultName
        {
            get { return RStrings.GetString(StringResource.NewProjectName); }
        }

        private bool _isNameAutoSet;
        private string _Title;
        public override string Name
        {
            get { return _Title; }
            set
            {
                _Title = value;
                // Any name assignment, even one made by the import handler, clears the auto flag;
                // the handler sets the flag again right after, so only a manual rename stops later
                // automatic renaming.
                _isNameAutoSet = false;
                Modified("Name");
            }
        }

        private string _Goals;
        public string Goals
        {
            get { return _Goals; }
            set { _Goals = value; Modified("Goals"); }
        }

        private static WeakEvent _projectLeaderTrigger;
        public static IWeakEvent ProjectLeaderTrigger
        {
            get
            {
                // The trigger is static, so one event is shared by all projects, and it is created
                // lazily on first read.
                if (_projectLeaderTrigger == null) _projectLeaderTrigger = new WeakEvent(null);
                return _projectLeaderTrigger;
            }
        }

        private Worker _projectLeader;
        public Worker ProjectLeader
        {
            get { return _projectLeader; }
            set
            {
                _projectLeader = value;
                Modified("ProjectLeader");
                // The trigger is raised only once someone has read it; before that, leader changes
                // raise nothing here.
                if (null != _projectLeaderTrigger)
                {
                    _projectLeaderTrigger.Raise();
                }
            }
        }

        private ProjectState _State;
        public ProjectState State
        {
            get { return _State; }
            set
            {
                // The notification fires only on a real change, so StateTrigger listeners do not
                // see repeated assignments of the same state.
                if (_State != value)
                {
                    _State = value;
                    this.Modified("State");
                }
            }
        }
        public IWeakEvent StateTrigger
        {
            get { return Triggers["State"]; }
        }

        private ObservableCollection<UserNote> _Notes;
        public ObservableCollection<UserNote> Notes
        {
            get { return _Notes ?? (_Notes = new ObservableCollection<Model.UserNote>()); }
        }

        private ObservableCollection<Attachment> _Attachments;
        public ObservableCollection<Attachment> Attachments
        {
            get { return _Attachments ?? (_Attachments = new ObservableCollection<Model.Attachment>()); }
        }

        private Dictionary<string, string> _Tags;
        public Dictionary<string, string> UserTags
        {
            get { return _Tags ?? (_Tags = new Dictionary<string, string>()); }
        }

        private WorkingCalendar _Calendar;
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
        /// The Calendar setter notifies only when the reference changes, so edits made inside the
        /// current calendar object must be announced through this method.
        /// </summary>
        public void RaiseCalendarModified()
        {
            Modified("Calendar");
        }

        private double _OtherCost;
        public double OtherCost
        {
            get { return _OtherCost; }
            set
            {
                _OtherCost = value;
                Modified("OtherCost");
            }
        }

        private ImportSettings _impSettings;
        public ImportSettings ImportSettings
        {
            get { return _impSettings; }
            set
            {
                if (null != _impSettings)
                {
                    // Detaching from the old settings object stops it from renaming this project
                    // after it has been replaced.
                    _impSettings.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_impSettings_PropertyChanged);
                }

                _impSettings = value;

                if (null != _impSettings)
                {
                    _impSettings.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_impSettings_PropertyChanged);
                }

                Modified("ImportSettings");
            }
        }
        void _impSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ProjectName")
            {
                if (ImportSettings.IsEnabled)
                {
                    // The import name is applied only while the project has no name or still
                    // carries an automatic one.
                    if (string.IsNullOrEmpty(this.Name) || _isNameAutoSet)
                    {
                        if (ImportSettings.IsFileSystem)
                        {
                            // For a file-system source only the bare file name is used; for
                            // example, "plans/Alpha.xml" becomes "Alpha".
                            this.Name = System.IO.Path.GetFileNameWithoutExtension(ImportSettings.ProjectName);
                        }
                        else
                        {
                            this.Name = ImportSettings.ProjectName;
                        }
                        _isNameAutoSet = true;
                    }
                }
            }

            // Every settings change, not only a change of ProjectName, marks the project modified,
            // with null passed instead of a property name.
            Modified(null);
        }

        private DateTime _lastImportDate;
        public DateTime LastImportedAt
        {
            get { return _lastImportDate; }
            set
            {
                if (value != _lastImportDate)
                {
                    _lastImportDate = value;
                    Modified("LastImportedAt");
                }
            }
        }

        public IEnumerable<Worker> Workers
        {
            get
            {
                ProjectEmploymentsModel prjemp = Model.EmploymentsData.GetProjectData(this);
                // Without employment data for this project, an empty sequence is returned instead
                // of null.
                if (null == prjemp) return new Worker[0];

                return prjemp.Employees;
            }
        }

        public IEnumerable<WorkPart> Works
        {
            get
            {
                ProjectEmploymentsModel prjemp = Model.EmploymentsData.GetProjectData(this);
                if (null == prjemp) return new WorkPart[0];

                return prjemp.Target;
            }
        }

        /// <summary>
        /// The works that the properties bar lists for an Activity project; none for the other
        /// kinds.
        /// </summary>
        public IEnumerable<WorkPart> ProjectActivityWorks
        {
            // ToList takes a snapshot, so the list does not follow later changes to the employment
            // data.
            get { return Type == WorkMode.Activity ? Works.ToList() : new List<WorkPart>(); }
        }

        public const int PriorityMin = 0;
        public const int DefaultPriority = 500;
        /// <summary>
        /// Priority is kept within 0 to 1000 and starts at 500.
        /// </summary>
        public const int PriorityMax = 1000;

        private WeakObservableCollection<Milestone> _milestones;
        private WeakObservableCollection<Milestone> MilestonesCollection
        {
            get
            {
                if (_milestones == null)
                {
                    _milestones = new WeakObservableCollection<Milestone>();
                    // The handler is attached when the collection is first created, so every later
                    // addition is checked.
                    _milestones.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_milestones_CollectionChanged);
                }
                return _milestones;
            }
        }
 
        private Core.IReadOnlyCollection<Milestone> _milestonesView;
        public Core.IReadOnlyCollection<Milestone> Milestones
        {
            get { return _milestonesView ?? (_milestonesView = MilestonesCollection.ToReadOnly()); }
        }
        void _milestones_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                IEnumerable<Milestone> belongedtomeOrMyParent = e.NewItems.Cast<Milestone>();

                // Every added milestone must already point to this project; NewMilestone
                // guarantees this by passing itself to the constructor.
                Verify.IsTrue(false == belongedtomeOrMyParent.Any(x => false == this.Equals(x.Project)));
            }
        }

        public Model.Milestone NewMilestone()
        {
            Milestone ms = new Milestone(this);
            ms.Name = RStrings.GetString(StringResource.NewMilestoneName);
            MilestonesCollection.Add(ms);
            return ms;
        }
        public void DeleteMilestone(Milestone milestone)
        {
            Contract.IsNotNull(milestone);
            Contract.AreEqual(this, milestone.Project);

            // The contract checks above require a non-null milestone that belongs to this project
            // before it is removed.
            _milestones.Remove(milestone);
        }

        private DateTime? _dueDate;
        public DateTime? DueDate
        {
            get { return _dueDate; }
            set
            {
                _dueDate = value;
                // DueDate notifies on every assignment, even when the value is unchanged.
                Modified("DueDate");
            }
        }

        private System.Windows.Media.Color _Color;
        public Color Color
        {
            get { return _Color; }
            set
            {
                _Color = value;
                Modified("Color");
            }
        }

        public static int Compare(Project projectA, Project projectB)
        {
            int comparation = 0;

            // Sorting goes by work mode first, in ascending order.
            comparation = projectA.Type.CompareTo(projectB.Type);
            if (comparation != 0) return comparation; 

            comparation = projectA.Priority.CompareTo(projectB.Priority);
            // Priority is negated so higher priority comes first: with 700 against 300, CompareTo
            // gives 1 and the method returns -1.
            if (comparation != 0) return -comparation;

            // Ties fall back to the name, with string.Empty passed as the fallback for empty
            // names, using culture-aware string comparison.
            return Strings.OrIfEmpty(projectA.Name, string.Empty).CompareTo(Strings.OrIfEmpty(projectB.Name, string.Empty));
        }

        private int _priority = DefaultPriority;
        public int Priority
        {
            get { return _priority; }
            set
            {
                // Out-of-range values are clamped and not rejected: 1200 is stored as 1000 and -5
                // as 0.
                _priority = Math.Min(PriorityMax, Math.Max(PriorityMin, value));
                Modified("Priority");
            }
        }

        private WorkMode _Type;
        public WorkMode Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    _Type = value;
                    Modified("Type");
                }
            }
        }

        private DateTime? _planStart;
        public DateTime? planStart
        {
            get { return _planStart; }
            set
            {
                if (_planStart != value)
                {
                    _planStart = value;
                    Modified("planStart");                 
                }
            }
        }
        public IWeakEvent planStartTrigger
        {
            get { return Triggers["planStart"]; }
        }

        public IWeakEvent TypeTrigger
        {
            get { return Triggers["Type"]; }
        }

        private bool _IsManualChanged;
        public bool IsManualChanged
        {
            get { return _IsManualChanged; }
            set
            {
                if (_IsManualChanged != value)
                {
                    _IsManualChanged = value;
                    Modified("IsManualChanged");
                }
            }
        }
        public IWeakEvent IsManualChangedTrigger
        {
            get { return Triggers["IsManualChanged"]; }
        }

        public override object Accept(IModelItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

        protected override bool ValidateBeforeSave(out FailMessage err)
        {
            // An empty name blocks saving before the base validation runs.
            if (string.IsNullOrEmpty(Name))
            {
                err = ErrMessages.ProjectNameShouldNotBeEmpty;
                return false;
            }

            return base.ValidateBeforeSave(out err);
        }

        public bool IsActive()
        {
            return State == ProjectState.Active;
        }

        public void ManualChange()
        {
            // The flag is set and saved quietly only on the first manual change; later calls do
            // nothing.
            if (!IsManualChanged)
            {
                IsManualChanged = true;
                SilentSaveChanges();
            }
        }
        public void ResetManualChanged()
        {
            // Clearing the flag marks the project modified but does not save it, unlike
            // ManualChange.
            if (IsManualChanged)
            {
                IsManualChanged = false;
            }
        }
    }

}
