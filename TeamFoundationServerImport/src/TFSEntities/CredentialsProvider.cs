/*
 * Hands one fixed network credential to the server client library whenever it asks, and does
 * nothing after authentication succeeds.
 */
namespace TeamFoundationServerImport.TFSEntities {
    using System;
    using System.Net;

    using Microsoft.TeamFoundation.Client;

    public class CredentialsProvider : ICredentialsProvider {
        private readonly NetworkCredential credentials;

        public CredentialsProvider(NetworkCredential credentials) {
            this.credentials = credentials;
        }

        /// <summary>
        /// Both arguments are ignored, so a rejected credential is offered again unchanged.
        /// </summary>
        public ICredentials GetCredentials(Uri uri, ICredentials failedCredentials) {
            return this.credentials;
        }

        public void NotifyCredentialsAuthenticated(Uri uri) {
        }
    }
}
