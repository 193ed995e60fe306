/*
 * Sends authenticated GET requests to paths under a stored client URL and wraps each reply body in
 * a BcResponse. CreateRequest builds the HttpWebRequest from the stored URL, user and password,
 * with the command as its path. SendRequest runs it, reads the whole body and parses it. Web
 * failures become the import exception ExceptionHelper derives, or are rethrown unchanged; XML
 * parse failures become InvalidDataFormat import exceptions.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using ExternalProjectImporter;
using ZentaNia.Core;

namespace BasecampImport
{
    internal class BcConnection
    {
        private const String RequestmethodGet = "get";
        private const String MimetypeApplicationXml = "application/xml";
        private readonly Uri _clientUrl;
        private readonly String _userId;
        private readonly String _password;

        public Uri ClientUrl
        {
            get { return _clientUrl; }
        }

        public BcConnection(Uri clientUrl, String userId, String password)
        {
            // Only http and https URLs are accepted, and the user id must not be empty; the
            // password is not checked.
            Contract.IsTrue(clientUrl.Scheme == Uri.UriSchemeHttp || clientUrl.Scheme == Uri.UriSchemeHttps);
            Contract.IsNotEmpty(userId);
            _clientUrl = clientUrl;
            _userId = userId;
            _password = password;
        }

        #region Protocol Details

        internal BcResponse SendRequest(String command)
        {
            var request = CreateRequest(command);
            try
            {
                using (var receiveStream = request.GetResponse().GetResponseStream())
                using (var readStream = new StreamReader(receiveStream))
                {
                    // The BcResponse constructor parses the XML, so malformed text surfaces here
                    // as the XmlException caught below.
                    var response = new BcResponse(readStream.ReadToEnd());
                    readStream.Close();
                    return response;
                }
            }
            catch (WebException e)
            {
                var importException = ExceptionHelper.FromWebException(e);
                if (importException != null)
                {
                    throw importException;
                }
                else
                {
                    // Bare throw keeps the original WebException and its stack when the helper
                    // maps nothing.
                    throw;
                }
            }
            catch (XmlException e)
            {
                throw new ExternalImportException(ExceptionEvent.InvalidDataFormat, e);
            }
        }

        private HttpWebRequest CreateRequest(String command)
        {
            Contract.IsNotEmpty(command);
            var uri = new UriBuilder(_clientUrl);
            // Setting Path replaces any path already on the client URL rather than appending to
            // it, while scheme, host and port are kept.
            uri.Path = command;
            var uriString = uri.ToString();
            var request = (HttpWebRequest)WebRequest.Create(uriString);
            request.Method = RequestmethodGet;
            request.Accept = MimetypeApplicationXml;
            request.ContentType = MimetypeApplicationXml;
            request.Credentials = new NetworkCredential(_userId, _password);
            // Stops the request from sending an Expect: 100-continue header for this service
            // point.
            request.ServicePoint.Expect100Continue = false;
            return request;
        }
        #endregion
    }
}
