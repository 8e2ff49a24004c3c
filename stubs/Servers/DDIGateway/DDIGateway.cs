// Stand-in for the D-Icom gateway, the DICOM gateway that DDIQuery (DDI control requests) and
// DicomQuery (DOX queries) talk to over TCP with <DDiXContent> documents. A loopback server on
// 127.0.0.1 and a free port: it reads each request with the library's own Content, answers every
// request with a response of the matching class, and closes the connection (the clients read to
// the end). It answers from what the run gives it and keeps what a store or set sends.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO;
using BRARETIA.IO.DDI;
using BRARETIA.IO.DOX;

namespace Stubs.Servers
{
    public class DDIGateway : IDisposable
    {
        /// <summary>Top levels (patients, or studies) with their children; DOX queries are answered from them.</summary>
        public readonly List<DOXLevel> Levels = new List<DOXLevel>();
        /// <summary>Storage and system information; a storage set replaces the container of the same name.</summary>
        public readonly List<DDIContainer> Containers = new List<DDIContainer>();
        /// <summary>Task management finds answer these; remove and set change them.</summary>
        public readonly List<DDITask> Tasks = new List<DDITask>();
        /// <summary>Syslog stores add to these; syslog finds and the system protocol answer them.</summary>
        public readonly List<DDILogEntry> LogEntries = new List<DDILogEntry>();
        /// <summary>Every request document as read, in order.</summary>
        public readonly List<Content> Received = new List<Content>();
        /// <summary>
        /// The levels that answer a DOX request (fresh objects, they are appended to the response).
        /// Default: <see cref="MatchLevels"/>; a run may replace it, e.g. for ad hoc or IM queries.
        /// </summary>
        public Func<DOXRequest, IEnumerable<DOXLevel>> FindLevels;

        public int Port { get; }
        private readonly TcpListener _Listener;

        private DDIGateway()
        {
            FindLevels = MatchLevels;
            _Listener = new TcpListener(IPAddress.Loopback, 0);
            _Listener.Start();
            Port = ((IPEndPoint)_Listener.LocalEndpoint).Port;
            new System.Threading.Thread(Serve) { IsBackground = true, Name = "DDIGateway" }.Start();
        }

        /// <summary>Starts the gateway on a free loopback port (see <see cref="Port"/>).</summary>
        public static DDIGateway Start() => new DDIGateway();

