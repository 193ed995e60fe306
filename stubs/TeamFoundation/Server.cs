// Stand-in for the Team Foundation Server client library (Microsoft.TeamFoundation.Server): the
// common structure service's project list and the group security service's identities, as
// ZentaNia's TFS import calls them, read from the stand-in server. Not the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Client;

namespace Microsoft.TeamFoundation.Server
{
    public interface ICommonStructureService
    {
        ProjectInfo[] ListAllProjects();
    }

    public class ProjectInfo
    {
        public string Uri { get; set; }
    }

    public enum SearchFactor { Sid, AccountName }

    /// <summary>None: no members; Expanded: the members of the member groups too.</summary>
    public enum QueryMembership { None, Expanded }

    public interface IGroupSecurityService
    {
        Identity ReadIdentity(SearchFactor factor, string factorValue, QueryMembership queryMembership);
        Identity[] ReadIdentities(SearchFactor factor, string[] factorValue, QueryMembership queryMembership);
    }

    public class Identity
    {
        public string Sid { get; set; }
        public string AccountName { get; set; }
        public string Domain { get; set; }
        public string DisplayName { get; set; }
        public string MailAddress { get; set; }
        /// <summary>SIDs of the members.</summary>
        public string[] Members { get; set; }
    }

    /// <summary>Both services over the collection's server.</summary>
    internal sealed class ServerServices : ICommonStructureService, IGroupSecurityService
    {
        private readonly TfsTeamProjectCollection _tfs;
        private List<XElement> _identities;

        public ServerServices(TfsTeamProjectCollection tfs)
        {
            _tfs = tfs;
        }

        public ProjectInfo[] ListAllProjects() =>
            _tfs.Read("projects").Elements("project").Select(p => new ProjectInfo { Uri = (string)p.Attribute("Uri") }).ToArray();

        public Identity ReadIdentity(SearchFactor factor, string factorValue, QueryMembership queryMembership)
        {
            if (_identities == null) _identities = _tfs.Read("identities").Elements("identity").ToList();
            var found = _identities.FirstOrDefault(i => string.Equals((string)i.Attribute(factor.ToString()), factorValue, StringComparison.OrdinalIgnoreCase));
            if (found == null) return null;

            var members = new List<string>();
            if (queryMembership == QueryMembership.Expanded) AddMembers(found, members);
            return new Identity
            {
                Sid = (string)found.Attribute("Sid"),
                AccountName = (string)found.Attribute("AccountName"),
                Domain = (string)found.Attribute("Domain"),
                DisplayName = (string)found.Attribute("DisplayName"),
                MailAddress = (string)found.Attribute("MailAddress"),
                Members = members.ToArray()
            };
        }

        public Identity[] ReadIdentities(SearchFactor factor, string[] factorValue, QueryMembership queryMembership) =>
            factorValue.Select(v => ReadIdentity(factor, v, queryMembership)).ToArray();

        /// <summary>Adds the members of the group and, for members that are groups, theirs, each once.</summary>
        private void AddMembers(XElement group, List<string> members)
        {
            foreach (var sid in group.Elements("member").Select(m => m.Value))
            {
                if (members.Contains(sid)) continue;
                members.Add(sid);
                var member = _identities.FirstOrDefault(i => (string)i.Attribute("Sid") == sid);
                if (member != null) AddMembers(member, members);
            }
        }
    }
}
