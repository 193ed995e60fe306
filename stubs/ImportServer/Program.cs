// Stand-in for the servers the importers talk to (Basecamp, Jira, Project Server, Trac, TFS):
// one small HTTP server on 127.0.0.1 that answers their calls from a data folder. Each server's
// part is a class implementing IServerPart in this folder. Not the real servers.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ImportServer
{
    /// <summary>One server's calls: answers a request it knows and returns true, else returns false.</summary>
    public interface IServerPart
    {
        bool TryHandle(HttpListenerContext context, string dataFolder);
    }

    public sealed class Server : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly IServerPart[] _parts;
        private readonly string _dataFolder;

        /// <summary>Listens on 127.0.0.1 on each of the ports, serving the data of dataFolder.</summary>
        public Server(string dataFolder, params int[] ports)
        {
            _dataFolder = Path.GetFullPath(dataFolder);
            foreach (var port in ports)
                _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            _parts = typeof(Server).Assembly.GetTypes()
                .Where(t => typeof(IServerPart).IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface)
                .Select(t => (IServerPart)Activator.CreateInstance(t)).ToArray();
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Loop) { IsBackground = true, Name = "ImportServer" }.Start();
        }

        private void Loop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                if (!_parts.Any(p => p.TryHandle(context, _dataFolder)))
                    Reply(context, 404, "text/plain", "Not found: " + context.Request.Url.AbsolutePath);
            }
            catch (Exception e)
            {
                try { Reply(context, 500, "text/plain", e.ToString()); } catch (Exception) { }
            }
        }

        /// <summary>Writes a whole answer and closes the response.</summary>
        public static void Reply(HttpListenerContext context, int status, string contentType, string body)
        {
            var bytes = Encoding.UTF8.GetBytes(body ?? "");
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>
        /// True when the request carries HTTP Basic credentials equal to user and password; else
        /// answers 401 with a challenge and returns false.
        /// </summary>
        public static bool CheckBasicAuth(HttpListenerContext context, string user, string password)
        {
            var header = context.Request.Headers["Authorization"];
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                if (pair == user + ":" + password) return true;
            }
            context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"ImportServer\"");
            Reply(context, 401, "text/plain", "Unauthorized");
            return false;
        }

        public static string ReadBody(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding ?? Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public void Dispose()
        {
            if (_listener.IsListening) _listener.Stop();
            _listener.Close();
        }
    }

    public static class Program
    {
        /// <summary>ImportServer DATA_FOLDER PORT [PORT...]: serves until Enter is pressed.</summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: ImportServer DATA_FOLDER PORT [PORT...]");
                return 2;
            }
            using (var server = new Server(args[0], args.Skip(1).Select(int.Parse).ToArray()))
            {
                server.Start();
                Console.WriteLine("ImportServer serving " + args[0] + " on 127.0.0.1 port(s) " + string.Join(", ", args.Skip(1)));
                Console.ReadLine();
            }
            return 0;
        }
    }
}
