// Stand-in for a JIRA server's SOAP service (RPC/encoded, as the importer's proxy sends it) at
// <any path>/rpc/soap/jirasoapservice-v2: login/logout, getServerInfo, getProjectsNoSchemes,
// getIssuesFromJqlSearch (project = 'KEY' [AND issue < ID]), getIssuesFromTextSearchWithProject and
// getUser, answered from <data>/jira.xml. Not the real server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ImportServer
{
    public sealed class JiraPart : IServerPart
    {
        private static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Enc = "http://schemas.xmlsoap.org/soap/encoding/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Rpc = "http://soap.rpc.jira.atlassian.com";
        private static readonly XNamespace Beans = "http://beans.soap.rpc.jira.atlassian.com";
        private static readonly string[] DateFields = { "created", "updated", "duedate", "releaseDate" };
        private static readonly Regex Jql = new Regex(@"^project\s*=\s*'((?:[^'\\]|\\.)*)'(?:\s+AND\s+issue\s*<\s*(\d+))?$", RegexOptions.IgnoreCase);

        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        public bool TryHandle(HttpListenerContext context, string dataFolder)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/rpc/soap/jirasoapservice-v2"))
                return false;
            var data = XDocument.Load(Path.Combine(dataFolder, "jira.xml")).Root;
            var body = XDocument.Parse(Server.ReadBody(context)).Root.Element(Env + "Body");
            var call = body.Elements().First(e => e.Attribute("id") == null);
            var args = call.Elements().Select(a => Resolve(body, a)).ToArray();
            try
            {
                var result = Answer(data, call.Name.LocalName, args);
                var ret = new XElement(call.Name.LocalName + "Return");
                Write(ret, result);
                Reply(context, 200, new XElement(Rpc + (call.Name.LocalName + "Response"), new XAttribute(Env + "encodingStyle", Enc.NamespaceName), ret));
            }
            catch (InvalidOperationException e)
            {
                Reply(context, 500, new XElement(Env + "Fault", new XElement("faultcode", "soapenv:Server.userException"), new XElement("faultstring", e.Message), new XElement("detail")));
            }
            return true;
        }

        /// <summary>An argument sent by reference (href="#id") is the Body's element of that id.</summary>
        private static XElement Resolve(XElement body, XElement arg)
        {
            var href = (string)arg.Attribute("href");
            return href == null ? arg : body.Elements().Single(e => (string)e.Attribute("id") == href.Substring(1));
        }

        private object Answer(XElement data, string method, XElement[] args)
        {
            if (method == "login")
            {
                if ((string)args[0] != (string)data.Attribute("user") || (string)args[1] != (string)data.Attribute("password"))
                    throw new InvalidOperationException("Invalid username or password.");
                // The token stays valid until logout, since nothing here ever expires it, unlike
                // JIRA, whose SOAP tokens time out after a period without use.
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = (string)args[0];
                return token;
            }
            string user;
            if (!_tokens.TryGetValue((string)args[0], out user))
                throw new InvalidOperationException("User not authenticated yet, or session timed out.");
            switch (method)
            {
                case "logout":
                    return _tokens.TryRemove((string)args[0], out user);
                case "getServerInfo":
                    // Only the version field is filled here, while JIRA's RemoteServerInfo also
                    // carries the base URL, build number, build date and edition.
                    return Bean("RemoteServerInfo", new XElement("info", data.Attribute("version")), data);
                case "getProjectsNoSchemes":
                    return BeanArray("RemoteProject", data.Elements("project"), data);
                case "getUser":
                    var found = data.Elements("user").FirstOrDefault(u => (string)u.Attribute("name") == (string)args[1]);
                    return found == null ? null : Bean("RemoteUser", found, data);
                case "getIssuesFromJqlSearch":
                    var m = Jql.Match((string)args[1]);
                    if (!m.Success)
                        throw new InvalidOperationException("Unsupported JQL: " + (string)args[1]);
                    var key = Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1");
                    var below = m.Groups[2].Success ? long.Parse(m.Groups[2].Value) : long.MaxValue;
                    return Issues(data, new[] { key }, below, (int)args[2]);
                case "getIssuesFromTextSearchWithProject":
                    // The search terms in args[2] are ignored, so every issue of the listed
                    // projects comes back (up to max), unlike JIRA, which returns only the issues
                    // that match the text.
                    return Issues(data, args[1].Elements().Select(k => (string)k).ToArray(), long.MaxValue, (int)args[3]);
                default:
                    throw new InvalidOperationException("No such operation: " + method);
            }
        }

        /// <summary>Issues of the projects with id below the bound, highest id first, at most max.</summary>
        private static object Issues(XElement data, string[] projectKeys, long below, int max)
        {
            var issues = data.Elements("issue")
                .Where(i => projectKeys.Contains(((string)i.Attribute("key")).Split('-')[0]) && (long)i.Attribute("id") < below)
                .OrderByDescending(i => (long)i.Attribute("id")).Take(max);
            return BeanArray("RemoteIssue", issues, data);
        }

        private static XElement[] BeanArray(string type, IEnumerable<XElement> items, XElement data)
        {
            return items.Select(i => Bean(type, i, data)).ToArray();
        }

        /// <summary>
        /// A bean of the given type with one field per attribute of the data element; the issue's
        /// fixVersions attribute lists ids of the data's version elements.
        /// </summary>
        private static XElement Bean(string type, XElement item, XElement data)
        {
            var bean = new XElement("item", new XAttribute(Xsi + "type", "ns2:" + type));
            foreach (var a in item.Attributes())
            {
                var field = new XElement(a.Name.LocalName);
                if (a.Name.LocalName == "fixVersions")
                    Write(field, BeanArray("RemoteVersion", a.Value.Split(' ').Select(id => data.Elements("version").Single(v => (string)v.Attribute("id") == id)), data));
                else if (DateFields.Contains(a.Name.LocalName))
                    field.Add(new XAttribute(Xsi + "type", "xsd:dateTime"), a.Value);
                else if (a.Name.LocalName == "released")
                    field.Add(new XAttribute(Xsi + "type", "xsd:boolean"), a.Value);
                else
                    field.Add(new XAttribute(Xsi + "type", "xsd:string"), a.Value);
                bean.Add(field);
            }
            return bean;
        }

        /// <summary>Writes a value into an element in SOAP encoding.</summary>
        private static void Write(XElement target, object value)
        {
            if (value == null)
                target.Add(new XAttribute(Xsi + "nil", "true"));
            else if (value is XElement[] array)
            {
                var type = array.Length == 0 ? "xsd:anyType" : ((string)array[0].Attribute(Xsi + "type"));
                target.Add(new XAttribute(Xsi + "type", "soapenc:Array"), new XAttribute(Enc + "arrayType", type + "[" + array.Length + "]"), array);
            }
            else if (value is XElement bean)
                target.Add(bean.Attributes(), bean.Elements());
            else if (value is bool flag)
                target.Add(new XAttribute(Xsi + "type", "xsd:boolean"), flag ? "true" : "false");
            else
                target.Add(new XAttribute(Xsi + "type", "xsd:string"), value);
        }

        private static void Reply(HttpListenerContext context, int status, XElement content)
        {
            var envelope = new XElement(Env + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soapenv", Env.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "soapenc", Enc.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ns1", Rpc.NamespaceName),
                new XAttribute(XNamespace.Xmlns + "ns2", Beans.NamespaceName),
                new XElement(Env + "Body", content));
            Server.Reply(context, status, "text/xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }
    }
}
