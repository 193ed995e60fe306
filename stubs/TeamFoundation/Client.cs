// Stand-in for the Team Foundation Server client library (Microsoft.TeamFoundation and
// Microsoft.TeamFoundation.Client): the members ZentaNia's TFS import calls. The collection reads
// its data from the stand-in server of stubs/ImportServer (TfsPart): GET <server>/tfs/<list> with
// HTTP Basic credentials, answered with XML. Not the real library.
using System;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Microsoft.TeamFoundation.Server;
using Microsoft.TeamFoundation.WorkItemTracking.Client;

namespace Microsoft.TeamFoundation
{
    /// <summary>The server can't be reached.</summary>
    public class TeamFoundationServiceUnavailableException : Exception
    {
        public TeamFoundationServiceUnavailableException(string message, Exception innerException) : base(message, innerException) { }
    }
}

namespace Microsoft.TeamFoundation.Client
{
    public interface ICredentialsProvider
    {
        ICredentials GetCredentials(Uri uri, ICredentials failedCredentials);
        void NotifyCredentialsAuthenticated(Uri uri);
    }

    /// <summary>Would ask the user in a dialog; no dialog here, so it supplies no credentials.</summary>
    public class UICredentialsProvider : ICredentialsProvider
    {
        public ICredentials GetCredentials(Uri uri, ICredentials failedCredentials) => null;
        public void NotifyCredentialsAuthenticated(Uri uri) { }
    }

    public static class TfsTeamProjectCollectionFactory
    {
        public static TfsTeamProjectCollection GetTeamProjectCollection(Uri uri, ICredentialsProvider credentialsProvider) =>
            new TfsTeamProjectCollection(uri, credentialsProvider);
    }

    public class TfsTeamProjectCollection
    {
        private readonly ICredentialsProvider _credentialsProvider;
        private ICredentials _credentials;

        public TfsTeamProjectCollection(Uri uri, ICredentialsProvider credentialsProvider)
        {
            Uri = uri;
            _credentialsProvider = credentialsProvider;
        }

        public Uri Uri { get; }

        /// <summary>Logs in with the provider's credentials; a refused login throws the server's WebException.</summary>
        public void EnsureAuthenticated()
        {
            _credentials = _credentialsProvider.GetCredentials(Uri, null);
            Read("");
            _credentialsProvider.NotifyCredentialsAuthenticated(Uri);
        }

        public T GetService<T>()
        {
            if (typeof(T) == typeof(WorkItemStore)) return (T)(object)new WorkItemStore(this);
            if (typeof(T) == typeof(ICommonStructureService) || typeof(T) == typeof(IGroupSecurityService))
                return (T)(object)new ServerServices(this);
            throw new NotSupportedException(typeof(T).FullName);
        }

        /// <summary>The server's list of that name (projects, identities, workitems; "" checks the login).</summary>
        internal XElement Read(string list)
        {
            using (var client = new WebClient { Credentials = _credentials, Encoding = Encoding.UTF8 })
            {
                try
                {
                    return XElement.Parse(client.DownloadString(new Uri(Uri, "tfs/" + list)));
                }
                catch (WebException e) when (e.Status != WebExceptionStatus.ProtocolError)
                {
                    throw new TeamFoundationServiceUnavailableException(e.Message, e);
                }
            }
        }
    }
}
