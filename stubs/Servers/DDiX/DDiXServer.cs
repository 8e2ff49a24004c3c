// Stand-in for the DDiX server, the HTTP front of IDS7, the pathology system (ISP), the RIS, the
// WIA scanners and the HL7 gateway: clients post <DDiXContent> documents to it with
// Content.PostXml. A loopback HTTP server on 127.0.0.1 and a free port: it reads each request with
// the library's own Content and answers every request with a response of the matching class
// (the class the library maps the request's classname to), filled from what the run gave it for
// that request class. A request class the run gave nothing for gets an empty response of its class.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ACL.Data;
using BRARETIA.IO;

namespace Stubs.Servers
{
    public class DDiXServer : LoopbackHttpServer
    {
        /// <summary>Every request document as read, in order.</summary>
        public readonly List<Content> Received = new List<Content>();
        /// <summary>The query of each post (e.g. "?ispdataquery"), in order.</summary>
        public readonly List<string> Queries = new List<string>();

        /// <summary>What to answer, per request class (the most derived class given wins).</summary>
        private readonly Dictionary<Type, Action<Request, Response>> _Answers = new Dictionary<Type, Action<Request, Response>>();

        /// <summary>The URL to post to, e.g. "http://127.0.0.1:40123" (the examples add "?classname").</summary>
        public override string Url => "http://127.0.0.1:" + Port;

        private DDiXServer()
        {
        }

        /// <summary>Starts the server on a free loopback port (see <see cref="Url"/>).</summary>
        public static DDiXServer Start() => new DDiXServer();

        /// <summary>
        /// Says what to answer to requests of class <typeparamref name="TRequest"/> (or derived):
        /// <paramref name="fill"/> gets the request and the fresh response of the matching class,
        /// whose status is already Success, and fills it. An exception thrown there answers HTTP 500.
        /// </summary>
        public DDiXServer Answer<TRequest, TResponse>(Action<TRequest, TResponse> fill)
            where TRequest : Request where TResponse : Response
        {
            lock (_Answers)
                _Answers[typeof(TRequest)] = (request, response) => fill((TRequest)request, (TResponse)response);
            return this;
        }

        protected override void Answer(HttpListenerContext context)
        {
            string text;
            using (var reader = new System.IO.StreamReader(context.Request.InputStream, Encoding.UTF8))
                text = reader.ReadToEnd();
            lock (Queries) Queries.Add(context.Request.Url.Query);
            byte[] answer = Encoding.UTF8.GetBytes(Answer(text).GenXml());
            context.Response.ContentType = "application/xml; charset=utf-8";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        /// <summary>Reads one request document and builds the response document.</summary>
        public Content Answer(string requestText)
        {
            var request = new Content();
            request.LoadXmlText(requestText, new Validation());
            lock (Received) Received.Add(request);
            var response = new Content(request.CalledAE, request.CallingAE);
            foreach (Request item in request.RequestList)
            {
                // The library's own loader picks the response class that matches the classname.
                response.LoadXmlText($"<DDiXContent><response classname=\"{item.ClassName?.Code}\" id=\"{item.Id}\"/></DDiXContent>", null);
                Response answer = response.LastResponse;
                answer.ClassName = item.ClassName;
                answer.Verbose = item.Verbose;
                answer.Status = ResponseStatus.Success;
                Fill(item, answer);
            }
            return response;
        }

        private void Fill(Request request, Response response)
        {
            Action<Request, Response> fill = null;
            lock (_Answers)
                for (Type type = request.GetType(); fill == null && type != typeof(object); type = type.BaseType)
                    _Answers.TryGetValue(type, out fill);
            fill?.Invoke(request, response);
        }
    }
}
