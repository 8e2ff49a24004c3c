// Stand-in for the windream DMS web service (windream7/Service.asmx), which the SOAP 1.1 messages
// of BRARETIA.IO.Windream are written for. A loopback HTTP server on 127.0.0.1 and a free port: it
// reads each posted envelope with the library's own message classes (LoadSoapXml) and answers with
// the matching response message (GenSoapXml), from the folders that it keeps in memory (CreateFolder,
// GetFolderContents: the messages that TESTCall and its test send). A body outside the service
// namespace, a SOAPAction that does not name the body's message, an unknown message or a path that
// does not exist is answered with HTTP 500 and a soap:Fault.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Windream;

namespace Stubs.Servers
{
    public class WindreamServer : LoopbackHttpServer
    {
        /// <summary>The service namespace of the messages; SOAPAction is this plus "/" and the message name.</summary>
        public const string Namespace = "http://vendor.example/2009/ws/windream";

        /// <summary>The folders (the root "\" is always there); CreateFolder adds to them.</summary>
        public readonly List<AddedFolder> Folders = new List<AddedFolder>();

        public override string Url => "http://127.0.0.1:" + Port + "/windream7/Service.asmx";

        private WindreamServer()
        {
        }

        /// <summary>Starts the service on a free loopback port (see <see cref="Url"/>).</summary>
        public static WindreamServer Start() => new WindreamServer();

        protected override void Answer(HttpListenerContext context)
        {
            string answer;
            try
            {
                var doc = new XmlPosDocument();
                doc.Load(context.Request.InputStream);
                lock (this) answer = Answer(doc, context.Request.Headers["SOAPAction"]).GenSoapXml();
            }
            catch (Exception e)
            {
                context.Response.StatusCode = 500;
                answer = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><soap:Fault>"
                    + "<faultcode>soap:Server</faultcode><faultstring>" + System.Security.SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault></soap:Body></soap:Envelope>";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Reads one envelope and builds the response message.</summary>
        public WindreamObject Answer(XmlPosDocument envelope, string soapAction)
        {
            XmlElement body = envelope.DocumentElement?["Body", "http://schemas.xmlsoap.org/soap/envelope/"]?.ChildNodes.OfType<XmlElement>().FirstOrDefault()
                ?? throw new InvalidOperationException("no message in the soap body");
            if (body.NamespaceURI != Namespace)
                throw new InvalidOperationException($"{body.LocalName}: namespace '{body.NamespaceURI}' is not the service namespace");
            if (soapAction?.Trim('"') != Namespace + "/" + body.LocalName)
                throw new InvalidOperationException($"SOAPAction '{soapAction}' does not name {body.LocalName}");
            var validation = new Validation();
            switch (body.LocalName)
            {
                case "GetFolderContents":
                    {
                        var request = Load(new GetFolderContents(), envelope, validation);
                        string path = Normalize(request.WDPath);
                        if (FindFolder(path) == null) throw NotFound(request.WDPath);
                        var response = new GetFolderContentsResponse();
                        foreach (AddedFolder folder in Folders.Where(f => IsChild(f.WDPath, path)))
                            response.FolderContentsList.Add(new FolderContents
                            {
                                IsFolder = true, WDPath = folder.WDPath, ObjectType = folder.ObjectType,
                                DateCreated = folder.DateCreated, DateModified = folder.DateModified, Modifier = folder.Modifier,
                                IndexValueList = folder.IndexValueList.ToList(),
                            });
                        return response;
                    }
                case "CreateFolder":
                    {
                        var request = Load(new CreateFolder(), envelope, validation);
                        AddedFolder folder = FindFolder(request.WDPath);
                        bool created = folder == null;
                        if (created)
                        {
                            folder = new AddedFolder { WDPath = Normalize(request.WDPath), ObjectType = request.ObjectType, DateCreated = Now, DateModified = Now, Modifier = "windream" };
                            folder.IndexValueList.AddRange(request.IndexValueList);
                            Folders.Add(folder);
                        }
                        var added = new AddedFolder
                        {
                            WDPath = folder.WDPath, ObjectType = folder.ObjectType, DateCreated = folder.DateCreated,
                            DateModified = folder.DateModified, Modifier = folder.Modifier, FolderCreated = created,
                        };
                        added.IndexValueList.AddRange(folder.IndexValueList);
                        return new CreateFolderResponse { AddedFolder = added };
                    }
            }
            throw new InvalidOperationException($"unknown message '{body.LocalName}'");
        }

        private static T Load<T>(T message, XmlPosDocument envelope, IValidation validation) where T : WindreamObject
        {
            message.LoadSoapXml(envelope, validation);
            return message;
        }

        private static string Now => DateTime.Now.ToString("s");

        private static Exception NotFound(string path) => new InvalidOperationException($"object '{path}' not found");

        /// <summary>Paths are "\"-separated from the root "\"; no trailing "\"; compared ignoring case.</summary>
        private static string Normalize(string path)
        {
            path = (path ?? "").Replace('/', '\\').TrimEnd('\\');
            return path.StartsWith("\\") ? path : "\\" + path;
        }

        private static bool IsChild(string path, string folder)
        {
            string parent = Normalize(path);
            int last = parent.LastIndexOf('\\');
            parent = last <= 0 ? "\\" : parent.Substring(0, last);
            return parent != Normalize(path) && string.Equals(parent, Normalize(folder), StringComparison.OrdinalIgnoreCase);
        }

        private AddedFolder FindFolder(string path)
            => Normalize(path) == "\\" ? new AddedFolder { WDPath = "\\" }
             : Folders.FirstOrDefault(f => string.Equals(f.WDPath, Normalize(path), StringComparison.OrdinalIgnoreCase));
    }
}
