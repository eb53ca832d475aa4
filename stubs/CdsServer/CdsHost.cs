// Stand-in for the CDS SOAP server: listens on 127.0.0.1, takes SOAP 1.1 document/literal
// wrapped requests (namespace urn:cds) at /<app>/services/<Name>[?ID=<account>] and answers them
// through CdsServices, writing the same XML the SyteLio proxies read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using SyteLio;

namespace CdsServer
{
    public class CdsHost
    {
        public const string SOAP_NS = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string CDS_NS = "urn:cds";
        public const string XSI_NS = "http://www.w3.org/2001/XMLSchema-instance";

        private static readonly Dictionary<string, string[]> OPERATIONS = new Dictionary<string, string[]>
        {
            { "JobControl", new[] { "getServiceVersion" } },
            { "SystemInfo", new[] { "whoami" } },
            { "AuthorSet", new[] { "getAuthorProfile", "saveAuthorProfile" } },
            { "DocumentModelRepository", new[] { "listAvailableWorktypes", "getMatchingCompleteModel" } },
            { "ServiceCatalog", new[] { "listServicesAt" } },
            { "NormalTextRepository", new[] { "listContent", "getNormalText" } },
        };

        private static readonly Dictionary<string, XmlSerializer> _serializers = new Dictionary<string, XmlSerializer>();

        private readonly CdsServices _services;
        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public int Port { get; private set; }

