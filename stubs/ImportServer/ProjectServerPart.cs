// Stand-in for the Project Server 2007 PSI Project web service (<pwa>/_vti_bin/psi/project.asmx,
// SOAP 1.1): answers ReadProjectList, ReadProjectStatus and ReadProjectEntities from the
// ProjectDataSet XML files (*.xml, inline schema) of the data folder, for the user and password
// of login.txt ("user:password", HTTP Basic). An unknown project or call gets a SOAP fault.
// Not the real server.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace ImportServer
{
    public sealed class ProjectServerPart : IServerPart
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string PsiNs = "http://schemas.microsoft.com/office/project/server/webservices/Project/";

        // ReadProjectEntities' ProjectEntityType flags, bit i selecting table i.
        private static readonly string[] EntityTables = { "Project", "Task", "ProjectResource", "Assignment", "Dependency" };

        public bool TryHandle(HttpListenerContext context, string dataFolder)
        {
            if (!context.Request.Url.AbsolutePath.EndsWith("/_vti_bin/psi/project.asmx", StringComparison.OrdinalIgnoreCase))
                return false;
            var login = File.ReadAllText(Path.Combine(dataFolder, "login.txt")).Trim().Split(new[] { ':' }, 2);
            if (!Server.CheckBasicAuth(context, login[0], login[1]))
                return true;

            var call = XDocument.Parse(Server.ReadBody(context)).Descendants(XName.Get("Body", SoapNs)).Elements().First();
            var method = call.Name.LocalName;
            var projects = Directory.GetFiles(dataFolder, "*.xml").OrderBy(f => f).Select(f =>
            {
                var ds = new DataSet();
                ds.ReadXml(f, XmlReadMode.ReadSchema);
                return ds;
            }).ToList();

            DataSet result;
            if (method == "ReadProjectList")
            {
                result = projects[0].Clone();
                foreach (var table in result.Tables.Cast<DataTable>().Where(t => t.TableName != "Project").ToList())
                    result.Tables.Remove(table);
                foreach (var ds in projects)
                    foreach (DataRow row in ds.Tables["Project"].Rows)
                        result.Tables["Project"].ImportRow(row);
            }
            else if (method == "ReadProjectStatus" || method == "ReadProjectEntities")
            {
                var uid = new Guid(call.Element(XName.Get("projectUid", PsiNs)).Value);
                var project = projects.FirstOrDefault(ds => (Guid)ds.Tables["Project"].Rows[0]["PROJ_UID"] == uid);
                if (project == null)
                    return Fault(context, "ProjectNotFound", "Project " + uid + " not found");
                // The dataStore argument is never read, so the working and published stores give
                // the same data here, while Project Server reads the store that is named.
                var entities = method == "ReadProjectStatus" ? 1 : int.Parse(call.Element(XName.Get("ProjectEntityType", PsiNs)).Value);
                result = project.Copy();
                for (var i = 0; i < EntityTables.Length; i++)
                    if ((entities & (1 << i)) == 0 && result.Tables.Contains(EntityTables[i]))
                        result.Tables.Remove(EntityTables[i]);
            }
            else
            {
                return Fault(context, "GeneralUnhandledException", "Unknown call " + method);
            }

            Reply(context, 200, method + "Response", w =>
            {
                w.WriteStartElement(method + "Result", PsiNs);
                ((IXmlSerializable)result).WriteXml(w);
                w.WriteEndElement();
            });
            return true;
        }

        private static bool Fault(HttpListenerContext context, string error, string text)
        {
            Reply(context, 500, "Fault", w =>
            {
                w.WriteElementString("faultcode", "soap:Server");
                w.WriteElementString("faultstring", text);
                w.WriteStartElement("detail");
                w.WriteElementString("errinfo", PsiNs, error + ": " + text);
                w.WriteEndElement();
            });
            return true;
        }

        /// <summary>Writes a SOAP envelope whose body holds the element name (PSI namespace; soap for Fault).</summary>
        private static void Reply(HttpListenerContext context, int status, string name, Action<XmlWriter> content)
        {
            var text = new StringBuilder();
            using (var w = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                w.WriteStartElement(name, name == "Fault" ? SoapNs : PsiNs);
                content(w);
                w.WriteEndDocument();
            }
            Server.Reply(context, status, "text/xml", text.ToString());
        }
    }
}
