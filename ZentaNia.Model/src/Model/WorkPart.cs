/*
 * Models one part of a project milestone's work as a set of employments whose amounts the base
 * aggregator sums. Property setters report changes through Modified, and the matching Trigger
 * properties expose per-property events. While attached to a project, the part listens for workers
 * removed from the model and turns their employments into unassigned ones. Setting Amount spreads
 * a new total over the existing employments by replacing them with new ones.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ZentaNia.Core.Weak;

#endregion

namespace ZentaNia.Model
{
    public class WorkPart : AggregateItem<Employment>, IIdentifiable
    {
        private EventReceiver<ObjectEventArgs> _empsRemover;

        /// <summary>
        /// Without a project no handler is registered, and the Milestone setter then requires the
        /// milestone to be null.
        /// </summary>
        public WorkPart(Project prj, Milestone ms) : base(new Aggregator(WorkAmountExtensions.Sum))
        {
            Project = prj;
            Milestone = ms;
            // Each instance gets a fresh InstanceID, which sessionID exposes as text; persistID
            // exposes ID instead.
            InstanceID = Guid.NewGuid();
            Target = _WorkEmployments.ToReadOnly();
            if (prj != null)
            {
                _empsRemover =
                    new EventReceiver<ObjectEventArgs>(
                        (x, y) => RemoveEmploymentsOf(y.Arg as Worker));
                prj.Model.Workers.Removed.AddReceiver(_empsRemover);
            }
        }

        /// <summary>
        /// Detaches the handler registered in the constructor, so the model's Workers.Removed event
        /// no longer reaches this part.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && _empsRemover != null)
                Project.Model.Workers.Removed.RemoveReceiver(_empsRemover);
            base.Dispose(disposing);
        }

        private void RemoveEmploymentsOf(Worker p)
        {
            // The matches are copied first because Remove changes the collection being queried.
            // Each one is replaced by a new employment without a worker that keeps its external
            // ID, amount, dates and completion flag.
            var del = Employments.Where(x => p.Equals(x.Employee)).ToArray();
            foreach (var e in del)
            {
                Remove(e);
                Add(new Employment(e.ArtifactID, e.Amount, e.BeginAt, e.FinishAt, e.IsCompleted));
            }
        }

        public Project Project { get; private set; }

        private Milestone _Milestone;

        public Milestone Milestone
        {
            get { return _Milestone; }
            set
            {
                if (Project != null)
                {
                    Contract.IsNotNull(value);
                    Contract.AreEqual(Project, value.Project);
                }
                else
                {
                    Contract.IsNull(value);
                }

                if (_Milestone != value)
                {
                    _Milestone = value;
                    Modified("Milestone");
                }
            }
        }

        public IWeakEvent MilestoneTrigger
        {
            get { return Triggers["Milestone"]; }
        }

        public string DefaultName
        {
            get { return RStrings.GetString(StringResource.WorkWithoutName); }
        }

        public string Name
        {
            get { return _Name; }
            set
            {
                if (_Name != value)
                {
                    _Name = value;
                    Modified("Name");
                    Modified("VisibleName");
                }
            }
        }

        public string VisibleName
        {
            get
            {
                // With Name "Design" and a skill, the result is "Design (", then the skill format
                // with its first letter lowered, then ")". With only a skill, the skill format is
                // used alone; with neither, the default text is used.
                if (!string.IsNullOrEmpty(Name))
                {
                    if (string.IsNullOrEmpty(Skill))
                        return Name;

                    return string.Format("{0} ({1})", Name,
                                         string.Format(RStrings.GetString(StringResource.FormatWorkNameFromSkill), Skill).
                                                  LowerFirst());
                }
                 
                if (!string.IsNullOrEmpty(Skill))
                {
                    return string.Format(RStrings.GetString(StringResource.FormatWorkNameFromSkill), Skill);
                }
                    
                return RStrings.GetString(StringResource.WorkWithoutName);
            }
        }

        public IWeakEvent NameTrigger
        {
            get { return Triggers["Name"]; }
        }

        public string Skill
        {
            get { return _Skill; }
            set
            {
                if (_Skill != value)
                {
                    _Skill = value;
                    // A name equal to the default text is cleared so that VisibleName shows the
                    // skill-based text; Modified("Name") is not raised for this.
                    if (_Name == RStrings.GetString(StringResource.WorkWithoutName))
                        _Name = string.Empty;
                    Modified("Skill");
                    Modified("VisibleName");
                }
            }
        }

        public IWeakEvent SkillTrigger
        {
            get { return Triggers["Skill"]; }
        }

        public string ID
        {
            get { return _ID; }
            set
            {
                if (_ID != value)
                {
                    _ID = value;
                    Modified("ID");
                }
            }
        }

        public IWeakEvent IDTrigger
        {
            get { return Triggers["ID"]; }
        }

        public WorkAmount Amount
        {
            get
            {
                return
                    _WorkEmployments.Select(x => x.Amount).Sum();
            }
            set
            {
                // A zero amount removes every employment. Modified("Amount") is raised on every
                // path, even when nothing changed.
                if (value.IsZero)
                {
                    RemoveAll();
                }
                else
                {
                    if (Employments.Any())
                    {
                        var current = Amount;
                        // The current total must not be zero at this point.
                        Verify.IsTrue(!current.IsZero);
                        var n = Employments.Count();
                        // The new amounts are scaled from the old ones. Example: current hours are
                        // 10, split as 4 and 6, and the new total is 20, so kh is 2 and the shares
                        // become 8 and 12. ArtifactID, worker, dates and completion flag are kept.
                        var kh =
                            current.Hours == 0 ? 0 : value.Hours/
                            current.Hours;
                        // A part whose current total is zero is shared evenly among the employments
                        // instead of being scaled.
                        var kt = current.Tasks == 0 ? 0 : value.Tasks/current.Tasks;

                        ReplaceWith(
                            Employments.Select(x =>
                                               new Employment(x.ArtifactID, x.Employee,
                                                              new WorkAmount(current.Hours == 0 ? value.Hours/n : x.Amount.Hours*kh,
                                                                             current.Tasks == 0 ? value.Tasks/n : x.Amount.Tasks*kt),
                                                              x.BeginAt, x.FinishAt, x.IsCompleted)).ToArray());
                    }
                    else
                    {
                        // With no employments, the whole amount goes to one new employment. It has
                        // no worker, an empty external ID, the part's full range, and is not
                        // completed.
                        Add(new Employment(string.Empty, value, Range.First, Range.Last, false));
                    }
                }

                Modified("Amount");
            }
        }

        private void RemoveAll()
        {
            foreach (var e in Employments.ToArray())
                Remove(e);
        }

        public DaysRange WorkRange
        {
            get { return Range; }
            set { Range = value; }
        }

        /// <summary>
        /// Removes every current employment before adding the given ones, so the result holds
        /// exactly emps.
        /// </summary>
        public void ReplaceWith(IEnumerable<Employment> emps)
        {
            foreach (var e in Employments.ToArray())
                Remove(e);
            foreach (var e in emps)
                Add(e);
        }

        /// <summary>
        /// An employment belongs to at most one part, so it must not have a Work yet. Remove does
        /// not reset Work, so a removed employment cannot be added again. RemoveEmploymentsOf and
        /// the Amount setter build new Employment objects for this reason.
        /// </summary>
        public void Add(Employment emp)
        {
            Contract.IsNotNull(emp);
            Contract.IsNull(emp.Work);
            emp.Work = this;
            _WorkEmployments.Add(emp);
        }

        /// <summary>Adds a new employment of the worker (null for nobody) and returns it.</summary>
        public Employment Add(string externID, Worker who, WorkAmount howMuch, DateTime begin, DateTime end, bool isComplete)
        {
            var emp = new Employment(externID, who, howMuch, begin, end, isComplete);
            Add(emp);
            return emp;
        }

        public void Remove(Employment emp)
        {
            _WorkEmployments.Remove(emp);
        }

        public Core.IReadOnlyCollection<Employment> Employments
        {
            get { return _WorkEmployments.ToReadOnly(); }
        }

        public IEnumerable<Worker> AllEmployees
        {
            // Lists each assigned worker once and skips unassigned employments.
            get { return Employments.Select(x=>x.Employee).Where(x=>x!=null).Distinct(); }
        }

        private WeakObservableCollection<Employment> _WorkEmployments = new WeakObservableCollection<Employment>();
        private Guid _InstanceID;
        private string _Name;
        private string _Skill;
        private string _ID;

        public Guid InstanceID
        {
            get { return _InstanceID; }
            set
            {
                if (_InstanceID != value)
                {
                    _InstanceID = value;
                    Modified("InstanceID");
                }
            }
        }

        public IWeakEvent InstanceIDTrigger
        {
            get { return Triggers["InstanceID"]; }
        }


        /// <summary>
        /// Orders parts by the first day of their work range, for use as a sort comparison; both
        /// parts must be non-null.
        /// </summary>
        public static int Compare(WorkPart itemA, WorkPart itemB)
        {
            Contract.IsNotNull(itemA);
            Contract.IsNotNull(itemB);
            return itemA.WorkRange.First.CompareTo(itemB.WorkRange.First);
        }

        public string sessionID
        {
            get { return InstanceID.ToString(); }
        }

        public string persistID
        {
            get { return ID; }
        }
    }
}