        public CdsHost(int port, string dataPath, string statePath)
        {
            Port = port;
            _services = new CdsServices(dataPath, statePath);
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(listen);
            _thread.IsBackground = true;
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate { handle(context); });
            }
        }

        private void handle(HttpListenerContext context)
        {
            string service = null, op = null;
            try
            {
                string path = context.Request.Url.AbsolutePath.TrimEnd('/');
                int at = path.LastIndexOf("/services/", StringComparison.Ordinal);
                service = at < 0 ? null : path.Substring(at + "/services/".Length);
                if (service == null || !OPERATIONS.ContainsKey(service))
                {
                    reply(context, 404, "text/plain", "No such service: " + context.Request.Url.AbsolutePath);
                    return;
                }
                if (context.Request.HttpMethod != "POST")
                {
                    reply(context, 405, "text/plain", service + " takes SOAP 1.1 POST requests");
                    return;
                }

                XmlDocument request = new XmlDocument();
                request.XmlResolver = null;
                using (Stream body = context.Request.InputStream)
                    request.Load(body);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SOAP_NS);
                XmlElement call = null;
                XmlNode soapBody = request.SelectSingleNode("/soap:Envelope/soap:Body", ns);
                if (soapBody != null)
                    foreach (XmlNode n in soapBody.ChildNodes)
                        if (n is XmlElement) { call = (XmlElement)n; break; }
                if (call == null || call.NamespaceURI != CDS_NS)
                    throw new CdsFault("The request has no urn:cds operation in its SOAP body");
                op = call.LocalName;
                if (Array.IndexOf(OPERATIONS[service], op) < 0)
                    throw new CdsFault("Service " + service + " has no operation " + op);

                string response = invoke(op, call, userOf(context.Request));
                reply(context, 200, "text/xml; charset=utf-8", response);
                Console.WriteLine("{0} {1}.{2}: ok", DateTime.Now.ToString("HH:mm:ss"), service, op);
            }
            catch (Exception ex)
            {
                Exception cause = ex is InvalidOperationException && ex.InnerException != null ? ex.InnerException : ex;
                bool client = cause is CdsFault || cause is XmlException;
                Console.WriteLine("{0} {1}.{2}: fault: {3}", DateTime.Now.ToString("HH:mm:ss"), service, op, cause.Message);
                try
                {
                    reply(context, 500, "text/xml; charset=utf-8", fault(client ? "soap:Client" : "soap:Server", cause.Message));
                }
                catch (Exception)
                {
                }
            }
        }

        private string invoke(string op, XmlElement call, string user)
        {
            switch (op)
            {
                case "getServiceVersion":
                    return envelope(op, _services.getServiceVersion());
                case "whoami":
                    return envelope(op, _services.whoami(user));
                case "getAuthorProfile":
                    return envelope(op, _services.getAuthorProfile(param<ObjectId>(call, "authorId")));
                case "saveAuthorProfile":
                    _services.saveAuthorProfile(param<ObjectId>(call, "authorId"), param<AuthorProfile>(call, "profile"));
                    return envelope(op, null);
                case "listAvailableWorktypes":
                    return envelope(op, _services.listAvailableWorktypes(param<ObjectId>(call, "authorId")));
                case "getMatchingCompleteModel":
                    return envelope(op, _services.getMatchingCompleteModel(param<ObjectId>(call, "authorId"),
                                                                            param<CodedValue>(call, "worktype"),
                                                                            param<CodedValue>(call, "specialty")));
                case "listServicesAt":
                    return envelope(op, _services.listServicesAt(param<string>(call, "serviceName"), param<ObjectId>(call, "folderId")));
                case "listContent":
                    return envelope(op, _services.listContent(param<ObjectId>(call, "serviceId")));
                case "getNormalText":
                    return envelope(op, _services.getNormalText(param<ObjectId>(call, "normalTextId")));
            }
            throw new CdsFault("Unknown operation " + op);
        }

        /// <summary>Reads the wrapped parameter element of that name; absent or xsi:nil gives null.</summary>
        private static T param<T>(XmlElement call, string name) where T : class
        {
            foreach (XmlNode n in call.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null || e.LocalName != name || e.NamespaceURI != CDS_NS)
                    continue;
                if (e.GetAttribute("nil", XSI_NS) == "true")
                    return null;
                using (XmlNodeReader reader = new XmlNodeReader(e))
                    return (T)serializer(typeof(T), name).Deserialize(reader);
            }
            return null;
        }

        /// <summary>
        /// The response element opResponse holding opReturn; an array is written as repeated
        /// opReturn elements, a null result or a void operation as none.
        /// </summary>
        private static string envelope(string op, object result)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(new StringWriterUtf8(sb)))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SOAP_NS);
                w.WriteAttributeString("xmlns", "xsi", null, XSI_NS);
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("Body", SOAP_NS);
                w.WriteStartElement(op + "Response", CDS_NS);
                if (result is Array)
                {
                    foreach (object item in (Array)result)
                        serializer(result.GetType().GetElementType(), op + "Return").Serialize(w, item);
                }
                else if (result != null)
                {
                    serializer(result.GetType(), op + "Return").Serialize(w, result);
                }
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static string fault(string code, string message)
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(new StringWriterUtf8(sb)))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SOAP_NS);
                w.WriteStartElement("Body", SOAP_NS);
                w.WriteStartElement("Fault", SOAP_NS);
                w.WriteElementString("faultcode", "", code);
                w.WriteElementString("faultstring", "", message);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static XmlSerializer serializer(Type type, string element)
        {
            string key = type.FullName + " " + element;
            lock (_serializers)
            {
                XmlSerializer s;
                if (!_serializers.TryGetValue(key, out s))
                {
                    s = new XmlSerializer(type, new XmlRootAttribute(element) { Namespace = CDS_NS });
                    _serializers[key] = s;
                }
                return s;
            }
        }

        /// <summary>The user name of a Basic Authorization header, if the client sent one.</summary>
        private static string userOf(HttpListenerRequest request)
        {
            string auth = request.Headers["Authorization"];
            if (auth == null || !auth.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return null;
            try
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(auth.Substring(6).Trim()));
                int colon = pair.IndexOf(':');
                return colon < 0 ? pair : pair.Substring(0, colon);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        private static void reply(HttpListenerContext context, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = bytes.Length;
            using (Stream output = context.Response.OutputStream)
                output.Write(bytes, 0, bytes.Length);
        }

        private class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public override Encoding Encoding { get { return Encoding.UTF8; } }
        }
    }
}
