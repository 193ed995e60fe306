/*
 * Holds the address and credentials of one Trac site and hands out an XML-RPC proxy for it. The
 * proxy is built on the first read of Trac and then reused, so the URL, user and password must be
 * set before that read; later changes do not reach a proxy that already exists.
 */
using System;
using System.IO;
using System.Net;
using CookComputing.XmlRpc;
using ZentaNia.Core;
using TracImport.TracEntities;

namespace TracImport
{
    public class TracConnection
    {
        public const string XML_RPC = "login/xmlrpc";
        public const string AUTHENTICATION_EXCEPTION = "Unauthorized";

        private TracEntities.ITracRPC _trac;
        
        public Uri ClientUrl { get; set; }
        public string UserId { get; set; }
        public string Password { get; set; }

        public TracEntities.ITracRPC Trac
        {
            get
            {
                if (_trac == null)
                {
                    _trac = XmlRpcProxyGen.Create<ITracRPC>();
                    _trac.Proxy = WebRequest.DefaultWebProxy;
                    _trac.Url = Path.Combine(ClientUrl.ToString(), XML_RPC);
                    _trac.Credentials = new NetworkCredential(UserId, Password);
                }
                return _trac;
            }
        }

        public TracConnection(Uri clientUrl, string userId, string password)
        {
            Contract.IsTrue(clientUrl.Scheme == Uri.UriSchemeHttp || clientUrl.Scheme == Uri.UriSchemeHttps);
            Contract.IsNotEmpty(userId);
            ClientUrl = clientUrl;
            UserId = userId;
            Password = password;
        }

        public bool IsTracConnect()
        {
            try
            {
                Trac.getRPCVersionSupported();
            }
            catch (XmlRpcException ex)
            {
                // A fault whose message contains "Unauthorized" counts as a refused login and
                // yields false. Any other XML-RPC fault is thrown on, and a successful version
                // call yields true.
                if (ex.Message.Contains(AUTHENTICATION_EXCEPTION))
                {
                    return false;
                }
                throw ex;
            }
            return true;
        }
    }
}
