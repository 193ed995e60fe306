// Stand-in for a Team Foundation Server's part of ImportServer: answers the TFS client stand-in
// (stubs/TeamFoundation) from <data folder>/collection.xml, whose root holds the login (user,
// password attributes) and the lists projects (with their iteration nodes), identities and
// workitems. GET /tfs/<list> with HTTP Basic credentials -> that list's XML; GET /tfs/ checks the
// login. Not the real server.
using System.IO;
using System.Net;
using System.Xml.Linq;

namespace ImportServer
{
    public sealed class TfsPart : IServerPart
    {
        public bool TryHandle(HttpListenerContext context, string dataFolder)
        {
            var path = context.Request.Url.AbsolutePath;
            if (!path.StartsWith("/tfs/")) return false;

            var collection = XElement.Load(Path.Combine(dataFolder, "collection.xml"));
            if (!Server.CheckBasicAuth(context, (string)collection.Attribute("user"), (string)collection.Attribute("password")))
                return true;

            var name = path.Substring("/tfs/".Length);
            if (name.Length == 0)
            {
                Server.Reply(context, 200, "application/xml", "<collection/>");
                return true;
            }
            var list = collection.Element(name);
            if (list == null) Server.Reply(context, 404, "text/plain", "No list " + name);
            else Server.Reply(context, 200, "application/xml", list.ToString());
            return true;
        }
    }
}
