/*
 * Wraps a JIRA SOAP service connection for importing projects, issues and users. The constructor
 * builds the service endpoint from the given URL and logs in. It keeps the login token for every
 * later call, and asks the server for its version when none is given. GetProjectIssues pages
 * through JQL results for JIRA 4 and raises a page-complete event after each page, so a subscriber
 * can stop the paging. JIRA 3 uses a single text search instead. Dispose logs out with the same
 * token.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JiraImport.JiraRPC;

namespace JiraImport
{
    class JiraSoapServiceConnection : IDisposable
    {
        const string ServiceUrlSuffix = "rpc/soap/jirasoapservice-v2";
        /// <summary>
        /// Passed as the result limit to the JIRA 3 text search, so no practical cap is requested
        /// there.
        /// </summary>
        const int MaxProjectIssuesResult = int.MaxValue;
        /// <summary>
        /// Batch size for each JQL request; a page that comes back full is the signal that more
        /// issues may follow.
        /// </summary>
        const int SearchPageSize = 50;

        public string OriginalUrl { get; set; }
        private JiraVersion _jiraVersion;

        private readonly JiraSoapServiceService _jiraService;
        private readonly string _loginToken;

        public event JiraIssuesSelectPageComplete OnJiraIssuesSelectPageComplete;

        /// <summary>
        /// Returns false when nobody subscribed, so paging goes on; a handler returning true stops
        /// the remaining pages.
        /// </summary>
        public bool InvokeOnJiraIssuesSelectPageComplete(int pageSize)
        {
            bool result = false;
            if (OnJiraIssuesSelectPageComplete != null)
            {
                result = OnJiraIssuesSelectPageComplete(pageSize);
            }
            return result;
        }

        /// <summary>
        /// The url may point to the server root or to a sub path where JIRA is hosted.
        /// </summary>
        /// <param name="url">Jira host</param>
        /// <param name="user">JIRA user name</param>
        /// <param name="password">JIRA user password</param>
        /// <param name="jiraVersion">Jira version</param>
        public JiraSoapServiceConnection(Uri url, string user, string password, JiraVersion jiraVersion)
        {
            OriginalUrl = url.ToString();
            _jiraVersion = jiraVersion;

            var builder = new UriBuilder(url);
            // For a root URL the path "/" becomes "/rpc/soap/jirasoapservice-v2".
            builder.Path = Path.Combine(builder.Path, ServiceUrlSuffix);
            builder.Query = "wsdl";

            _jiraService = new JiraSoapServiceService();
            _jiraService.Url = builder.Uri.ToString();
            // Login must come before any other call; the token is passed to every request and to
            // logout, and a failed login fails the constructor.
            _loginToken = _jiraService.login(user, password);

            // An explicitly given version skips the server query.
            if (_jiraVersion == JiraVersion.Undefined)
            {
                ParseJiraServerVersionNumber();
            }
        }

        private void ParseJiraServerVersionNumber()
        {
            string version = _jiraService.getServerInfo(_loginToken).version;
            string[] versionNumberTokens = version.Split('.');

            int versionNumberMajor;
            // Split always yields at least one token, so in practice the TryParse rejects an empty
            // or non-numeric leading part, which throws an ApplicationException.
            if (versionNumberTokens.Count() == 0 ||
                !Int32.TryParse(versionNumberTokens[0], out versionNumberMajor))
            {
                throw new System.ApplicationException("Не определена версия сервера JIRA");
            }

            switch (versionNumberMajor)
            {
                case 3: _jiraVersion = JiraVersion.Jira3; break;
                case 4: _jiraVersion = JiraVersion.Jira4; break;
                // Any unknown major version, such as 5, is treated as JIRA 4 and uses JQL paging.
                default: _jiraVersion = JiraVersion.Jira4; break;
            }
        }

        public IEnumerable<RemoteProject> GetJiraProjects()
        {
            return _jiraService.getProjectsNoSchemes(_loginToken);
        }

        /// <summary>
        /// Return list of project issues
        /// </summary>
        /// <param name="project">Project for getting issues</param>
        /// <returns></returns>
        public IEnumerable<RemoteIssue> GetProjectIssues(RemoteProject project)
        {
            switch (_jiraVersion)
            {
                case JiraVersion.Jira4:
                    List<RemoteIssue> issues = new List<RemoteIssue>();
                    // Backslashes are doubled before quotes are escaped, so the added escape
                    // backslashes are not doubled again; a key O'X becomes 'O\'X', and a null key
                    // gives ''.
                    var searchPhrase = string.Format("project = '{0}'", (project.key ?? "").Replace("\\", "\\\\").Replace("'", "\\'"));
                    var lowerIssueIdCriteria = "";

                    // We achieve the better performance by the following cycle splits the overall collection of issues into the batches, so the JIRA server will not timeout.
                    bool ignoreOtherPages = false;
                    List<RemoteIssue> remoteIssueCollection;
                    do
                    {
                        remoteIssueCollection = _jiraService.getIssuesFromJqlSearch(_loginToken, searchPhrase + lowerIssueIdCriteria, SearchPageSize).ToList<JiraRPC.RemoteIssue>();
                        int loadedIssueCollectionSize = remoteIssueCollection.Count;
                        if (loadedIssueCollectionSize > 0)
                        {
                            issues.AddRange(remoteIssueCollection);
                            // Each next query is limited to ids below the last issue of this page,
                            // so paging moves on from where it stopped.
                            lowerIssueIdCriteria = " AND issue < " + remoteIssueCollection.Last().id;
                            ignoreOtherPages = InvokeOnJiraIssuesSelectPageComplete(loadedIssueCollectionSize);
                        }
                    } while (!ignoreOtherPages && remoteIssueCollection.Count() == SearchPageSize);

                    return issues;

                case JiraVersion.Jira3:
                    // One request with no page events.
                    return _jiraService.getIssuesFromTextSearchWithProject(_loginToken, new string[] { project.key }, "", MaxProjectIssuesResult);

                default:
                    // Any other version yields an empty list.
                    return new List<RemoteIssue>();
            }
        }

        public IEnumerable<RemoteUser> GetProjectUsers(IEnumerable<RemoteIssue> issues)
        {
            // Null assignees are skipped and duplicates removed before lookup. The sequence is
            // lazy, so getUser calls happen on enumeration and repeat on each enumeration.
            return issues.Where(x => x.assignee != null).Select(x => x.assignee).Distinct().Select(x => GetUser(x));
        }

        public RemoteUser GetUser(string userID)
        {
            // A null or empty id returns null without a service call.
            return string.IsNullOrEmpty(userID) ? null : _jiraService.getUser(_loginToken, userID);
        }

        public void Dispose()
        {
            // Logout is only attempted when a token was obtained.
            if (!string.IsNullOrEmpty(_loginToken))
            {
                _jiraService.logout(_loginToken);
            }
        }
    }
}