        public void Dispose() => _Listener.Stop();

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try { client = _Listener.AcceptTcpClient(); }
                catch (Exception) { return; }   // stopped
                try
                {
                    using (client)
                    {
                        var stream = client.GetStream();
                        string text = ReadDocument(stream);
                        if (text == null) continue;
                        byte[] answer = Encoding.UTF8.GetBytes(Answer(text).GenXml());
                        stream.Write(answer, 0, answer.Length);
                        stream.Flush();
                    }
                }
                catch (Exception e)
                {
                    BRARETIA.IO.Log.Log.Warning("DDIGateway: " + e.Message);
                }
            }
        }

        /// <summary>The request has no framing: read until the bytes form a whole XML document.</summary>
        private static string ReadDocument(NetworkStream stream)
        {
            stream.ReadTimeout = 10000;
            var bytes = new List<byte>();
            var buffer = new byte[8192];
            int n;
            while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                bytes.AddRange(buffer.Take(n));
                string text = Encoding.UTF8.GetString(bytes.ToArray());
                try
                {
                    new XmlDocument().LoadXml(text);
                    return text;
                }
                catch (XmlException) { }
            }
            return null;
        }

        /// <summary>Reads one request document and builds the response document.</summary>
        public Content Answer(string requestText)
        {
            var request = new Content();
            request.LoadXmlText(requestText, new Validation());
            var response = new Content(request.CalledAE, request.CallingAE);
            lock (this)
            {
                Received.Add(request);
                foreach (Request item in request.RequestList)
                {
                    Response answer = NewResponse(item, response);
                    if (item is DDIRequest ddi) Answer(ddi, (DDIResponse)answer);
                    else if (item is DOXRequest dox) Answer(dox, (DOXResponse)answer);
                    response.AppendResponse(answer);
                }
            }
            return response;
        }

        private static Response NewResponse(Request request, Content content)
        {
            Response response = request switch
            {
                DDIPingRequest => new DDIPingResponse(content),
                DDIVerificationRequest => new DDIVerificationResponse(content),
                DDIStorageInformationRequest => new DDIStorageInformationResponse(content),
                DDISystemInformationRequest => new DDISystemInformationResponse(content),
                DDITaskManagementRequest => new DDITaskManagementResponse(content),
                DDISystemProtocolRequest => new DDISystemProtocolResponse(content),
                DDISyslogStorageRequest => new DDISyslogStorageResponse(content),
                DDIManagementRequest => new DDIManagementResponse(content),
                DDIRequest => new DDIResponse(content),
                DOXRequest => new DOXResponse(content),
                _ => new Response(content),
            };
            response.ClassName = request.ClassName;
            response.Id = request.Id;
            response.Verbose = request.Verbose;
            response.Status = ResponseStatus.Success;
            return response;
        }

        private void Answer(DDIRequest request, DDIResponse response)
        {
            DDIPrimitive asked = request.Primitive;
            var data = new DDIData(response);
            if (request.IsStorageInformation || request.IsSystemInformation)
            {
                if (asked is DDISet)
                {
                    foreach (DDIContainer container in asked.ContainerList)
                    {
                        Containers.RemoveAll(c => c.Name == container.Name);
                        Containers.Add(container);
                    }
                    return;
                }
                string name = asked?.FirstContainer?.Name;
                foreach (DDIContainer container in Containers.Where(c => name == null || c.Name == name).ToList())
                    data.AppendContainer(container);
            }
            else if (request.IsTaskManagement)
            {
                var uids = asked?.TaskList.Select(t => t.TaskUID).ToList() ?? new List<string>();
                if (asked is DDIRemove)
                {
                    Tasks.RemoveAll(t => uids.Contains(t.TaskUID));
                    return;
                }
                if (asked is DDISet)
                {
                    foreach (DDITask task in asked.TaskList)
                    {
                        DDITask kept = Tasks.FirstOrDefault(t => t.Equals(task));
                        if (kept == null) { Tasks.Add(task); continue; }
                        kept.Priority = task.Priority;
                        kept.State = task.State;
                        kept.RetryCount = task.RetryCount;
                        kept.RetryTimeout = task.RetryTimeout;
                        kept.MaxNumRetries = task.MaxNumRetries;
                    }
                    return;
                }
                foreach (DDITask task in Tasks.Where(t => uids.Count == 0 || uids.Contains(t.TaskUID)).ToList())
                    data.AppendTask(task);
            }
            else if (request.IsSyslogStorage && asked is DDIStore)
            {
                LogEntries.AddRange(asked.LogEntryList);
                return;
            }
            else if (request.IsSyslogStorage || request.IsSystemProtocol)
            {
                DDILogEntry key = asked?.FirstLogEntry;
                foreach (DDILogEntry entry in LogEntries.Where(e => key == null
                            || ((key.Sender == null || key.Sender == e.Sender) && (key.Level == null || key.Level == e.Level))).ToList())
                    data.AppendLogEntry(entry);
            }
            else
            {
                return;   // ping, verification, management: the status says it all
            }
            response.Primitive = data;
        }

        private void Answer(DOXRequest request, DOXResponse response)
        {
            response.Data = new DOXData(response);
            foreach (DOXLevel level in FindLevels(request) ?? Enumerable.Empty<DOXLevel>())
                response.Data.AppendLevel(level);
        }

        /// <summary>
        /// Each query level is matched against the given levels of its QR level (from the level or
        /// its 0008,0052 element): every key with a value must equal (DICOM wildcards * and ?, any
        /// case) the element of the same tag on the level or one of its parents. A match answers
        /// with a copy of the level, the keys it lacks taken from its parents, and below it the
        /// matches of the query level's children. A request without levels gets all given levels.
        /// </summary>
        public IEnumerable<DOXLevel> MatchLevels(DOXRequest request)
        {
            if (!request.HasLevels)
                return Levels.Select(l => CopyLevel(l, true, null)).ToList();
            return request.LevelList.SelectMany(q => Match(q, Levels)).ToList();
        }

        private static IEnumerable<DOXLevel> Match(DOXLevel query, IEnumerable<DOXLevel> levels)
        {
            DOXQRLevels qrlevel = query.QRLevel ?? DOXQRLevels.Get(query.GetElementByTag("0008,0052")?.Value);
            foreach (DOXLevel found in Descendants(levels).Where(l => l.QRLevel == qrlevel && Matches(query, l)).ToList())
            {
                DOXLevel answer = CopyLevel(found, false, query);
                foreach (DOXLevel child in query.LevelList)
                    foreach (DOXLevel sub in Match(child, found.LevelList))
                        answer.AppendLevel(sub);
                yield return answer;
            }
        }

        private static IEnumerable<DOXLevel> Descendants(IEnumerable<DOXLevel> levels)
            => levels.SelectMany(l => new[] { l }.Concat(Descendants(l.LevelList)));

        private static IEnumerable<DOXLevel> Lineage(DOXLevel level)
        {
            for (; level != null; level = level.Parent as DOXLevel)
                yield return level;
        }

        private static DOXElement Inherited(DOXLevel level, string tag)
            => Lineage(level).Select(l => l.GetElementByTag(tag)).FirstOrDefault(e => e != null);

        private static bool Matches(DOXLevel query, DOXLevel level)
        {
            foreach (DOXElement key in query.ElementList)
            {
                if (string.IsNullOrEmpty(key.Value) || key.IsTag("0008,0052")) continue;
                string pattern = "^" + Regex.Escape(key.Value).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (!Regex.IsMatch(Inherited(level, key.Tag)?.Value ?? "", pattern, RegexOptions.IgnoreCase))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A fresh copy of a level through its own XML, with or without its children; the keys of
        /// <paramref name="query"/> that the level lacks are taken from its parents.
        /// </summary>
        public static DOXLevel CopyLevel(DOXLevel level, bool withChildren, DOXLevel query)
        {
            var doc = new XmlPosDocument();
            var xml = (XmlElement)level.GenXml(doc);
            if (!withChildren)
                foreach (XmlNode child in xml.SelectNodes("level").Cast<XmlNode>().ToList())
                    xml.RemoveChild(child);
            foreach (DOXElement key in query?.ElementList ?? new List<DOXElement>())
            {
                DOXElement inherited = level.GetElementByTag(key.Tag) == null ? Inherited(level, key.Tag) : null;
                if (inherited != null) xml.AppendChild(inherited.GenXml(doc));
            }
            return DOXLevel.Load((Primitive)null, xml, null);
        }
    }
}
