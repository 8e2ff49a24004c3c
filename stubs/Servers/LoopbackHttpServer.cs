// Stand-in for the HTTP receivers the log sends to: the DDI syslog server that takes
// SyslogStorage store requests (SendToSyslog) and an OTLP/HTTP collector (outputtootel). It listens
// on loopback, answers every request with 200 and keeps what arrived.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace BRARETIA.Servers
{
    public sealed class LoopbackHttpServer : IDisposable
    {
        public sealed class Received
        {
            public string Path;
            public string ContentType;
            public string Authorization;
            public byte[] Body;
            public string Text => Encoding.UTF8.GetString(Body);
        }

        private readonly HttpListener _Listener = new HttpListener();

        /// <summary>Base address, e.g. "http://127.0.0.1:40123/".</summary>
        public string Url { get; }

        public BlockingCollection<Received> Requests { get; } = new BlockingCollection<Received>();

        public LoopbackHttpServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Url = $"http://127.0.0.1:{port}/";
            _Listener.Prefixes.Add(Url);
            _Listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (_Listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _Listener.GetContextAsync(); }
                catch (Exception) { return; }

                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                Requests.Add(new Received
                {
                    Path = context.Request.Url.AbsolutePath,
                    ContentType = context.Request.ContentType,
                    Authorization = context.Request.Headers["Authorization"],
                    Body = body.ToArray(),
                });
                context.Response.StatusCode = 200;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _Listener.Close();
        }
    }
}
