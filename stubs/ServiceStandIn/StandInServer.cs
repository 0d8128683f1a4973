// Stand-in server's HTTP side: listens on 127.0.0.1 only, takes requests both addressed to it and
// sent to it as a proxy (absolute URL, so the host's fixed service addresses reach it through the
// proxy setting of the host's .exe.config), and hands each to Services by its path.
// Part of stubs/ServiceStandIn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServiceStandIn
{
    public class StandInServer : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly Services _services;

        public StandInServer(int port, string dataDir)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _services = new Services(new Store(dataDir));
        }

        /// <summary>
        /// 工具的安装包取自该目录的文件（见 Services.ReadToolPackage）
        /// </summary>
        public void ReadToolPackage(string toolCode, string folder)
        {
            _services.ReadToolPackage(toolCode, folder);
        }

        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = _listener.AcceptTcpClient(); }
                catch { return; }
                ThreadPool.QueueUserWorkItem(delegate { Serve(client); });
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    string[] requestLine = ReadLine(stream).Split(' ');
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while ((line = ReadLine(stream)).Length > 0)
                    {
                        int colon = line.IndexOf(':');
                        if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    // Only a body announced by Content-Length is read; a chunked request body,
                    // which HTTP/1.1 servers accept, gets no decoding here and is treated as
                    // empty.
                    byte[] body = new byte[headers.ContainsKey("Content-Length") ? int.Parse(headers["Content-Length"]) : 0];
                    for (int read = 0; read < body.Length; )
                    {
                        int n = stream.Read(body, read, body.Length - read);
                        if (n <= 0) break;
                        read += n;
                    }
                    string target = requestLine[1];
                    Uri url = target.StartsWith("/") ? new Uri("http://" + (headers.ContainsKey("Host") ? headers["Host"] : "127.0.0.1") + target) : new Uri(target);
                    int status = 200;
                    byte[] data = _services.Picture(requestLine[0], url) ?? _services.ToolFile(url);
                    string reply = data != null ? null : _services.Pdd(requestLine[0], url, body, headers, out status) ?? _services.Answer(requestLine[0], url, body, headers, out status);
                    data = data ?? Encoding.UTF8.GetBytes(reply);
                    // Every reply closes the connection, so each TCP connection carries exactly
                    // one request, unlike the HTTP/1.1 default of keeping connections open; any
                    // status other than 200 or 403 is labelled Not Found.
                    string head = "HTTP/1.1 " + status + (status == 200 ? " OK" : status == 403 ? " Forbidden" : " Not Found") + "\r\n"
                        + "Content-Type: " + (reply == null ? "image/jpeg" : "application/json; charset=utf-8") + "\r\n"
                        + "Content-Length: " + data.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] headData = Encoding.ASCII.GetBytes(head);
                    stream.Write(headData, 0, headData.Length);
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r') sb.Append((char)b);
            }
            return sb.ToString();
        }

        public void Dispose()
        {
            _listener.Stop();
        }
    }
}
