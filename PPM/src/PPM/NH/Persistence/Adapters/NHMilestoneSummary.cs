/*
 * Adapts the cost, finish and work amount summaries of milestones and projects for one model each.
 * The generic base forwards every property to its wrapped core summary, and setters only change
 * that in-memory object, with no session call here. Finish and the project's Start pass through
 * SqlCompactDateTime.Tranc before storage. Summaries made from an owner and a model start with
 * Finish at SqlCompactDateTime.Min.
 */
using PPM.NH.Core;

namespace PPM.NH.Persistence.Adapters
{
    public abstract class NHWorksSummary<T> : PPMObjects.IWorksSummary where T : WorksSummary
    {
        /// <summary>
        /// Protected setter lets subclasses replace the wrapped summary; outside code can only read
        /// it.
        /// </summary>
        public T CoreObject { get; protected set; }

        protected NHWorksSummary(T worksSummary)
        {
            CoreObject = worksSummary;
        }

        public double Cost
        {
            get
            {
                return CoreObject.Cost;
            }
            set
            {
                CoreObject.Cost = value;
            }
        }

        public System.DateTime Finish
        {
            get
            {
                return CoreObject.Finish;
            }
            set
            {
                // Stored values go through Tranc, so reading Finish back may not return the exact
                // value set.
                CoreObject.Finish = SqlCompactDateTime.Tranc(value);
            }
        }

        public double WorkAmount
        {
            get
            {
                return CoreObject.WorkAmount;
            }
            set
            {
                CoreObject.WorkAmount = value;
            }
        }
    }

    /// <summary>
    /// Binds the base to MilestoneSummary; the two constructors wrap an existing summary or create
    /// one.
    /// </summary>
    public class NHMilestoneSummary : NHWorksSummary<MilestoneSummary>
    {
        public NHMilestoneSummary(MilestoneSummary milestoneSummary) : base(milestoneSummary) { }

        /// <summary>
        /// A new summary of the milestone for the model; Finish starts at the earliest date SQL
        /// Server Compact holds.
        /// </summary>
        public NHMilestoneSummary(IHasSummary<MilestoneSummary> milestone, Model model)
            : base(new MilestoneSummary { Milestone = (Milestone)milestone, Model = model, Finish = SqlCompactDateTime.Min }) { }
    }

    public class NHProjectSummary : NHWorksSummary<ProjectSummary>, PPMObjects.IProjectSummary
    {
        public NHProjectSummary(ProjectSummary projectSummary) : base(projectSummary) { }

        /// <summary>
        /// Casts the owner to Project, so any other IHasSummary&lt;ProjectSummary&gt;
        /// implementation throws InvalidCastException.
        /// </summary>
        public NHProjectSummary(IHasSummary<ProjectSummary> project, Model model)
            : base(new ProjectSummary { Project = (Project)project, Model = model, Finish = SqlCompactDateTime.Min }) { }

        public System.DateTime? Start
        {
            get
            {                
                return CoreObject.Start;
            }
            set
            {                
                // Null clears Start; any other value passes through Tranc like Finish does.
                if(value != null)
                    CoreObject.Start = new System.DateTime?(SqlCompactDateTime.Tranc((System.DateTime)value));
                else
                    CoreObject.Start = null;
            }
        }
    }
}
