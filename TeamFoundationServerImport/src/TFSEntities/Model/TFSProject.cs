/*
 * Wraps one team project and reads from the server its Task work items, its iteration nodes and
 * the people who worked on those tasks. Each list is cached in a field after the first call, so
 * later calls return the same list without querying again. Performers are derived from the cached
 * work items, so GetPerformers runs the work item query if it has not run yet.
 */
namespace TeamFoundationServerImport.TFSEntities.Model {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Microsoft.TeamFoundation.Server;
    using Microsoft.TeamFoundation.WorkItemTracking.Client;

    using ZentaNia.Core;

    public class TFSProject {
        private readonly WorkItemStore _wiStore;
        private readonly IGroupSecurityService _igsService;
        private Uri _portal;
        private List<WorkItem> _workItems;
        private List<Node> _iterations;
        private List<Identity> _performers;

        public int ID { get; set; }
        public string Name { get; set; }
        public Uri ServerUri { get; set; }

        public Uri Portal {
            get {
                // The portal address is built from the server's scheme and host plus the project
                // name, and is cached, so later changes to ServerUri or Name are not reflected.
                Contract.IsNotNull(this.ServerUri);

                if (this._portal == null) {
                    this._portal = new UriBuilder {
                        Scheme = this.ServerUri.Scheme,
                        Host = this.ServerUri.Host,
                        Port = 7000,
                        Path = Path.Combine("sites", this.Name)
                    }.Uri;
                }
                return this._portal;
            }
        }

        private NodeCollection IterationRootNodes { get; set; }

        public TFSProject(WorkItemStore wiStore, IGroupSecurityService igsService, int id, string name, Uri serverUri, NodeCollection iterationRootNodes) {
            this._wiStore = wiStore;
            this._igsService = igsService;
            this.ID = id;
            this.Name = name;
            this.ServerUri = serverUri;
            this.IterationRootNodes = iterationRootNodes;
        }

        public List<WorkItem> GetWorkItems() {
            if (this._workItems == null) {
                // The @project placeholder is bound from the context dictionary below, so the
                // project name is passed as a query parameter rather than spliced into the query
                // text.
                var wiqlTasks = @"SELECT [System.Id], [System.Title] FROM WorkItems
                                              WHERE [System.TeamProject] = @project AND
                                                    [System.WorkItemType] = 'Task'
                                              ORDER BY [System.Id]";
                var context = new Dictionary<string, string> { { "project", this.Name } };
                // ToList materializes the results, so the cache holds a fixed snapshot.
                this._workItems = this._wiStore.Query(wiqlTasks, context).OfType<WorkItem>().ToList();
            }

            return this._workItems;
        }

        /// <summary>
        /// Method create tree like structure.
        /// e.g. for list with hierarchy: A, A\B, C, A\D result will be A, A\B, A\D, C
        /// </summary>
        public List<Node> GetIterations() {
            if (this._iterations == null) {
                this._iterations = this.IterationRootNodes.OfType<Node>().ToList();

                // The field is already assigned at this point, so these early results are cached
                // too and are not recomputed on later calls.
                if (!this._iterations.Any()) {
                    return this._iterations;
                }

                // Walks up from the first root node to decide whether expansion is needed; when it
                // is, the tree of every root node is expanded in order.
                var topNode = GetTopNode(this._iterations.First());
                if (!topNode.HasChildNodes) {
                    return this._iterations;
                }
                // Each root is mapped to its topmost ancestor and duplicates are removed, so two
                // entries under the same top node yield that node's tree once. Every tree is then
                // flattened depth first.
                this._iterations = this._iterations.Select(GetTopNode).Distinct().SelectMany(GetNodeWithChilds).ToList();
            }

            return this._iterations;
        }

        public List<Identity> GetPerformers() {
            if (this._performers == null) {
                // Collects the creator, last changer and assignee names; empty values are dropped
                // and duplicates removed.
                var names = this.GetWorkItems().SelectMany(i => new[] {
                    i.CreatedBy, i.ChangedBy, Convert.ToString(i.Fields["Assigned To"].Value)
                }).Where(s => !string.IsNullOrEmpty(s)).Distinct().ToArray();

                // Reads the valid users group with expanded membership, loads each member by SID,
                // and keeps those whose display name exactly matches a collected name, so a name
                // that differs only in case does not match.
                var developersGroup = this._igsService.ReadIdentity(SearchFactor.AccountName, "Team Foundation Valid Users", QueryMembership.Expanded);
                this._performers = this._igsService
                    .ReadIdentities(SearchFactor.Sid, developersGroup.Members, QueryMembership.None)
                    .Where(i => names.Contains(i.DisplayName)).ToList();
            }

            return this._performers;
        }

        private Node GetTopNode(Node node) {
            // Walks ParentNode links up to the root: for a node at A\B\C the result is A, and a
            // node without a parent is its own top.
            var parentNode = node.ParentNode;
            if (parentNode == null) {
                return node;
            }

            while (parentNode.ParentNode != null) {
                parentNode = parentNode.ParentNode;
            }
            return parentNode;
        }

        private List<Node> GetNodeWithChilds(Node node) {
            // Builds a pre-order depth-first list: for A with children B and D, where B has child
            // E, the result is A, B, E, D.
            var result = new List<Node> {
                node
            };

            if (!node.HasChildNodes) {
                return result;
            }

            foreach (Node childNode in node.ChildNodes) {
                result.AddRange(this.GetNodeWithChilds(childNode));
            }
            return result;
        }
    }
}
