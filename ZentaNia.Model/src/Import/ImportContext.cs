/*
 * Holds the state of one import of external project data into a Project: performer and milestone
 * links keyed by their external IDs, the imported data, the Works and Employments collections, and
 * helpers that work out dates, calendars, skills and efficiency for links. Import code registers
 * links through SetPerformerLink and SetMilestoneLink and fills Works before it calls
 * CommitChanges. CommitChanges runs inside one model transaction. It turns the links into model
 * objects, updates project properties, rebuilds the project's employment data from Works, corrects
 * milestone fact dates and advances the report date. If any step throws, the transaction is broken
 * and the exception is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.IO;
using ZentaNia.Model;
using System.Collections.ObjectModel;
using ZentaNia.Calculation;
using ZentaNia.Core;
using ExternalProjectImporter;
using ZentaNia.Elements;

namespace ZentaNia.Import
{
    internal class ImportContext
    {
        /// <summary>
        /// Keyed by the imported performer ID; Dictionary.Add throws if the same ID is registered
        /// twice.
        /// </summary>
        Dictionary<string, PerformerLink> _perfLinks = new Dictionary<string, PerformerLink>();
        Dictionary<string, MilestoneLink> _msLinks = new Dictionary<string, MilestoneLink>();

        public ImportContext(Project prj, Protocol prot, string outdir, DateTime today)
        {
            Project = prj;
            Protocol = prot;
            OutputFolder = outdir;
            Today = today;
        }

        public string OutputFolder { get; private set; }
        public Protocol Protocol { get; private set; }
        public Project Project { get; private set; }
        public ProjectsDataModel Model { get { return Project.Model; } }

        public string SourceURI { get; set; }
        public projectType Data { get; set; } // Imported/Shadow copy of data 
        public DateTime Today { get; set; }

        internal string GetFilenameForSaveImportedData()
        {
            // For a project named "A/B:C" this gives "_ABC.xml" inside OutputFolder.
            string filename = "_" + FileNameOfString(Project.Name) + ".xml";
            return Path.Combine(OutputFolder, filename);
        }

        private string FileNameOfString(string p)
        {
            char[] reservedChars = @"<>:""/\|?*".ToCharArray();
            int pos = -1;
            int start = 0;
            // The search restarts at the removed position because the next character has shifted
            // into it; "a<>b" loses '<', becomes "a>b", loses '>' at the same index, and ends as
            // "ab".
            while (0 <= (pos = p.IndexOfAny(reservedChars, start)))
            {
                p = p.Remove(pos, 1);
                start = pos;
            }

            return p;
        }

        internal void CommitChanges()
        {
            // The using block disposes the transaction on every path, and the catch calls Break
            // before rethrowing so a partial import is not kept.
            using (var trans = Model.NewTransaction())
                try
                {
                    // Must run first: it rebuilds PerformersToWorkers and creates link instances,
                    // which SetProjectProperties and the work resolution below rely on.
                    ResolveLinks();
                    var factory = Model.EmploymentsData;

                    // update even project imported data 
                    SetProjectProperties();
                    Project.LastImportedAt = DateTime.Now;
                    Project.ResetManualChanged();
                    Project.SilentSaveChanges();

                    //cleanup project related data 
                    var prjworks = factory.GetProjectData(Project);
                    
                    // Names are resolved against the project's current target before its
                    // employment data is cleared.
                    foreach (var work in Works) //Assigning Works to Workers 
                        work.ResolveName(this, prjworks.Target);

                    // reset all data about project employments 
                    prjworks.Clear();
                    
                    // Calculation options are changed only when no employment in the whole model
                    // belongs to an active project with either no employee or an active employee.
                    if (!factory.All.Any(e => e.Work.Project.IsActive() 
                                        && (e.Employee == null || e.Employee.IsActive())))
                    {
                        AdjustCalculationOptions(Model.Options, Project.ImportSettings.Provider);
                        Model.SaveOptions();
                    }

                   // write milestone parts 
                    foreach (var work in Works)
                        CreateWorkPart(prjworks, work);

                    // Milestone diagrams are read only after every work part has been written.
                    prjworks.GetData();
                    // Fixing Fact Dates according to load
                    foreach (var msd in prjworks.Milestones)
                        UpdateMilestoneFactDate(msd, Today);

                    // The report date never moves backward; it keeps the later of the current and
                    // the imported date.
                    Model.EmploymentsData.ReportDate = DateTimeTools.Max(Model.EmploymentsData.ReportDate, Data.ReportDate);
                }
                catch { 
                    trans.Break();
                    throw; }
        }

        private void SetProjectProperties()
        {
            // int.Parse throws on a non-numeric priority, which aborts the whole commit through
            // the catch.
            if (!String.IsNullOrEmpty(this.Data.priority))
                Project.Priority = int.Parse(this.Data.priority);

            // The leader changes only when the imported leader ID maps to a worker ID and a worker
            // with that ID exists; otherwise the current leader stays.
            if (!string.IsNullOrEmpty(Data.leaderID) && Project.ImportSettings.PerformersToWorkers.ContainsKey(Data.leaderID))
            {
                string workerID = Project.ImportSettings.PerformersToWorkers[Data.leaderID];
                Worker pl = Model.Workers.FirstOrDefault(w => w.ID == workerID);
                if (pl != null)
                    Project.ProjectLeader = pl;
            }
        }

        private void AdjustCalculationOptions(ProjectsModelOptions projectsModelOptions, ProjectDataProvider s)
        {
            if (s.SupportsHours)
                projectsModelOptions.CalculationMode = Calculation.AmountType.Hours;
            else
                projectsModelOptions.CalculationMode = Calculation.AmountType.Tasks;
        }

        /// <summary>
        /// Unfinished work clears the fact date. Finished work with no fact date and a due date on
        /// or before today gets the last day of its range, or the due date if the range is empty. A
        /// fact date that is already set is kept. Example: due on the 10th, today the 12th, range
        /// 3rd to 9th gives a fact date of the 9th.
        /// </summary>
        private static void UpdateMilestoneFactDate(MilestoneDiagram msd, DateTime today)
        {
            if(!msd.IsWorkCompleted)
                msd.Milestone.FactDate = null;
            else 
            if (msd.Milestone.FactDate == null && msd.Milestone.DueDate <= today)
            {
                var fdr = msd.Range;
                if (fdr.Length > 0) //has at least one workday
                    msd.Milestone.FactDate = msd.Range.Last;
                else
                    msd.Milestone.FactDate = msd.Milestone.DueDate;
            }

            // Saved in every branch, including when nothing changed.
            msd.Milestone.SilentSaveChanges();
        }

        private WorkPart CreateWorkPart(ProjectEmploymentsModel prjWorks, WorkInfo w)
        {
            WorkPart wp = prjWorks.GetMilestoneData(w.Milestone.ToInstance(this)).AddWorkPart();
            // The performer may be null, since ToInstance passes null through; the Select is lazy
            // and runs inside the foreach below.
            var empls = w.Employments.Select(e => new Employment(
                                                e.ArtifactID,
                                                ToInstance(e.Performer),
                                                e.Amount, e.Range.First, e.Range.Last, e.IsCompleted
                                                ));
        
            foreach (var emp in empls)
                wp.Add(emp);

            wp.Skill = w.MajorSkill;
            wp.Name = w.Name;
            
            return wp;
        }

        private Worker ToInstance(PerformerLink performerLink)
        {
            if (performerLink == null) return null;
            else return performerLink.ToInstance(this);
        }

        private void ResolveLinks()
        {
            // The map is rebuilt from scratch: each link's model worker is saved, then the
            // imported ID is mapped to that worker's ID.
            Project.ImportSettings.PerformersToWorkers.Clear();
            foreach (var item in _perfLinks.Values)
            {
                var perf = item.ToInstance(this);
                perf.SilentSaveChanges();
                Project.ImportSettings.PerformersToWorkers.Add(item.Imported.ID, perf.ID); 
            }

            // Called only so each milestone link creates its model instance; the result is
            // discarded.
            foreach (var item in _msLinks.Values)
                item.ToInstance(this);
        }

        internal void SetPerformerLink(string p, PerformerLink performerLink)
        {
            _perfLinks.Add(p, performerLink);
        }

        internal void SetMilestoneLink(string p, MilestoneLink mslink)
        {
            _msLinks.Add(p, mslink);
        }

        ObservableCollection<EmploymentInfo> _employments;
        ObservableCollection<WorkInfo> _works;

        public ObservableCollection<EmploymentInfo> Employments
        {
            // Created on first access, so the property never returns null.
            get { return _employments ?? (_employments = new ObservableCollection<EmploymentInfo>()); }
        }

        public ObservableCollection<WorkInfo> Works
        {
            get { return _works ?? (_works = new ObservableCollection<WorkInfo>()); }
        }

        internal PerformerLink GetPerformer(string perfID)
        {
            // A null ID gives null, but an unknown ID throws KeyNotFoundException from the
            // dictionary indexer.
            if (perfID == null) return null;
            else return _perfLinks[perfID];
        }

        /// <summary>
        /// Lookup order: an empty ID gives null, a registered ID gives its link, and the localized
        /// DeadLine name gives the link with the latest due date (null if there are none). Any
        /// other ID goes to Verify.Fail, and null is returned if that call returns.
        /// </summary>
        internal MilestoneLink GetMilestone(string msID)
        {
            if (String.IsNullOrEmpty(msID))
                return null;
            MilestoneLink mslink;
            if (_msLinks.TryGetValue(msID, out mslink))
                return mslink;
            else 
            if (msID == DeadLine)
                return _msLinks.Values.OrderByDescending((m) => m.DueDate).FirstOrDefault();
            else
                Verify.Fail(String.Format(RStrings.GetString(StringResource.UnexpectedMilestoneID), msID));

            return null;
        }

        /// <summary>
        /// With no ID, this picks the earliest milestone due on or after the range's last day, else
        /// the latest one. With due dates on the 5th, 15th and 25th, a range ending on the 12th
        /// gives the 15th, and one ending on the 30th gives the 25th. Last() throws if there are no
        /// milestones.
        /// </summary>
        internal MilestoneLink GetMilestone(string msID, DaysRange range)
        {
            if (String.IsNullOrEmpty(msID))
            {
                var ordinates = Milestones.OrderBy(x => x.DueDate).ToArray();
                var prev = ordinates.FirstOrDefault(x => x.DueDate >= range.Last);
                return prev ?? ordinates.Last();
            }

            return GetMilestone(msID);
        }

        /// <summary>
        /// Gets collection of Milestones imported from external source
        /// </summary>
        public IEnumerable<MilestoneLink> Milestones
        {
            get { return _msLinks.Values.AsEnumerable(); }
        }

        /// <summary>
        /// Gets collection of Performers imported from external source
        /// </summary>
        public IEnumerable<PerformerLink> Performers
        {
            get { return _perfLinks.Values.AsEnumerable(); }
        }

        /// <summary>
        /// Null or new performers have no model worker yet, so the project calendar is used.
        /// </summary>
        internal WorkingCalendar CalendarOf(PerformerLink performerLink)
        {
            if (performerLink == null || performerLink.IsNew)
                return Project.Calendar;
            else
                return performerLink.Instance.Calendar;
        }

        /// <summary>
        /// The start is the item's own start if specified, otherwise derived by GetTicketStart. The
        /// finish is the item's own finish, else the due date of its milestone; when no milestone
        /// is named, the latest milestone is used. If neither gives a finish, this throws.
        /// </summary>
        public DaysRange GetTicketRange(TrackItemType wi)
        {
            DateTime first = wi.startSpecified ? wi.start : GetTicketStart(wi);

            DateTime last;
            MilestoneLink ms;

            if (String.IsNullOrEmpty(wi.milestone))
                ms = Milestones.OrderBy(m => m.DueDate).LastOrDefault();
            else
                ms = GetMilestone(wi.milestone);

            if (wi.finishSpecified)
                last = wi.finish;
            else if (ms != null)
                last = ms.DueDate;
            else
                throw
                    new OperationFailedException(
                        new FailMessage(RStrings.GetString(StringResource.ProjectFinishDateNotSpecified), RStrings.GetString(StringResource.SpecifyProjectFinishDate))
                    );

            return new DaysRange(first, last);
        }

        /// <summary>
        /// Uses the milestone's imported start date if it has one. Otherwise it uses the day after
        /// the latest earlier milestone due date, then the project's plan start, then the imported
        /// project start date, and throws if none of these exists. Example: milestones due on the
        /// 10th and 20th, and an item in the second with no start date, gives the 11th.
        /// </summary>
        private DateTime GetTicketStart(TrackItemType wi)
        {
            var myMs = GetMilestone(wi.milestone);
            if (myMs != null)
            {
                if (String.IsNullOrEmpty(myMs.Imported.startDate))
                {
                    IEnumerable<MilestoneLink> prevs = _msLinks.Values.Where(x => x.DueDate < myMs.DueDate);
                    if (prevs.Any())
                        return prevs.Max(x => x.DueDate).AddDays(1);
                }
                else
                    return XmlConvert.ToDateTime(myMs.Imported.startDate, XmlDateTimeSerializationMode.Unspecified);
            }
            
            var prFirst = this.Project.planStart; 
            if (prFirst != null) 
                return prFirst.Value;
            else
            if (!String.IsNullOrEmpty(Data.startDate))
                return XmlConvert.ToDateTime(Data.startDate, XmlDateTimeSerializationMode.Unspecified);
            else
                throw
                    new OperationFailedException(
                        new FailMessage(RStrings.GetString(StringResource.ProjectStartDateNotSpecified), RStrings.GetString(StringResource.SpecifyProjectStartDate))
                    );
        }

        /// <summary>
        /// Null or new performers get only their imported skills (or none). Existing workers get
        /// their own skills when none were imported, else the union of both lists.
        /// </summary>
        internal string[] SkillOf(PerformerLink performerLink)
        {
            string[] skills = new string[0];

            if (performerLink != null && performerLink.Imported.skill != null)
                skills = performerLink.Imported.skill;
            
            if (performerLink == null || performerLink.IsNew)
                return skills;

            if (!skills.Any())
                return performerLink.Instance.Skills.ToArray();

            return performerLink.Instance.Skills.Union(performerLink.Imported.skill).ToArray();
        }

        /// <summary>
        /// Defaults to 1 when no model worker exists yet.
        /// </summary>
        internal double EfficiencyOf(PerformerLink performerLink)
        {
            if (performerLink == null || performerLink.IsNew)
                return 1;

            return performerLink.Instance.Efficiency;
        }

        /// <summary>
        /// A localized name that GetMilestone compares against milestone IDs to mean the last
        /// milestone.
        /// </summary>
        internal static string DeadLine { get { return RStrings.GetString(StringResource.DeadLineName); } }
    }
}
