/*
 * Models a project milestone: a name, a planned due date and an optional actual date. Each setter
 * stores its value and then raises change notifications for that property and for every computed
 * property that reads it, such as FinishDate, DisplayName and IsPerfomed. Works are the owning
 * project's works whose Milestone equals this one. Workers flattens those works' employees into a
 * list without repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PPMObjects;
using ZentaNia.Core;
using ZentaNia.Calculation;
using System.ComponentModel;

namespace ZentaNia.Model
{
    public class Milestone : ObjectModelItem
    {
        private String _Name;
        private String _artifactID;
        private DateTime _due;
        private DateTime? _factDate;

        /// <summary>
        /// The owning project is fixed at construction, and the base item is bound to that
        /// project's model.
        /// </summary>
        internal Milestone(Project proj):base(proj.Model)
        {
            Project = proj;
        }

        public override String DefaultName { get { return RStrings.GetString(StringResource.NewMilestoneName); } }
        public override String Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                Modified("Name");
                Modified("DisplayName");
            }
        }
        public String ArtifactID
        {
            get { return _artifactID; }
            set
            {
                _artifactID = value;
                Modified("ArtifactID");
            }
        }
        public DateTime DueDate
        {
            get { return _due; }
            // FinishDate and DisplayName are also notified because both fall back to the due date
            // when no fact date is set.
            set
            {
                _due = value;
                Modified("DueDate");
                Modified("FinishDate");
                Modified("DisplayName");
            }
        }
        public DateTime? FactDate
        {
            get
            {
                return _factDate;
            }
            set
            {
                _factDate = value;
                Modified("FactDate");
                Modified("FinishDate");
                Modified("DisplayName");
                Modified("IsPerfomed");
            }
        }
        /// <summary>
        /// A milestone counts as performed exactly when an actual date is present. Clearing
        /// FactDate to null reverts it.
        /// </summary>
        public Boolean IsPerfomed { get { return FactDate.HasValue; } }

        /// <summary>
        /// For example, a due date of day 10 and a fact date of day 12 give day 12. With no fact
        /// date, the result is day 10.
        /// </summary>
        public DateTime FinishDate { get { return FactDate ?? DueDate; } }
        public Project Project { get; private set; }

        public IEnumerable<Worker> Workers
        {
            // Distinct drops a worker who appears in several of this milestone's works.
            get { return Works.SelectMany(w => w.AllEmployees).Distinct(); }
        }

        /// <summary>
        /// The filter is re-run on every enumeration, so the result reflects the project's current
        /// works.
        /// </summary>
        public IEnumerable<WorkPart> Works { get { return Project.Works.Where(w => w.Milestone.Equals(this)); } }
        /// <summary>
        /// The works that the properties bar lists for this milestone.
        /// </summary>
        public IEnumerable<WorkPart> MilestoneWorks { get { return Works.ToList(); } }

        public String DisplayName
        {
            get
            {
                // A milestone that keeps its default name shows only its date. A name such as
                // "Beta" shows as "Beta (date)", with the date in the current culture's short
                // format.
                if (Name == DefaultName)
                    return FinishDate.ToShortDateString();
                return String.Format("{0} ({1})", Name, FinishDate.ToShortDateString());
            }
        }

        public override object Accept(IModelItemVisitor visitor)
        {
            return visitor.Visit(this);
        }

    }
}
