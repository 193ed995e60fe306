// Stand-in for the Basecamp server (its XML API as BasecampImport's BcConnection and BcProject call
// it): answers the GET requests of the importer from the data folder, after HTTP authentication
// against the account in basecamp.xml. Not the real Basecamp.
//
// Data folder: basecamp.xml (<basecamp user=".." password=".."/>), and the account's records in the
// API's own form: projects.xml, todo-lists.xml (by project-id), todo-items.xml (by todo-list-id),
// milestones.xml (by project-id), people.xml (each person's projects="id id" names the projects
// they are on).
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ImportServer
{
    public sealed class BasecampPart : IServerPart
    {
        public bool TryHandle(HttpListenerContext context, string dataFolder)
        {
            var accountFile = Path.Combine(dataFolder, "basecamp.xml");
            if (!File.Exists(accountFile) || !string.Equals(context.Request.HttpMethod, "GET", StringComparison.OrdinalIgnoreCase))
                return false;
            var path = context.Request.Url.AbsolutePath;
            Match m = null;
            Func<string, XElement> answer;
            if (path == "/projects.xml")
                answer = null;
            else if ((m = Regex.Match(path, @"^/projects/(\d+)/todo_lists\.xml$")).Success)
                answer = id => Select(dataFolder, "todo-lists.xml", "project-id", id);
            else if ((m = Regex.Match(path, @"^/todo_lists/(\d+)/todo_items\.xml$")).Success)
                answer = id => Select(dataFolder, "todo-items.xml", "todo-list-id", id);
            else if ((m = Regex.Match(path, @"^/projects/(\d+)/milestones/list\.xml$")).Success)
                answer = id => Select(dataFolder, "milestones.xml", "project-id", id);
            else if ((m = Regex.Match(path, @"^/projects/(\d+)/people\.xml$")).Success)
                answer = id => OnProject(dataFolder, id);
            else
                return false;

            var account = XElement.Load(accountFile);
            if (!Server.CheckBasicAuth(context, (string)account.Attribute("user"), (string)account.Attribute("password")))
                return true;
            // All projects go out as they are stored; the other lists are the records of one
            // project or to-do list.
            var body = answer == null
                ? File.ReadAllText(Path.Combine(dataFolder, "projects.xml"))
                : answer(m.Groups[1].Value).ToString();
            Server.Reply(context, 200, "application/xml", body);
            return true;
        }

        /// <summary>The records of file whose element key equals id, under the file's root.</summary>
        private static XElement Select(string dataFolder, string file, string key, string id)
        {
            var all = XElement.Load(Path.Combine(dataFolder, file));
            return new XElement(all.Name, all.Elements().Where(e => (string)e.Element(key) == id));
        }

        /// <summary>The people on project id, without the data's own projects attribute.</summary>
        private static XElement OnProject(string dataFolder, string id)
        {
            var all = XElement.Load(Path.Combine(dataFolder, "people.xml"));
            var people = all.Elements()
                .Where(p => ((string)p.Attribute("projects") ?? "").Split(' ').Contains(id))
                .Select(p => new XElement(p.Name, p.Elements()));
            return new XElement(all.Name, people);
        }
    }
}
