// Stand-in for the windream DMS web service (windream7/Service.asmx), which the SOAP 1.1 messages
// of BRARETIA.IO.Windream are written for. A loopback HTTP server on 127.0.0.1 and a free port: it
// reads each posted envelope with the library's own message classes (LoadSoapXml) and answers with
// the matching response message (GenSoapXml), from folders and documents that it keeps in memory.
// A body outside the service namespace, a SOAPAction that does not name the body's message, an
// unknown message or a path that does not exist is answered with HTTP 500 and a soap:Fault.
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
        /// <summary>The documents, WDPath being the full path; ArchiveDocumentByPath adds to them.</summary>
        public readonly List<Document> Documents = new List<Document>();
        /// <summary>The SOAPAction of each post, in order.</summary>
        public readonly List<string> Actions = new List<string>();

        public override string Url => "http://127.0.0.1:" + Port + "/windream7/Service.asmx";

        private int _LastObjectId;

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
                string action = context.Request.Headers["SOAPAction"];
                lock (Actions) Actions.Add(action);
                lock (this) answer = Answer(doc, action).GenSoapXml();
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
                case "ArchiveDocumentByPath":
                    {
                        var request = Load(new ArchiveDocumentByPath(), envelope, validation);
                        string path = Combine(request.WDPath, request.FileName);
                        Document kept = FindDocument(path);
                        if (kept != null) Documents.Remove(kept);
                        var document = new Document
                        {
                            WDPath = path, ObjectType = request.ObjectType, ObjectId = kept?.ObjectId ?? NewObjectId(),
                            Version = ((kept == null ? 0 : BRARETIA.IO.Content.LoadInt32(kept.Version)) + 1).ToString(),
                            FileSize = request.WDFile?.Length ?? 0, File = request.WDFile ?? new byte[0],
                            DateCreated = kept?.DateCreated ?? Now, DateModified = Now, Owner = "windream", Modifier = "windream",
                            IndexValueList = request.IndexValueList,
                        };
                        Documents.Add(document);
                        return new ArchiveDocumentByPathResponse
                        {
                            ArchivedDocument = new ArchivedDocument
                            {
                                WDPath = document.WDPath, DocumentType = document.ObjectType, ObjectId = document.ObjectId, Version = document.Version,
                                FileSize = document.FileSize, DateCreated = document.DateCreated, DateModified = document.DateModified,
                                Owner = document.Owner, Modifier = document.Modifier, IndexValueList = document.IndexValueList,
                            }
                        };
                    }
                case "MoveToArchive":
                    {
                        var request = Load(new MoveToArchive(), envelope, validation);
                        return new MoveToArchiveResponse { Document = FindDocument(request.WDPath, request.Version) ?? throw NotFound(request.WDPath) };
                    }
                case "GetDocumentByPath":
                    {
                        var request = Load(new GetDocumentByPath(), envelope, validation);
                        return new GetDocumentByPathResponse { Document = FindDocument(request.WDPath, request.Version) ?? throw NotFound(request.WDPath) };
                    }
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
                        foreach (Document document in Documents.Where(d => IsChild(d.WDPath, path)))
                            response.FolderContentsList.Add(new FolderContents
                            {
                                WDPath = document.WDPath, ObjectType = document.ObjectType, ObjectId = document.ObjectId, Version = document.Version,
                                FileSize = document.FileSize, DateCreated = document.DateCreated, DateModified = document.DateModified,
                                Owner = document.Owner, Modifier = document.Modifier, IndexValueList = document.IndexValueList,
                            });
                        return response;
                    }
                case "CheckForObjectsByPath":
                    {
                        var request = Load(new CheckForObjectsByPath(), envelope, validation);
                        var response = new CheckForObjectsByPathResponse();
                        foreach (WDPath asked in request.WDPathList)
                        {
                            Document document = FindDocument(asked.Value, asked.Version);
                            response.ObjectsByPathList.Add(new ObjectsByPath
                            {
                                WDPath = asked.Value, Version = document?.Version ?? asked.Version, ObjectId = document?.ObjectId,
                                ObjectExists = document != null || FindFolder(asked.Value) != null,
                            });
                        }
                        return response;
                    }
                case "FindDocumentsByIndexValues":
                    {
                        var request = Load(new FindDocumentsByIndexValues(), envelope, validation);
                        var response = new FindDocumentsByIndexValuesResponse();
                        response.DocumentList.AddRange(Documents.Where(d => request.ObjectTypeList.Any(t => Matches(t, d))));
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

        private string NewObjectId() => (++_LastObjectId).ToString();

        private static Exception NotFound(string path) => new InvalidOperationException($"object '{path}' not found");

        /// <summary>Paths are "\"-separated from the root "\"; no trailing "\"; compared ignoring case.</summary>
        private static string Normalize(string path)
        {
            path = (path ?? "").Replace('/', '\\').TrimEnd('\\');
            return path.StartsWith("\\") ? path : "\\" + path;
        }

        private static string Combine(string folder, string name) => Normalize(Normalize(folder).TrimEnd('\\') + "\\" + name);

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

        private Document FindDocument(string path, string version = null)
            => Documents.FirstOrDefault(d => string.Equals(d.WDPath, Normalize(path), StringComparison.OrdinalIgnoreCase)
                                          && (string.IsNullOrEmpty(version) || version == d.Version));

        /// <summary>The object type (when given) and every given index value must match, ignoring case.</summary>
        private static bool Matches(ObjectType asked, Document document)
            => (string.IsNullOrEmpty(asked.Value) || string.Equals(asked.Value, document.ObjectType, StringComparison.OrdinalIgnoreCase))
            && asked.IndexValueList.All(a => document.IndexValueList.Any(i => string.Equals(i.Name, a.Name, StringComparison.OrdinalIgnoreCase)
                                                                        && string.Equals(i.Value, a.Value, StringComparison.OrdinalIgnoreCase)));
    }
}
