/*
 * Reads projects from a Project Server PSI project web service and turns each one into a project
 * plan. The constructor fixes the service endpoint and credentials. ProjectList returns id, title
 * and URI entries, and ImportProject takes one of those ids, loads that project through a
 * ServerProjectHelper and builds the plan's milestones, performers and work items from the
 * helper's tasks, milestones, resources and assignments. Work amounts and assignment units share
 * one rounding rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ExternalProjectImporter;
using ZentaNia.Calculation;
using MsProjectServer2007Import.ProjectService;

namespace MsProjectServer2007Import
{
    /// <summary>
    /// Imports the projects of a Project Server 2007 (PSI web services under the given PWA address)
    /// as project plans.
    /// </summary>
    public class ProjectServer2007Importer : IExternalProjectImporter, IDisposable
    {
        /// <summary>
        /// One proxy serves every call and is released in Dispose, so the importer cannot be used
        /// after Dispose.
        /// </summary>
        private readonly Project _projectService;
        private readonly string _url;

        public ProjectServer2007Importer(string url, string user, string password)
        {
            // Trimming the trailing slash keeps a double slash out of the service URL and gives
            // the same ProjectUri whether or not the caller ended the address with one.
            _url = url.TrimEnd('/');
            _projectService = new Project
            {
                Url = _url + "/_vti_bin/psi/project.asmx",
                Credentials = new NetworkCredential(user, password)
            };
        }

        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                var projects = ServerProjectHelper.CallService(() => _projectService.ReadProjectList());
                // Each read of the property calls the service again. ProjectId holds the project
                // GUID as text, which ImportProject parses back.
                return projects.Project.Cast<ProjectDataSet.ProjectRow>().Select(x => new ExternalProject
                {
                    ProjectId = x.PROJ_UID.ToString(),
                    ProjectTitle = x.PROJ_NAME,
                    ProjectUri = _url
                }).ToList();
            }
        }

        public projectType ImportProject(ExternalProject project)
        {
            // A ProjectId that is not GUID text makes the Guid constructor throw a FormatException
            // before any project data is read.
            var helper = new ServerProjectHelper(_projectService, new Guid(project.ProjectId));
            var row = helper.ProjectRow;
            // The status date becomes the report date and also decides whether a started,
            // unfinished task counts as in progress.
            var dtStatus = ReadStatusDate(row);
            return new ProjectPlan
            {
                name = row.PROJ_NAME,
                dueDate = row.PROJ_INFO_FINISH_DATE.Date2String(),
                startDate = row.PROJ_INFO_START_DATE.Date2String(),
                URL = _url,
                ReportDate = dtStatus.Date,
                // The project summary task (ID 0) carries the project's priority.
                priority = helper.Tasks.Values.First(t => t.TASK_ID == 0).TASK_PRIORITY.ToString(),
                milestones = LoadMilestones(helper),
                performers = LoadPerformers(helper),
                workitems = LoadWorkitems(helper, dtStatus),
            };
        }

        private static DateTime ReadStatusDate(ProjectDataSet.ProjectRow row)
        {
            // Without a status date the project's current date is the report date.
            return row.IsNull("PROJ_INFO_STATUS_DATE") ? row.PROJ_INFO_CURRENT_DATE : row.PROJ_INFO_STATUS_DATE;
        }

        private static milestoneType[] LoadMilestones(ServerProjectHelper helper)
        {
            // A milestone without an actual finish gets a null fact date, so only finished
            // milestones carry one.
            return helper.Milestones.Select(m => new milestoneType
            {
                artifactID = m.TASK_UID.ToString(),
                dueDate = m.TASK_FINISH_DATE.Date2String(),
                ID = m.TASK_UID.ToString(),
                name = m.TASK_NAME,
                factDate = (m.IsTASK_ACT_FINISHNull() ? (DateTime?)null : m.TASK_ACT_FINISH).Date2String()
            }).ToArray();
        }

        private static performerType[] LoadPerformers(ServerProjectHelper helper)
        {
            // A missing or non-string email or account value becomes an empty string. Sorting by
            // the ID text keeps the performer order stable between imports.
            return helper.Resourses.Select(r => new performerType
            {
                ID = r.RES_UID.ToString(),
                DisplayName = r.RES_NAME,
                attribute = new[]
                {
                    new performerTypeAttribute { name = "Email", value = r["WRES_EMAIL"] as string ?? string.Empty },
                    new performerTypeAttribute { name = "Username", value = r["WRES_ACCOUNT"] as string ?? string.Empty },
                }
            }).OrderBy(x => x.ID).ToArray();
        }

        private static PlanItemType[] LoadWorkitems(ServerProjectHelper helper, DateTime dtStatus)
        {
            // Summary tasks, milestones and tasks without work are left out, as in an MPP file.
            var workTasks = helper.Tasks.Values.Where(t => !t.TASK_IS_SUMMARY && !t.TASK_IS_MILESTONE && !t.IsTASK_WORKNull());
            // A null percent complete gives progress "0". Participation is units times 100,
            // rounded, so units of 0.5 give "50".
            return workTasks.Select(t => new PlanItemType
            {
                ID = t.TASK_UID.ToString(),
                name = t.TASK_NAME,
                state = ReadState(t, dtStatus),
                progress = t.IsTASK_PCT_COMPNull() ? 0.ToString() : t.TASK_PCT_COMP.ToString(),
                amount = MinutesToHours(t.TASK_WORK),
                amountSpecified = true,
                period = GetTaskPeriods(helper, t),
                performer = helper.Assignments.Where(a => a.TASK_UID == t.TASK_UID)
                    .Select(a => new WorkItemTypePerformer { ID = a.RES_UID.ToString(), participation = RoundUp(a.ASSN_UNITS * 100).ToString() })
                    .OrderBy(x => x.ID).ToArray(),
                milestone = helper.GetMilestoneOfTask(t),
            }).ToArray();
        }

        /// <summary>PSI work is in thousandths of a minute; rounded to whole minutes, then hours.</summary>
        private static double MinutesToHours(double work)
        {
            // Example: work 90000 gives 90 minutes and then 1.5 hours, while 90600 gives 90.6,
            // which rounds to 91 minutes.
            return RoundUp(work / 1000) / 60d;
        }

        /// <summary>Rounds to the nearest whole number, x.5 down (as MppLoader does).</summary>
        private static int RoundUp(double value)
        {
            // Adding just under one half and truncating rounds 2.5 down to 2 (2.9999995) and 2.6
            // up to 3 (3.0999995).
            const double addFraction = 0.4999995;
            return (int)(value + addFraction);
        }

        private static WorkItemTypeState ReadState(ProjectDataSet.TaskRow t, DateTime dtStatus)
        {
            // A null percent complete counts as not started, whatever the task's dates are.
            if (t.IsTASK_PCT_COMPNull()) return WorkItemTypeState.NOT_STARTED;
            if (t.TASK_PCT_COMP == 100) return WorkItemTypeState.COMPLETED;
            // A task that starts on the status date counts as in progress, as does an unfinished
            // task that started earlier, even at 0 percent.
            return t.TASK_START_DATE > dtStatus ? WorkItemTypeState.NOT_STARTED : WorkItemTypeState.INPROGRESS;
        }

        /// <summary>
        /// The days of the task's assignments that have work, overlapping or adjoining ones merged;
        /// the task's own start to finish when it has none.
        /// </summary>
        private static PlanItemTypePeriod[] GetTaskPeriods(ServerProjectHelper helper, ProjectDataSet.TaskRow task)
        {
            // Assignments with null or zero work are skipped, and their dates are cut to whole
            // days.
            var ranges = helper.Assignments.Where(a => a.TASK_UID == task.TASK_UID && !a.IsASSN_WORKNull() && a.ASSN_WORK != 0)
                .Select(a => new DaysRange(a.ASSN_START_DATE.Date, a.ASSN_FINISH_DATE.Date)).ToList();
            if (ranges.Count == 0)
                return new[] { new PlanItemTypePeriod { start = task.TASK_START_DATE.Date, finish = task.TASK_FINISH_DATE.Date } };
            // Sorting by start puts the periods in date order, whatever order the merge returns
            // them in.
            return DaysRange.Merge(ranges).Select(part => new PlanItemTypePeriod { start = part.First, finish = part.Last })
                .OrderBy(x => x.start).ToArray();
        }

        public void Dispose()
        {
            // This releases the shared service proxy.
            _projectService.Dispose();
        }
    }
}
