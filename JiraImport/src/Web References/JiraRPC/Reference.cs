// Client proxy of the JIRA SOAP service (RPC/encoded), written in the form a web reference takes:
// the methods JiraSoapServiceConnection calls and the fields of the Remote* beans the importer reads.
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace JiraImport.JiraRPC
{
    [WebServiceBinding(Name = "jirasoapservice-v2SoapBinding", Namespace = "http://soap.rpc.jira.atlassian.com")]
    [SoapInclude(typeof(RemoteVersion))]
    [DesignerCategory("code")]
    public partial class JiraSoapServiceService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Both the request and the response elements of every call below live in this namespace.
        /// </summary>
        private const string ServiceNamespace = "http://soap.rpc.jira.atlassian.com";

        /// <summary>
        /// Creates the proxy pointed at the address stored in the application settings.
        /// </summary>
        public JiraSoapServiceService()
        {
            // The settings' address is only the default; the connection sets Url before any call.
            this.Url = global::JiraImport.Properties.Settings.Default.JiraImport_JiraRPC_JiraSoapServiceService;
        }

        /// <summary>
        /// Sends the two strings in the order given; the one return value, the session token,
        /// arrives as results[0] and is cast to string.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("loginReturn")]
        public string login(string in0, string in1)
        {
            // Invoke builds the SOAP request from the method name and the argument array, so the
            // argument order must match the service's in0, in1 order.
            object[] results = this.Invoke("login", new object[] { in0, in1 });
            return ((string)(results[0]));
        }

        /// <summary>
        /// Ends the session identified by the token; the server's answer is a bool.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("logoutReturn")]
        public bool logout(string in0)
        {
            object[] results = this.Invoke("logout", new object[] { in0 });
            return ((bool)(results[0]));
        }

        /// <summary>
        /// Returns the server's information for the given session token; of its fields only version
        /// is declared here.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("getServerInfoReturn")]
        public RemoteServerInfo getServerInfo(string in0)
        {
            object[] results = this.Invoke("getServerInfo", new object[] { in0 });
            return ((RemoteServerInfo)(results[0]));
        }

        /// <summary>
        /// Lists the server's projects for the given session token.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("getProjectsNoSchemesReturn")]
        public RemoteProject[] getProjectsNoSchemes(string in0)
        {
            object[] results = this.Invoke("getProjectsNoSchemes", new object[] { in0 });
            return ((RemoteProject[])(results[0]));
        }

        /// <summary>
        /// Runs a JQL query; the int argument goes to the server as the third parameter of the
        /// call, in0 to in2 in order.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("getIssuesFromJqlSearchReturn")]
        public RemoteIssue[] getIssuesFromJqlSearch(string in0, string in1, int in2)
        {
            object[] results = this.Invoke("getIssuesFromJqlSearch", new object[] { in0, in1, in2 });
            return ((RemoteIssue[])(results[0]));
        }

        /// <summary>
        /// Searches issues by text within the given array of projects; the int argument is the
        /// call's fourth parameter.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("getIssuesFromTextSearchWithProjectReturn")]
        public RemoteIssue[] getIssuesFromTextSearchWithProject(string in0, string[] in1, string in2, int in3)
        {
            object[] results = this.Invoke("getIssuesFromTextSearchWithProject", new object[] { in0, in1, in2, in3 });
            return ((RemoteIssue[])(results[0]));
        }

        /// <summary>
        /// Returns one user for the session token and the second string argument.
        /// </summary>
        [SoapRpcMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
        [return: SoapElement("getUserReturn")]
        public RemoteUser getUser(string in0, string in1)
        {
            object[] results = this.Invoke("getUser", new object[] { in0, in1 });
            return ((RemoteUser)(results[0]));
        }
    }

    [SoapType(Namespace = "http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteServerInfo
    {
        /// <summary>
        /// The server version text, read from getServerInfo.
        /// </summary>
        public string version;
    }

    [SoapType(Namespace = "http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteProject
    {
        /// <summary>
        /// The numeric project id, which the importer does not use as its identifier.
        /// </summary>
        public string id;
        /// <summary>
        /// The project key; the importer uses it as ProjectId and in browse links.
        /// </summary>
        public string key;
        /// <summary>
        /// The project title shown to the user.
        /// </summary>
        public string name;
    }

    [SoapType(Namespace = "http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteIssue
    {
        /// <summary>
        /// The numeric issue id; work items use the key instead.
        /// </summary>
        public string id;
        public string key;
        public string summary;
        /// <summary>
        /// The status id as text, which GetOneWorkitem compares against "1" to "6".
        /// </summary>
        public string status;
        /// <summary>
        /// The assignee's login name, or null or empty for an unassigned issue.
        /// </summary>
        public string assignee;
        /// <summary>
        /// Marked nullable so an absent date arrives as null rather than a default DateTime.
        /// </summary>
        [SoapElement(IsNullable = true)]
        public DateTime? created;
        [SoapElement(IsNullable = true)]
        public DateTime? updated;
        [SoapElement(IsNullable = true)]
        public DateTime? duedate;
        /// <summary>
        /// May be null; the importer checks for that before reading fix versions.
        /// </summary>
        public RemoteVersion[] fixVersions;
    }

    [SoapType(Namespace = "http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteVersion
    {
        /// <summary>
        /// The version id, which both groups milestones and links work items to them.
        /// </summary>
        public string id;
        public string name;
        /// <summary>
        /// Nullable, so a version without a release date has no due date.
        /// </summary>
        [SoapElement(IsNullable = true)]
        public DateTime? releaseDate;
        /// <summary>
        /// Defaults to false when the server does not send it.
        /// </summary>
        public bool released;
    }

    [SoapType(Namespace = "http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteUser
    {
        /// <summary>
        /// The login name, used as the performer ID and in the UserName attribute.
        /// </summary>
        public string name;
        /// <summary>
        /// May be empty, in which case the login name is shown instead.
        /// </summary>
        public string fullname;
        /// <summary>
        /// Added as the email attribute only when non-empty.
        /// </summary>
        public string email;
    }
}
