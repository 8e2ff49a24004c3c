// Stand-in for the HTTP receivers the log sends to: the DDI syslog server that takes
// SyslogStorage store requests (SendToSyslog) and an OTLP/HTTP collector (outputtootel). It listens
// on loopback, answers every request with 200 and keeps what arrived. It is also the loopback
// listener that the other HTTP stand-ins in this folder build on: they answer in Answer().
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Stubs.Servers
{
    public class LoopbackHttpServer : IDisposable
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

        public int Port { get; }

        /// <summary>Base address, e.g. "http://127.0.0.1:40123/".</summary>
        public virtual string Url => $"http://127.0.0.1:{Port}/";

        public BlockingCollection<Received> Requests { get; } = new BlockingCollection<Received>();

        /// <summary>Listens on 127.0.0.1 and a free port (see <see cref="Port"/>).</summary>
        public LoopbackHttpServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            _Listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            _Listener.Start();
            new System.Threading.Thread(Serve) { IsBackground = true, Name = GetType().Name }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = _Listener.GetContext(); }
                catch (Exception) { return; }   // stopped
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    BRARETIA.IO.Log.Log.Warning(GetType().Name + ": " + e.Message);
                    context.Response.StatusCode = 500;
                }
                try { context.Response.Close(); } catch (Exception) { }
            }
        }

        /// <summary>Answers one request; this one keeps it and answers 200. An exception answers 500.</summary>
        protected virtual void Answer(HttpListenerContext context)
        {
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
        }

        public void Dispose()
        {
            _Listener.Close();
        }
    }
}
