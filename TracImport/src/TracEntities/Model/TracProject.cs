/*
 * Models one Trac project reached through a TracConnection and loads its data on demand.
 * Sub-projects are found by scanning the WikiStart page for links to Trac sites on the same
 * server. Tickets come from one query plus one batched multicall, milestones are read one by one,
 * and people are drawn from ticket owners and reporters. Each Get method calls the server only on
 * its first use and returns the cached list afterwards, so later server changes are not seen.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CookComputing.XmlRpc;
using ExternalProjectImporter;
using ZentaNia.Core;

namespace TracImport.TracEntities.Model
{
    public class TracProject
    {
        public string Name { get; set; }
        public TracConnection TracConnect { get; set; }

        private ITracRPC Trac
        {
            get
            {
                return TracConnect != null ? TracConnect.Trac : null;
            }
        }

        public bool IsMultiProject
        {
            // Reading this runs the sub-project scan, with its network calls.
            get { return GetSubProjects().Any(); }
        }

        public TracProject(TracConnection tracConnect, string name)
        {
            Contract.IsNotNull(tracConnect);

            TracConnect = tracConnect;

            Name = name;
            if (string.IsNullOrEmpty(Name))
            {
                var splitedUrl = tracConnect.ClientUrl.ToString().Split(new[] { "//"}, StringSplitOptions.None);
                Name = splitedUrl.Length > 1 ? tracConnect.ClientUrl.ToString().Substring(splitedUrl.First().Length + 2) : tracConnect.ClientUrl.ToString();
            }
        }
        private IList<TracProject> _subProjects;

        public IList<TracProject> GetSubProjects()
        {
            if (_subProjects == null)
            {
                int pos = 0;
                _subProjects = new List<TracProject>();

                var wikiStartPage = Trac.getPageHTML("WikiStart");
                // Each pass finds the next "href=" after the previous one and takes the text
                // between the two double quotes that follow it. A link with no closing quote is
                // skipped.
                while ((pos = wikiStartPage.IndexOf("href=", pos + 1)) > -1)
                {
                    var slashDPos = wikiStartPage.IndexOf('"', pos);
                    var nextSlashDPos = wikiStartPage.IndexOf('"', slashDPos + 1);

                    if (slashDPos == -1 || nextSlashDPos == -1 || slashDPos >= nextSlashDPos)
                        continue;

                    var url = wikiStartPage.Substring(slashDPos + 1, nextSlashDPos - slashDPos - 1);

                    //избавимся от ссылки на этот проект
                    if (url.Contains(TracConnect.ClientUrl.ToString()))
                        continue;

                    // A relative or malformed link names no other project, so it is skipped.
                    Uri subProjectUri;
                    if (!Uri.TryCreate(url, UriKind.Absolute, out subProjectUri))
                        continue;

                    //учётные данные передаём только на тот же сервер, что и у основного проекта
                    if (Uri.Compare(subProjectUri, TracConnect.ClientUrl, UriComponents.SchemeAndServer,
                                    UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) != 0)
                        continue;

                    // The sub-project reuses the main user and password. A refused login or any
                    // XML-RPC fault during the check drops that link instead of failing the whole
                    // scan.
                    var tempTracConnect = new TracConnection(subProjectUri, TracConnect.UserId, TracConnect.Password);
                    //проверим подключение
                    try
                    {
                        if (!tempTracConnect.IsTracConnect())
                            continue;
                    }
                    catch (XmlRpcException)
                    {
                        continue;
                    }
                    _subProjects.Add(new TracProject(tempTracConnect, string.Empty));
                }
            }
            return _subProjects;
        }

        private IList<KeyValuePair<string, XmlRpcStruct>> _workItems;
        private static int _maxTicketCount = Int32.MaxValue;
        public IList<KeyValuePair<string, XmlRpcStruct>> GetWorkItems()
        {
            if (_workItems == null)
            {
                // Int32.MaxValue as the limit asks for every ticket, returning only ids in
                // ascending order.
                var wiQuery = string.Format("max={0}&col=id&order=id", _maxTicketCount);

                var requests = new List<MultiParamRPC>();
                // One ticket.get call is queued per id, with the id passed as a string.
                Trac.queryTickets(wiQuery).Select(x => x.ToString()).ForEach(x => requests.Add(new MultiParamRPC("ticket.get", new[] { x })));
                _workItems = Trac.multicall(requests.ToArray()).Select(x =>
                {
                    var arrEdited = x as object[];
                    // system.multicall wraps each successful result in a one-element array. The
                    // inner ticket.get result holds the id at index 0 and the attribute struct at
                    // index 3.
                    var edited = arrEdited[0] as object[];

                    return new KeyValuePair<string, XmlRpcStruct>(Convert.ToString(edited[0]), edited[3] as XmlRpcStruct);
                }).ToList();
            }
            return _workItems;
        }

        private IList<XmlRpcStruct> _milestones;
        public IList<XmlRpcStruct> GetMilestones()
        {
            if (_milestones == null)
            {
                // One getMilestone request is made per milestone name, and entries without a
                // string "name" are dropped.
                _milestones = Trac.getAllMilestones().Select(id => Trac.getMilestone(id) as XmlRpcStruct)
                    .Where(m => m.GetValue("name") as string != null).ToList();
            }
            return _milestones;
        }

        private IList<TracPerson> _persons;

        public IList<TracPerson> GetPersons()
        {
            if (_persons == null)
            {
                var workItems = GetWorkItems();
                // Owners come first, then reporters. Missing or non-string values fall out through
                // OfType, and Distinct merges exact repeats, so a user who owns one ticket and
                // reported another appears once.
                _persons = workItems.Select(i => i.Value["owner"])
                    .Concat(workItems.Select(i => i.Value["reporter"]))
                    .OfType<string>().Distinct().Select(s => new TracPerson(s)).ToList();
            }
            return _persons;
        }
    }
}
