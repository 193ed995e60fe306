/*
 * Connects to a team project collection with either the given or interactively gathered
 * credentials, checks authentication up front, and gets the work item, common structure and group
 * security services from it. These services are shared by every TFSProject that the Projects
 * property creates. Projects builds its list once and caches it.
 */
namespace TeamFoundationServerImport.TFSEntities {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using Microsoft.TeamFoundation.Client;
    using Microsoft.TeamFoundation.Server;
    using Microsoft.TeamFoundation.WorkItemTracking.Client;
    using TeamFoundationServerImport.TFSEntities.Model;
    using Project = Microsoft.TeamFoundation.WorkItemTracking.Client.Project;
    using NetworkCredential = System.Net.NetworkCredential;

    /// <summary>
    /// This is the main class and encapsulates the TFS API proxy classes where
    /// calls to TFS can be made and information pulled.
    /// </summary>
    public class TeamFoundationServerHelper {
        private readonly TfsTeamProjectCollection _tfs;
        private readonly WorkItemStore _wiStore;
        private readonly ICommonStructureService _icsService;
        private readonly IGroupSecurityService _igsService;
        private List<TFSProject> _projects;

        public List<TFSProject> Projects {
            get {
                if (_projects == null) {
                    // Keeps only the work item store projects whose URI text also appears in the
                    // structure service's project list.
                    var userPrjUris = _icsService.ListAllProjects().Select(p => p.Uri);
                    var allPrjs = _wiStore.Projects.OfType<Project>().Where(p => userPrjUris.Contains(p.Uri.ToString()));
                    _projects = allPrjs.Select(p => new TFSProject(_wiStore, _igsService, p.Id, p.Name, _tfs.Uri, p.IterationRootNodes)).ToList();
                }
                return _projects;
            }
        }

        /// <summary>
        ///Initializes a new instance of the TeamFoundationServerHelper class.
        /// </summary>
        /// <param name="serverUri">Team Foundation Server URI</param>
        /// <param name="userName">User name, optionally with domain (domain\user)</param>
        /// <param name="password">User password</param>
        public TeamFoundationServerHelper(Uri serverUri, string userName, string password) {
            ICredentialsProvider credentialsProvider;
            // If either the user name or the password is empty, the library's UI-based provider is
            // used instead of fixed credentials.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password)) {
                credentialsProvider = new UICredentialsProvider();
            } else {
                var userDomain = string.Empty;
                var parts = userName.Split('\\');

                if (parts.Length == 2) {
                    userDomain = parts.First();
                    userName = parts.Last();
                }

                NetworkCredential credentials = string.IsNullOrEmpty(userDomain)
                    ? new NetworkCredential(userName, password)
                    : new NetworkCredential(userName, password, userDomain);
                credentialsProvider = new CredentialsProvider(credentials);
            }

            _tfs = TfsTeamProjectCollectionFactory.GetTeamProjectCollection(serverUri, credentialsProvider);
            // Authenticating here makes bad credentials fail in the constructor rather than on the
            // first service call.
            _tfs.EnsureAuthenticated();

            _wiStore = _tfs.GetService<WorkItemStore>();
            _icsService = _tfs.GetService<ICommonStructureService>();
            _igsService = _tfs.GetService<IGroupSecurityService>();
        }

        public void Dispose() {
        }
    }
}
