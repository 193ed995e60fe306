/*
 * Adapts a Trac site to the IExternalProjectImporter contract. The constructor normalizes the URL
 * and checks the login at once, so a bad address or password fails before any project is listed.
 * Projects are found once and cached: the root site plus any sub-projects on the same server that
 * its WikiStart page links to. ImportProject picks one project by name and converts its tickets,
 * milestones and people into the importer's types through the static GetOne methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CookComputing.XmlRpc;
using ExternalProjectImporter;
using ZentaNia.Core;
using TracImport.TracEntities.Model;
using performerType = ExternalProjectImporter.performerType;
using projectType = ExternalProjectImporter.projectType;
using TracConnection = TracImport.TracConnection;

namespace TracImport
{
    public class TracImporter : IExternalProjectImporter, IDisposable
    {
        private readonly TracConnection _tracConnection;
        private IEnumerable<TracProject> _allProjects;

        public TracImporter(string url, string user, string password)
        {
            Contract.IsNotEmpty(url);
            Contract.IsNotEmpty(user);
            try
            {
                _tracConnection = new TracConnection(PrepareURL(url), user, password);

                // A refused login (false) is reported as ConnectionError. Any other XML-RPC fault
                // becomes LoginPasswordError wrapping the original, and other exceptions pass
                // through unchanged.
                if (!_tracConnection.IsTracConnect())
                {
                    throw new ExternalImportException(ExceptionEvent.ConnectionError);
                }
            }
            catch (XmlRpcException ex)
            {
                throw new ExternalImportException(ExceptionEvent.LoginPasswordError, ex);
            }
        }

        private Uri PrepareURL(string url)
        {
            var uriBuilder = new UriBuilder();
            var tempURI = new Uri(url);

            uriBuilder.Scheme = string.IsNullOrEmpty(tempURI.Scheme) ? Uri.UriSchemeHttps : tempURI.Scheme;
            uriBuilder.Host = tempURI.Host;
            uriBuilder.Port = tempURI.Port;
            uriBuilder.Path = tempURI.LocalPath.Last() != '/' ? tempURI.LocalPath + '/' : tempURI.LocalPath;

            return uriBuilder.Uri;
        }

        public void Dispose() {}

        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                // The project name serves as both id and title, and ImportProject later matches on
                // it.
                return AllProjects.Select(x => new ExternalProject
                                                   {
                                                       ProjectId = x.Name,
                                                       ProjectTitle = x.Name,
                                                       ProjectUri = x.TracConnect.ClientUrl.ToString()
                });
            }
        }

        private IEnumerable<TracProject> AllProjects
        {
            get
            {
                if (_allProjects == null)
                {
                    // The root project is named from its URL. IsMultiProject runs the sub-project
                    // scan, and GetSubProjects then returns that cached result without new
                    // requests.
                    var project = new TracProject(_tracConnection, string.Empty);

                    if (project.IsMultiProject)
                    {
                        _allProjects = project.AsOne().Concat(project.GetSubProjects());
                    }
                    else
                    {
                        _allProjects = project.AsOne();
                    }
                }
                return _allProjects;
            }
        }

        public projectType ImportProject(ExternalProject project)
        {
            var prjToLoad = AllProjects.Where(x => x.Name == project.ProjectId);
            // No match raises IndexOutOfRangeException, while two projects with the same derived
            // name make Single throw instead.
            if (prjToLoad.Count() == 0)
            {
                throw new IndexOutOfRangeException("Проект с идентификатором " + project.ProjectId + " не найден!");
            }
            var findedProject = prjToLoad.Single();
            // Work items are fetched before performers, and GetPersons reuses that cached ticket
            // list rather than querying again.
            var projectTrack = new ProjectTrack
            {
                name = findedProject.Name,
                URL = findedProject.TracConnect.ClientUrl.ToString(),
                workitems = ImportWorkitems(findedProject).ToArray(),
                milestones = ImportMilestones(findedProject).ToArray(),
                performers = ImportProjectPerformers(findedProject).ToArray()
            };

            // The project start is the earliest ticket creation time, skipping tickets with no
            // time or with DateTime.MinValue. If no ticket qualifies, startDate stays unset.
            var wis = projectTrack.workitems.Where(i => i.startSpecified && i.start != DateTime.MinValue);
            if (wis.Any())
            {
                projectTrack.startDate = XmlConverter.Date2String(wis.Min(i => i.start));
            }
            return projectTrack;
        }

        private IEnumerable<TrackItemType> ImportWorkitems(TracProject project)
        {
            return project.GetWorkItems().Select(x => GetOneWorkitem(x));            
        }

        private IEnumerable<milestoneType> ImportMilestones(TracProject project)
        {
            return project.GetMilestones().Select(x => GetOneMilestone(x));
        }

        private IEnumerable<performerType> ImportProjectPerformers(TracProject project)
        {
            return project.GetPersons().Select(x => GetOneProjectPerformer(x));
        }

        /// <summary>
        /// Converts one ticket, keyed by its id, copying only fields that are present and
        /// non-empty, so absent attributes keep the defaults of TrackItemType.
        /// </summary>
        private static TrackItemType GetOneWorkitem(KeyValuePair<string, XmlRpcStruct> tracWorkItem)
        {
            var workItem = new TrackItemType();
            var tracWorkItemData = tracWorkItem.Value;
            workItem.ID = tracWorkItem.Key;

            var summary = tracWorkItemData.GetValue("summary") as string;
            if (!string.IsNullOrEmpty(summary))
            {
                workItem.name = summary;
            }

            var startDate = tracWorkItemData.GetValue("time") as DateTime?;
            if (startDate.HasValue)
            {
                workItem.start = startDate.Value;
                workItem.startSpecified = true;
            }

            var state = tracWorkItemData.GetValue("status") as string;
            if (!string.IsNullOrEmpty(state))
            {
                // Trac statuses map as follows: new to New; accepted, assigned and reopened to
                // Active; and closed to Closed. Any other status leaves state at its default. Only
                // closed tickets get a finish, taken from the last change time.
                switch (state)
                {
                    case "new":
                        workItem.state = WorkItemTypeState.New;
                        break;
                    case "accepted":
                    case "assigned":
                    case "reopened":
                        workItem.state = WorkItemTypeState.Active;
                        break;
                    case "closed":
                        workItem.state = WorkItemTypeState.Closed;

                        var finDate = tracWorkItemData.GetValue("changetime") as DateTime?;
                        if (finDate.HasValue)
                        {
                            workItem.finish = finDate.Value;
                            workItem.finishSpecified = true;
                        }
                        break;
                }
            }

            var responsible = tracWorkItemData.GetValue("owner") as string;
            if (!string.IsNullOrEmpty(responsible))
            {
                workItem.performer = new[] { new WorkItemTypePerformer { ID = responsible } };
            }

            var milestone = tracWorkItemData.GetValue("milestone") as string;
            if (!string.IsNullOrEmpty(milestone))
            {
                workItem.milestone = milestone;
            }

            //Общие трудозатраты
            var totalHours = tracWorkItemData.GetValue("totalhours") as string;
            // Logged total hours win unless empty or exactly "0"; otherwise estimated hours are
            // used. For example, totalhours "0" and estimatedhours "4.5" give amount 4.5. A value
            // such as "0.0" counts as logged and gives 0, and a non-numeric value makes Parse
            // throw.
            var estimatedHours = tracWorkItemData.GetValue("estimatedhours") as string;
            if (!string.IsNullOrEmpty(totalHours) && totalHours != "0")
            {
                // Trac sends the hours with a decimal point whatever the culture.
                workItem.amount = Double.Parse(totalHours, CultureInfo.InvariantCulture);
                workItem.amountSpecified = true;
            }
            else if (!string.IsNullOrEmpty(estimatedHours))
            {
                workItem.amount = Double.Parse(estimatedHours, CultureInfo.InvariantCulture);
                workItem.amountSpecified = true;
            }

            return workItem;
        }

        private static milestoneType GetOneMilestone(XmlRpcStruct tracMilestone)
        {
            var milestone = new milestoneType();

            var name = tracMilestone.GetValue("name") as string;
            if (!string.IsNullOrEmpty(name))
            {
                // The milestone name doubles as its artifact id. GetMilestones has already dropped
                // entries without a string name.
                milestone.artifactID = milestone.name = name;
            }
            var dueDate = tracMilestone.GetValue("due") as DateTime?;
            if (dueDate.HasValue)
            {
                milestone.dueDate = XmlConverter.Date2String(dueDate);
            }
            else
            {
                // A milestone without a due date is given today's date as due.
                milestone.dueDate = XmlConverter.Date2String(DateTime.Today);
            }

            // The completion time, when Trac has one, becomes the actual date.
            var finishDate = tracMilestone.GetValue("completed") as DateTime?;
            if (finishDate.HasValue)
            {
                milestone.factDate = XmlConverter.Date2String(finishDate);
            }

            return milestone;
        }

        private static performerType GetOneProjectPerformer(TracPerson person)
        {
            // ID and display name are both the Trac user name, the only person data the tickets
            // provide.
            var performer = new performerType();
            performer.ID = person.Name;
            performer.DisplayName = person.Name;

            var performerTypeAttributes = new List<performerTypeAttribute>();

            // The attribute tagging the name with ContactTags.ZalridexUser is added only for a
            // non-empty name, so an empty name gives an empty attribute array.
            if (!string.IsNullOrEmpty(person.Name))
            {
                performerTypeAttributes.Add(new performerTypeAttribute
                                                {
                                                    name = ContactTags.ZalridexUser.ToString(),
                                                    value = person.Name
                                                });
            }

            performer.attribute = performerTypeAttributes.ToArray();

            return performer;
        }
    }
}
