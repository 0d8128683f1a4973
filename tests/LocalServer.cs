/*
 * Runs an HttpListener on a free loopback port and answers every request from a background thread.
 * Each answer is the string that the test's reply function returns for the request and its UTF-8
 * body, sent with the configured Status. Each request's body and full URL are recorded in Bodies
 * and Urls, so a test can check after the call what a client sent. Disposing closes the listener,
 * which ends the serving loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A loopback HTTP listener that records each request and answers with the reply the test gives.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string, string> _reply;
        public readonly List<string> Bodies = new List<string>();
        public readonly List<string> Urls = new List<string>();
        /// <summary>
        /// Ends in '/', which HttpListener requires of a prefix.
        /// </summary>
        public string Url { get; }
        /// <summary>HTTP status of the replies (200 unless a test sets another).</summary>
        public int Status = 200;

        public LocalServer(Func<HttpListenerRequest, string, string> reply)
        {
            _reply = reply;
            // Binds to port 0 to obtain a free port, then releases it so the HttpListener can use
            // it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(Url);
            _listener.Start();
            // A background thread does not keep the test process alive if the server is never
            // disposed.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is closed; the loop treats that as the
                // signal to stop.
                try { ctx = _listener.GetContext(); } catch { return; }
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Both lists are updated under one lock on Bodies, so at every position the body
                // and the URL belong to the same request.
                lock (Bodies) { Bodies.Add(body); Urls.Add(ctx.Request.Url.ToString()); }
                // A null reply is sent as an empty body.
                byte[] data = Encoding.UTF8.GetBytes(_reply(ctx.Request, body) ?? "");
                ctx.Response.StatusCode = Status;
                ctx.Response.ContentType = "application/json; charset=utf-8";
                ctx.Response.OutputStream.Write(data, 0, data.Length);
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
