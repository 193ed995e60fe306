/*
 * Adapts a JIRA server to IExternalProjectImporter over one SOAP session. The constructor logs in
 * through JiraSoapServiceConnection and wraps login and network failures in
 * ExternalImportException. The server's project list is fetched on first use and kept in
 * _allProjects, so ProjectList and ImportProject share it. ImportProject finds a project by key,
 * loads its issues once and builds a ProjectTrack whose work items, milestones and performers all
 * come from that one issue list. Dispose passes on to the connection, and the importer must not be
 * used after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web.Services.Protocols;
using ExternalProjectImporter;
using JiraImport.JiraRPC;
using ZentaNia.Core;

namespace JiraImport
{
    /// <summary>
    /// Imports JIRA projects through one logged-in SOAP session: issues become work items, their
    /// assignees performers and their fix versions milestones.
    /// </summary>
    public class JiraImporter : IExternalProjectImporter, IDisposable
    {
        /// <summary>
        /// The session every call goes through; it is owned here and released in Dispose.
        /// </summary>
        private readonly JiraSoapServiceConnection _jiraConnection;
        /// <summary>
        /// Null until AllProjects is first read; afterwards it holds the projects for the
        /// importer's lifetime.
        /// </summary>
        private IList<RemoteProject> _allProjects;

        /// <summary>
        /// Logs in at once: a rejected login fails with LoginPasswordError.
        /// </summary>
        public JiraImporter(string url, string user, string password, JiraVersion version)
        {
            // Both url and user must be non-empty before any network work starts; the password is
            // not checked and may be empty.
            Contract.IsNotEmpty(url);
            Contract.IsNotEmpty(user);
            // Logging in happens inside the connection's constructor, which is why both catch
            // blocks sit around it.
            try
            {
                // A malformed url fails in new Uri before any request is sent, and that exception
                // passes through neither catch below.
                _jiraConnection = new JiraSoapServiceConnection(new Uri(url), user, password, version);
            }
            catch (SoapException ex)
            {
                // Every SOAP fault during connection is reported as LoginPasswordError, whatever
                // the server's actual reason was.
                throw new ExternalImportException(ExceptionEvent.LoginPasswordError, ex);
            }
            catch (WebException ex)
            {
                // Network failures are translated when FromWebException knows them, for example a
                // timeout becomes ExceptionEvent.Timeout.
                var importException = ExceptionHelper.FromWebException(ex);
                if (importException != null)
                {
                    throw importException;
                }
                // A bare throw keeps the original WebException and its stack trace when no event
                // matches.
                throw;
            }
        }

        /// <summary>
        /// Projects are listed once and kept for the importer's lifetime.
        /// </summary>
        private IList<RemoteProject> AllProjects
        {
            // The first read asks the server, and ToList fixes the result so later reads and
            // ImportProject lookups make no further calls; projects added on the server afterwards
            // stay unseen.
            get { return _allProjects ?? (_allProjects = _jiraConnection.GetJiraProjects().ToList()); }
        }

        /// <summary>
        /// Each enumeration builds new ExternalProject objects from the cached list; ProjectId
        /// carries the project key, which ImportProject matches on.
        /// </summary>
        public IEnumerable<ExternalProject> ProjectList
        {
            get
            {
                // Select is deferred, so nothing is built until the caller enumerates, and then
                // fresh objects are made each time.
                return AllProjects.Select(x => new ExternalProject
                                                   {
                                                       ProjectId = x.key,
                                                       ProjectTitle = x.name,
                                                       ProjectUri = BrowseUrl(x.key)
                                                   });
            }
        }

        /// <summary>
        /// Builds the browse link from the server's original address and a project key.
        /// </summary>
        private string BrowseUrl(string key)
        {
            return _jiraConnection.OriginalUrl.TrimEnd('/') + "/browse/" + key;
        }

        /// <summary>
        /// Needs an ExternalProject whose ProjectId is a key from ProjectList, and calls the server
        /// for the issues and users each time it runs.
        /// </summary>
        public projectType ImportProject(ExternalProject project)
        {
            // Projects are matched by key, which serves as ProjectId in ProjectList.
            var jiraProject = AllProjects.SingleOrDefault(x => x.key == project.ProjectId);
            // SingleOrDefault yields null when no project has the key, and it throws instead if
            // two projects share one.
            if (jiraProject == null)
            {
                // The message names the missing ProjectId; the exception type is
                // IndexOutOfRangeException rather than an ExternalImportException.
                throw new IndexOutOfRangeException("Проект с идентификатором " + project.ProjectId + " не найден!");
            }

            // Issues are loaded into a list once because they are enumerated several times below:
            // for work items, milestones, performers and the start date.
            var issues = _jiraConnection.GetProjectIssues(jiraProject).ToList();
            // Milestones collect the fix versions of all issues, grouped by version id with the
            // first copy of each kept; if issues A and B both carry version id "10", one milestone
            // is made. Issues without fix versions are filtered out before SelectMany so a null
            // array is never flattened.
            var res = new ProjectTrack
                          {
                              name = jiraProject.name,
                              URL = BrowseUrl(jiraProject.key),
                              workitems = issues.Select(x => GetOneWorkitem(x)).ToArray(),
                              milestones = issues.Where(x => x.fixVersions != null).SelectMany(x => x.fixVersions)
                                  .GroupBy(x => x.id).Select(x => GetOneMilestone(x.First())).ToArray(),
                              performers = _jiraConnection.GetProjectUsers(issues).Select(x => GetOneProjectPerformer(x)).ToArray()
                          };

            // The project start is the earliest issue creation time.
            var created = issues.Where(x => x.created.HasValue);
            // Min throws on an empty sequence, hence the Any guard; when no issue has a creation
            // time, startDate stays null.
            if (created.Any())
            {
                // Stored as xml date text through XmlConverter, as the exchange model keeps dates.
                res.startDate = XmlConverter.Date2String(created.Min(x => x.created.Value));
            }
            return res;
        }

        /// <summary>
        /// Maps the standard workflow's status ids: 1 open, 3 in progress, 4 reopened, 5 resolved,
        /// 6 closed; other statuses leave the state unset.
        /// </summary>
        private static TrackItemType GetOneWorkitem(RemoteIssue issue)
        {
            // The work item ID is the issue key, not the numeric issue id.
            var r = new TrackItemType { ID = issue.key, name = issue.summary };
            // start is a non-nullable DateTime, so startSpecified is what tells XmlSerializer
            // whether to write it at all.
            if (issue.created.HasValue)
            {
                r.start = issue.created.Value;
                r.startSpecified = true;
            }

            // A done issue finishes at its last update, an open one at its due date.
            DateTime? finish = issue.duedate;
            // Status ids arrive as strings, so the cases compare text rather than numbers.
            switch (issue.status)
            {
                // An open issue becomes New and keeps its due date as finish.
                case "1":
                    r.state = WorkItemTypeState.New;
                    break;
                // In progress and reopened issues both count as Active and also keep the due date.
                case "3":
                case "4":
                    r.state = WorkItemTypeState.Active;
                    break;
                // A resolved or closed issue finishes at its last update: status "6" with due date
                // 1 March and update 5 March gives finish 5 March.
                case "5":
                case "6":
                    r.state = WorkItemTypeState.Closed;
                    // This replaces the due date even when the update time is missing, so a closed
                    // issue without an update time has no finish at all.
                    finish = issue.updated;
                    break;
            }
            // An unknown status keeps the due date but leaves state at its default value.
            if (finish.HasValue)
            {
                r.finish = finish.Value;
                r.finishSpecified = true;
            }

            // An unassigned issue gets no performer array at all, not an empty one.
            if (!string.IsNullOrEmpty(issue.assignee))
            {
                // The assignee login is the performer ID, which matches the ID
                // GetOneProjectPerformer gives from user.name; participation is left unset.
                r.performer = new[] { new WorkItemTypePerformer { ID = issue.assignee } };
            }

            // The first fix version is the issue's milestone.
            if (issue.fixVersions != null && issue.fixVersions.Length > 0)
            {
                // The version id links the item to the milestone whose artifactID GetOneMilestone
                // sets from the same id; any later fix versions are ignored.
                r.milestone = issue.fixVersions[0].id;
            }
            return r;
        }

        /// <summary>
        /// Builds a milestone from a fix version; its ID field is left unset and only artifactID is
        /// filled.
        /// </summary>
        private static milestoneType GetOneMilestone(RemoteVersion version)
        {
            var r = new milestoneType { artifactID = version.id, name = version.name };
            // Without a release date neither dueDate nor factDate is set, even for a released
            // version.
            if (version.releaseDate.HasValue)
            {
                r.dueDate = XmlConverter.Date2String(version.releaseDate.Value);
                // A released version counts as reached on its planned date, so factDate simply
                // copies dueDate.
                if (version.released)
                {
                    r.factDate = r.dueDate;
                }
            }
            return r;
        }

        /// <summary>
        /// Builds one performer from a JIRA user, keyed by login name.
        /// </summary>
        private static performerType GetOneProjectPerformer(RemoteUser user)
        {
            // The UserName attribute is always present and comes first; email is added after it
            // only when known.
            var attributes = new List<performerTypeAttribute>
                                 {
                                     new performerTypeAttribute { name = ContactTags.UserName.ToString(), value = user.name }
                                 };
            if (!string.IsNullOrEmpty(user.email))
            {
                attributes.Add(new performerTypeAttribute { name = ContactTags.email.ToString(), value = user.email });
            }
            // DisplayName falls back to the login name when the user has no full name.
            return new performerType
                       {
                           ID = user.name,
                           DisplayName = string.IsNullOrEmpty(user.fullname) ? user.name : user.fullname,
                           attribute = attributes.ToArray()
                       };
        }

        /// <summary>
        /// Closes the JIRA session; the cached project list stays in memory but cannot be imported
        /// from anymore.
        /// </summary>
        public void Dispose()
        {
            _jiraConnection.Dispose();
        }
    }
}
