/*
 * Defines the kinds of import failure and turns web errors into them. FromWebException reads the
 * WebException status, and for a protocol error also the HTTP status code, then wraps the
 * exception in an ExternalImportException carrying the matching event. Any case it does not map
 * returns null, so the caller can rethrow the original exception unchanged; the JIRA importer's
 * constructor does exactly that.
 */
using System.Net;

namespace ExternalProjectImporter
{
    /// <summary>What went wrong in an import; the name is the message of ExternalImportException.</summary>
    public enum ExceptionEvent
    {
        WrongUrlSyntax,
        ServerUnavailableNow,
        Timeout,
        ServerOrSoftwareDoesNotSupportConnection,
        AccessDenied,
        ExternalProgrammNotInstalled,
        ConnectionFailed,
        ConnectionError,
        WrongCredentials,
        LoginPasswordError,
        InvalidDataFormat,
        FileNotExists,
        LoadProject,
    }

    /// <summary>
    /// Holds no state; its one method only maps errors and never throws.
    /// </summary>
    public static class ExceptionHelper
    {
        /// <summary>
        /// The import exception for a web error, or null when the error maps to no event (the
        /// caller then rethrows the original).
        /// </summary>
        public static ExternalImportException FromWebException(WebException e)
        {
            // The transport status decides first, and only ProtocolError goes on to inspect the
            // HTTP response.
            switch (e.Status)
            {
                case WebExceptionStatus.Timeout:
                    return new ExternalImportException(ExceptionEvent.Timeout, e);
                // Connection and name-lookup failures are all reported as the server being
                // unavailable now, whether the host refused the connection or could not be found.
                case WebExceptionStatus.ConnectFailure:
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return new ExternalImportException(ExceptionEvent.ServerUnavailableNow, e);
                // Certificate and TLS handshake failures both mean the two sides could not agree
                // on a secure connection.
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return new ExternalImportException(ExceptionEvent.ServerOrSoftwareDoesNotSupportConnection, e);
                // A protocol error means the server did answer, so the HTTP status code tells what
                // went wrong.
                case WebExceptionStatus.ProtocolError:
                    var response = e.Response as HttpWebResponse;
                    // A response that is not an HttpWebResponse has no HTTP status code to read,
                    // so nothing is mapped and the caller rethrows.
                    if (response == null) return null;
                    switch (response.StatusCode)
                    {
                        // 401 and 403 both become AccessDenied, so the caller cannot tell a
                        // missing login from missing rights.
                        case HttpStatusCode.Unauthorized:
                        case HttpStatusCode.Forbidden:
                            return new ExternalImportException(ExceptionEvent.AccessDenied, e);
                        // 503 counts as unavailable now, the same event a failed connection gets.
                        case HttpStatusCode.ServiceUnavailable:
                            return new ExternalImportException(ExceptionEvent.ServerUnavailableNow, e);
                    }
                    // Any other HTTP code, for example 404 or 500, maps to no event.
                    return null;
            }
            // Statuses not listed above, such as ReceiveFailure or RequestCanceled, are left to
            // the caller as they are.
            return null;
        }
    }
}
