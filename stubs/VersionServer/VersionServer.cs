// Stands in for the product's version server: answers VersionCheckManager's query with lock / alert as JSON.
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace VersionService
{
    /// <summary>
    /// HTTP server on 127.0.0.1. GET ?version=a.b.c[&amp;...] answers {"lock":..,"alert":..,"title":..,"text":..}:
    /// a version below lowestSupported is locked, one below lowestUnwarned is warned.
    /// </summary>
    public class VersionServer
    {
        readonly Version lowestSupported, lowestUnwarned;
        HttpListener listener;

        public VersionServer(string lowestSupported, string lowestUnwarned)
        {
            this.lowestSupported = Normalize(lowestSupported);
            this.lowestUnwarned = Normalize(lowestUnwarned);
        }

        /// <summary>Starts listening on a free port and returns the server's URL.</summary>
        public string Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "http://127.0.0.1:" + port + "/";
            listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(Serve);
            return url;
        }

        public void Stop()
        {
            listener.Close();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                Version version;
                try { version = Normalize(context.Request.QueryString["version"]); }
                catch (Exception) { context.Response.StatusCode = 400; context.Response.Close(); continue; }
                bool isLock = version < lowestSupported, isAlert = !isLock && version < lowestUnwarned;
                string title = isLock ? "Update required" : isAlert ? "Update available" : "";
                string text = isLock ? "This app version is no longer supported. Please update the app."
                    : isAlert ? "A newer app version is available. Please update the app." : "";
                byte[] body = Encoding.UTF8.GetBytes("{\"lock\":" + (isLock ? "true" : "false") + ",\"alert\":" + (isAlert ? "true" : "false")
                    + ",\"title\":\"" + title + "\",\"text\":\"" + text + "\"}");
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>Reads "a.b[.c[.d]]" with missing parts as 0, so 1.2.3 equals 1.2.3.0.</summary>
        static Version Normalize(string version)
        {
            var v = Version.Parse(version);
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }
    }
}
