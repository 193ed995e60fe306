/*
 * Holds a server address and credentials, and creates the server helper lazily on the first read
 * of TFSHelper, using the property values set at that moment.
 */
namespace TeamFoundationServerImport {
    using System;

    using TeamFoundationServerImport.TFSEntities;

    using ZentaNia.Core;

    public class TFSConnection {
        private TeamFoundationServerHelper _tfsHelper;

        public Uri ClientUrl { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }
        public TeamFoundationServerHelper TFSHelper {
            get {
                // The helper is built only once, so changing ClientUrl, UserId or Password
                // afterwards does not affect a helper that already exists.
                if (this._tfsHelper == null) {
                    this._tfsHelper = new TeamFoundationServerHelper(this.ClientUrl, this.UserId, this.Password);
                }

                return this._tfsHelper;
            }
        }

        public TFSConnection(Uri clientUrl, string userId, string password) {
            // An empty password passes these checks, which makes the helper fall back to
            // interactive credentials.
            Contract.IsTrue(clientUrl.Scheme == Uri.UriSchemeHttp || clientUrl.Scheme == Uri.UriSchemeHttps);
            Contract.IsNotEmpty(userId);

            this.ClientUrl = clientUrl;
            this.UserId = userId;
            this.Password = password;
        }
    }
}
