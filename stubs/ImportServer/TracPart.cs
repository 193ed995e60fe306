// Stand-in for a Trac server with its XML-RPC plug-in: POST <project>/login/xmlrpc, HTTP Basic
// authentication, answering the calls the Trac importer makes from trac.xml in the data folder
// (projects by path, their wiki pages, tickets and milestones). "{host}" in a wiki page stands for
// the host and port the request came to. Not Trac.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace ImportServer
{
    public sealed class TracPart : IServerPart
    {
        private const string RpcPath = "/login/xmlrpc";

        public bool TryHandle(HttpListenerContext context, string dataFolder)
        {
            var path = context.Request.Url.AbsolutePath;
            var file = Path.Combine(dataFolder, "trac.xml");
            // Only POST requests to a path ending in /login/xmlrpc are answered here, so every
            // call needs Basic authentication; Trac's XML-RPC plug-in also serves an anonymous
            // /xmlrpc path.
            if (context.Request.HttpMethod != "POST" || !path.EndsWith(RpcPath) || !File.Exists(file))
                return false;
            var trac = XElement.Load(file);
            var projectPath = path.Substring(0, path.Length - RpcPath.Length + 1);
            var project = trac.Elements("project").FirstOrDefault(p => (string)p.Attribute("path") == projectPath);
            if (project == null)
                return false;
            if (!Server.CheckBasicAuth(context, (string)trac.Attribute("user"), (string)trac.Attribute("password")))
                return true;

            var call = XElement.Parse(Server.ReadBody(context));
            var args = call.Element("params").Elements("param").Select(p => Read(p.Element("value"))).ToArray();
            XElement answer;
            try
            {
                var result = Call(project, context.Request.Url.Authority, (string)call.Element("methodName"), args);
                answer = new XElement("params", new XElement("param", Write(result)));
            }
            catch (Exception e)
            {
                answer = new XElement("fault", Write(Fault(e)));
            }
            Server.Reply(context, 200, "text/xml", "<?xml version=\"1.0\"?>" + new XElement("methodResponse", answer).ToString(SaveOptions.DisableFormatting));
            return true;
        }

        private static object Call(XElement project, string host, string method, object[] args)
        {
            switch (method)
            {
                case "wiki.getRPCVersionSupported":
                    return 2;
                case "wiki.getPageHTML":
                    var page = project.Elements("wiki").FirstOrDefault(w => (string)w.Attribute("name") == (string)args[0]);
                    if (page == null)
                        throw new ArgumentException("Wiki page \"" + args[0] + "\" does not exist");
                    // The stored text goes out as it stands, with only {host} replaced; nothing is
                    // rendered from wiki markup, whereas Trac builds this HTML from the page's
                    // wiki text.
                    return page.Value.Replace("{host}", host);
                case "ticket.query":
                    // Only the limit is read: tickets always come ordered by id.
                    var max = ((string)args[0]).Split('&').Select(p => p.Split('='))
                        .Where(p => p[0] == "max").Select(p => int.Parse(p[1])).DefaultIfEmpty(100).First();
                    return project.Elements("ticket").Select(t => (object)(int)t.Attribute("id"))
                        .OrderBy(id => id).Take(max).ToArray();
                case "ticket.get":
                    var ticket = project.Elements("ticket").FirstOrDefault(t => (string)t.Attribute("id") == args[0].ToString());
                    if (ticket == null)
                        throw new ArgumentException("Ticket " + args[0] + " does not exist");
                    var fields = ticket.Attributes().Where(a => a.Name != "id").ToDictionary(a => a.Name.LocalName,
                        a => a.Name == "time" || a.Name == "changetime" ? (object)(DateTime)a : a.Value);
                    return new[] { (int)ticket.Attribute("id"), fields["time"], fields["changetime"], fields };
                case "ticket.milestone.getAll":
                    return project.Elements("milestone").Select(m => (object)(string)m.Attribute("name")).ToArray();
                case "ticket.milestone.get":
                    var milestone = project.Elements("milestone").FirstOrDefault(m => (string)m.Attribute("name") == (string)args[0]);
                    if (milestone == null)
                        throw new ArgumentException("Milestone \"" + args[0] + "\" does not exist");
                    return milestone.Attributes().ToDictionary(a => a.Name.LocalName,
                        a => a.Name == "name" ? a.Value : (object)(DateTime)a);
                case "system.multicall":
                    // Each result is wrapped in a one-element array; a failed call gives a fault struct.
                    return ((object[])args[0]).Cast<IDictionary<string, object>>().Select(c =>
                    {
                        try
                        {
                            return (object)new[] { Call(project, host, (string)c["methodName"], (object[])c["params"]) };
                        }
                        catch (Exception e)
                        {
                            return Fault(e);
                        }
                    }).ToArray();
                default:
                    throw new ArgumentException("RPC method \"" + method + "\" not found");
            }
        }

        private static Dictionary<string, object> Fault(Exception e)
        {
            return new Dictionary<string, object> { { "faultCode", 1 }, { "faultString", e.Message } };
        }

        private static XElement Write(object value)
        {
            switch (value)
            {
                case int i:
                    return new XElement("value", new XElement("int", i));
                case DateTime d:
                    return new XElement("value", new XElement("dateTime.iso8601", d.ToString("yyyyMMdd'T'HH':'mm':'ss", CultureInfo.InvariantCulture)));
                case IDictionary<string, object> s:
                    return new XElement("value", new XElement("struct",
                        s.Select(m => new XElement("member", new XElement("name", m.Key), Write(m.Value)))));
                case object[] a:
                    return new XElement("value", new XElement("array", new XElement("data", a.Select(Write))));
                default:
                    return new XElement("value", new XElement("string", value.ToString()));
            }
        }

        /// <summary>
        /// Only int, i4, array and struct become typed values; boolean, double, dateTime.iso8601
        /// and base64 arguments come back as their raw text, unlike an XML-RPC server, which gives
        /// each its own type.
        /// </summary>
        private static object Read(XElement value)
        {
            var typed = value.Elements().FirstOrDefault();
            if (typed == null)
                return value.Value;
            switch (typed.Name.LocalName)
            {
                case "int":
                case "i4":
                    return int.Parse(typed.Value);
                case "array":
                    return typed.Element("data").Elements("value").Select(Read).ToArray();
                case "struct":
                    return typed.Elements("member").ToDictionary(m => m.Element("name").Value, m => Read(m.Element("value")));
                default:
                    return typed.Value;
            }
        }
    }
}
