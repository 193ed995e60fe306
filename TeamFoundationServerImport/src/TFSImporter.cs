/*
 * Imports projects from a Team Foundation Server into the importer's own project model. The
 * constructor opens the server connection and logs in, mapping failures to import exceptions.
 * ProjectList and ImportProject both read one lazily cached project list. ImportProject turns work
 * items into track items first, then derives milestones from iterations by matching those items,
 * and finally adds the project's performers. The project start date is taken from the earliest
 * work item start.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ExternalProjectImporter;
using Microsoft.TeamFoundation.WorkItemTracking.Client;
using Microsoft.TeamFoundation.Server;
using ZentaNia.Core;
using WIT = Microsoft.TeamFoundation.WorkItemTracking.Client;
using TeamFoundationServerImport.TFSEntities;
using Microsoft.TeamFoundation;
using TeamFoundationServerImport.TFSEntities.Model;

namespace TeamFoundationServerImport
{
    /// <summary>
    /// Connects on construction and converts server projects, work items, iterations and identities
    /// into the importer model.
    /// </summary>
    public class TFSImporter : IExternalProjectImporter
    {
        /// <summary>
        /// Created once in the constructor and shared by every later project query.
        /// </summary>
        private readonly TFSConnection _tfsConnection;
        private IEnumerable<TFSProject> _allProjects;

        public TFSImporter(string url, string user, string password)
        {
            Contract.IsNotEmpty(url);
            Contract.IsNotEmpty(user);

            // The specific unavailable-server exception must be caught before the general one;
            // otherwise it would be reported as wrong credentials.
            try
            {
                _tfsConnection = new TFSConnection(PrepareURL(url), user, password);
                // The helper connects and logs in when first read, so that happens here.
                var tfsHelper = _tfsConnection.TFSHelper;
            }
            catch (TeamFoundationServiceUnavailableException e)
            {
                throw new ExternalImportException(ExceptionEvent.ConnectionFailed, e);
            }
            catch (Exception e)
            {
                throw new ExternalImportException(ExceptionEvent.WrongCredentials, e);
            }
        }

        private Uri PrepareURL(string url)
        {
            var builder = new UriBuilder();
            var uri = new Uri(url);
            
            builder.Scheme = string.IsNullOrEmpty(uri.Scheme) ? Uri.UriSchemeHttps : uri.Scheme;
            builder.Host = uri.Host;
            builder.Port = uri.Port;
            return builder.Uri;
        }

        #region IExternalProjectImporter Members

        public void Dispose()
        {
        }

        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                return AllProjects
                    .Select(x => new ExternalProject
                    {
                        ProjectId = x.ID.ToString(),
                        ProjectTitle = x.Name,
                        ProjectUri = x.Portal.ToString()
                    });
            }
        }

        /// <summary>
        /// Fetches the project list on first read and keeps the reference, so later calls to
        /// ProjectList and ImportProject reuse it.
        /// </summary>
        private IEnumerable<TFSProject> AllProjects
        {
            get
            {
                if (_allProjects == null)
                    _allProjects = _tfsConnection.TFSHelper.Projects;
                return _allProjects;
            }
        }

        public projectType ImportProject(ExternalProject project)
        {
            // Projects are matched by comparing their ID as a string with the requested ProjectId.
            var src = AllProjects
                .Where(x => x.ID.ToString() == project.ProjectId);
            // No match throws with the requested ID in the message, and Single throws if more than
            // one project matches.
            if (src.Count() == 0)
                throw new IndexOutOfRangeException("Проект с идентификатором " + project.ProjectId + " не найден!");
            var proj = src.Single();

            var proj_name = proj.Name;
            // Work items are turned into an array first because ImportMilestones scans the same
            // array for each iteration.
            var properties = ImportWorkitems(proj).ToArray();
            var retVal = new ProjectTrack
            {
                name = proj_name,
                URL = proj.Portal.ToString(),
                dueDate = null,
                workitems = properties,
                milestones = ImportMilestones(proj, properties).ToArray(),
                performers = ImportProjectPerformers(proj).ToArray()
            };

            // Each work item's start is set (the creation date is the fallback), so only items
            // whose start is DateTime.MinValue are left out of the earliest-start calculation.
            var starts = retVal.workitems.Where(i => i.startSpecified && i.start != DateTime.MinValue);
            if (starts.Any())
            {
                retVal.startDate = XmlConverter.Date2String(starts.Min(i => i.start));
            }

            return retVal;
        }

        private IEnumerable<TrackItemType> ImportWorkitems(TFSProject tfsProrject)
        {
            var workitems = tfsProrject.GetWorkItems();
            // The query is lazy, so work items are converted only when ImportProject calls
            // ToArray.
            return workitems.Select(x => GetOneWorkitem(x)).Where(i => i != null);
        }

        private IEnumerable<milestoneType> ImportMilestones(TFSProject tfsProrject, TrackItemType[] projectWorkItems)
        {
            var tfsMilestones = tfsProrject.GetIterations();
            var tfsProjectMilestonesInfo = tfsMilestones.Select(x => GetOneMilestone(x, projectWorkItems));
            // Iterations that have no work items return null and are dropped here.
            var retVal = tfsProjectMilestonesInfo.Where(m => m != null);

            return retVal;
        }

        private IEnumerable<performerType> ImportProjectPerformers(TFSProject tfsProrject)
        {
            var tfsPersons = tfsProrject.GetPerformers();

            var tfsProjectPerformersInfo = tfsPersons.Select(x => GetOneProjectPerformer(x));

            return tfsProjectPerformersInfo;
        }

        #endregion

        /// <summary>
        /// Builds one track item from the work item's fields, using fallbacks where a field is
        /// absent or has another type; the "as" casts give null for a value of another type.
        /// </summary>
        private static TrackItemType GetOneWorkitem(WorkItem tfsWorkItem)
        {
            var retVal = new TrackItemType();
            var fields = GetWorkItemFields(tfsWorkItem);

            retVal.ID = tfsWorkItem.Id.ToString();
            retVal.name = tfsWorkItem.Title;
            // The iteration ID is stored as the milestone key, and GetOneMilestone matches it
            // against the iteration node ID.
            retVal.milestone = tfsWorkItem.IterationId.ToString();

            var startDate = fields.GetValue("Start Date") as DateTime?;
            if (startDate.HasValue)
            {
                retVal.start = startDate.Value;
                retVal.startSpecified = true;
            }
            else
            {
                // Without a Start Date, the creation date is used, so start is set on every item.
                retVal.start = tfsWorkItem.CreatedDate;
                retVal.startSpecified = true;
            }

            var finishDate = fields.GetValue("Finish Date") as DateTime?;
            if (finishDate.HasValue)
            {
                retVal.finish = finishDate.Value;
                retVal.finishSpecified = true;
            }
            else
            {
                // Resolved Date is the second choice, and if neither date is present, finish stays
                // unset.
                finishDate = fields.GetValue("Resolved Date") as DateTime?;
                if (finishDate.HasValue)
                {
                    retVal.finish = finishDate.Value;
                    retVal.finishSpecified = true;
                }
            }

            var assigned = fields.GetValue("Assigned To") as string;
            if (!string.IsNullOrEmpty(assigned))
            {
                retVal.performer = new[] { new WorkItemTypePerformer { ID = assigned } };
            }

            var state = fields.GetValue("State") as string;
            if (!string.IsNullOrEmpty(state))
            {
                // States other than Proposed, Active, Resolved and Closed leave the state at its
                // default.
                if (state == "Proposed")
                {
                    retVal.state = WorkItemTypeState.@new;
                }
                else if (state == "Active")
                {
                    retVal.state = WorkItemTypeState.@in_progress;
                }
                else if (state == "Resolved" || state == "Closed")
                {
                    retVal.state = WorkItemTypeState.closed;
                }
            }
			
            var completedWork = fields.GetValue("Completed Work") as double?;
            var remainingWork = fields.GetValue("Remaining Work") as double?;
            var estimated = fields.GetValue("Estimate") as double?;

            // Amount is completed plus remaining work, for example 3 + 5 = 8; only when either is
            // missing does the Estimate field supply it.
            if (completedWork.HasValue && remainingWork.HasValue)
            {
                retVal.amount = completedWork.Value + remainingWork.Value;
                retVal.amountSpecified = true;
            }
            else if (estimated.HasValue)
            {
                retVal.amount = estimated.Value;
                retVal.amountSpecified = true;
            }

            // The epsilon check prevents division by zero, for example completed 3 of amount 8
            // gives (int)37.5 = "37"; with an estimate of 10 and completed work of 12 it gives
            // "120".
            if (retVal.amountSpecified && completedWork.HasValue && retVal.amount > Double.Epsilon)
            {
                retVal.progress = ((int) (100.0*completedWork/retVal.amount)).ToString();
            }

            return retVal;
        }

        /// <summary>
        /// Returns null when no work item belongs to the iteration, which tells ImportMilestones to
        /// drop it.
        /// </summary>
        private static milestoneType GetOneMilestone(WIT.Node tfsMilestone, TrackItemType[] projectWorkItems)
        {
            var retVal = new milestoneType();
            retVal.artifactID = tfsMilestone.Id.ToString();
            retVal.name = tfsMilestone.Name;

            var tfsMilestoneId = tfsMilestone.Id.ToString();
            var milestoneWorkItems = projectWorkItems.Where(i => i.milestone == tfsMilestoneId);

            if (!milestoneWorkItems.Any())
                return null;

            // Items without a finish keep the default DateTime, which is MinValue, so they are
            // excluded from the due date.
            var dueDates = milestoneWorkItems.Select(i => i.finish).Where(d => d != DateTime.MinValue);

            if (dueDates.Any())
            {
                retVal.dueDate = XmlConverter.Date2String(dueDates.Max());
            }
            else
            {
                // When no item in the iteration has a finish, the latest start serves as the due
                // date.
                retVal.dueDate = XmlConverter.Date2String(milestoneWorkItems.Max(i => i.start));
            }

            return retVal;
        }

        private static performerType GetOneProjectPerformer(Identity person)
        {
            var retVal = new performerType();

            // The display name serves as both the ID and the shown name.
            retVal.ID = retVal.DisplayName = person.DisplayName;

            var attributes = new List<performerTypeAttribute>();

            if (!string.IsNullOrEmpty(person.MailAddress))
            {
                attributes.Add(new performerTypeAttribute
                {
                    name = ContactTags.email.ToString(),
                    value = person.MailAddress
                });
            }

            if (!string.IsNullOrEmpty(person.AccountName))
            {
                // The domain, when present, is joined to the account as "DOMAIN\account";
                // otherwise the account name is used alone.
                var val = string.IsNullOrEmpty(person.Domain) ?
                        person.AccountName :
                        string.Format("{0}\\{1}", person.Domain, person.AccountName);

                attributes.Add(new performerTypeAttribute
                {
                    name = ContactTags.System.ToString(),
                    value = val
                });
            }

            // A person with neither an email nor an account name gets an empty attribute array.
            retVal.attribute = attributes.ToArray();

            return retVal;
        }

        private static Dictionary<string, object> GetWorkItemFields(WorkItem item)
        {
            // Keyed by the field's display name, which is what GetOneWorkitem looks up; two fields
            // with the same name would make ToDictionary throw.
            return item.Fields.OfType<Field>().ToDictionary(f => f.Name, f => (object)f.Value);
        }
    }

}
