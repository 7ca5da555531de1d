/*
 * STAND-IN, not the company's web services: an HttpListener on http://localhost:PORT/ that answers
 * the SOAP 1.1 (document/literal, wrapped) calls of the library's *WS clients, one path per service
 * (/AuthenticationWS.asmx, ...). The dispatcher reads each operation off the client class the
 * library itself holds (Elsazo.MatrixMobile.CF.<Svc>WS.<Svc>WS): its namespace, and for the
 * operation named by the first element in soap:Body, the parameter names and types and the return
 * type. It decodes the arguments by those, calls the public method of the same name on the
 * service's handler (<Svc>Service in this folder) and encodes the result. A handler's exception is
 * a soap:Fault (500), which the client raises as SoapException. A GET answers 200. Requests are
 * served one at a time, so the store needs no locks; each prints one line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Xml.Linq;

namespace MatrixServices
{
    public class StandInServer : IDisposable
    {
        private static readonly Assembly s_Clients = typeof(Elsazo.MatrixMobile.CF.ProxyObjects.AuthenticationProxy).Assembly;
        private static readonly XNamespace s_Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace s_Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        [ThreadStatic]
        private static StringBuilder s_Note;

        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Dictionary<string, object> m_Services = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly TextWriter m_Log;
        private readonly string m_Url;
        private readonly Store m_Store;

        public StandInServer(Store store, int port, TextWriter log)
        {
            m_Store = store;
            m_Log = log;
            m_Url = "http://localhost:" + port + "/";
            foreach (Type t in typeof(StandInServer).Assembly.GetTypes())
            {
                if (t.Name.EndsWith("Service"))
                    m_Services[t.Name.Substring(0, t.Name.Length - "Service".Length) + "WS"] = Activator.CreateInstance(t, store);
            }
            m_Listener.Prefixes.Add(m_Url);
        }

        public string Url { get { return m_Url; } }
        public Store Store { get { return m_Store; } }

        public void Start()
        {
            m_Listener.Start();
            Thread serving = new Thread(Serve);
            serving.IsBackground = true;
            serving.Start();
        }

        public void Dispose()
        {
            m_Listener.Close();
        }

        /// <summary>
        /// Adds the decoded fields a handler acted on to the request's log line.
        /// </summary>
        public static void Note(string format, params object[] args)
        {
            if (s_Note != null)
                s_Note.Append(' ').AppendFormat(format, args);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext ctx;
                try
                {
                    ctx = m_Listener.GetContext();
                }
                catch (Exception)
                {
                    return; // closed
                }
                try
                {
                    Handle(ctx);
                }
                catch (Exception e)
                {
                    m_Log.WriteLine("{0} {1}: {2}", ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath, e.Message);
                    ctx.Response.StatusCode = 400;
                }
                finally
                {
                    ctx.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string name = Path.GetFileNameWithoutExtension(ctx.Request.Url.AbsolutePath);
            object service;
            Type client = s_Clients.GetType("Elsazo.MatrixMobile.CF." + name + "." + name);
            if (client == null || !m_Services.TryGetValue(name, out service))
            {
                m_Log.WriteLine("{0} {1}: no such service", ctx.Request.HttpMethod, ctx.Request.Url.AbsolutePath);
                ctx.Response.StatusCode = 404;
                return;
            }
            if (ctx.Request.HttpMethod != "POST")
            {
                m_Log.WriteLine("{0} {1}", ctx.Request.HttpMethod, name);
                Reply(ctx, 200, "text/plain", name + ": stand-in service");
                return;
            }

            XNamespace ns = ((WebServiceBindingAttribute)client.GetCustomAttributes(typeof(WebServiceBindingAttribute), false)[0]).Namespace;
            XElement op = XDocument.Load(ctx.Request.InputStream).Root.Element(s_Soap + "Body").Elements().First();
            s_Note = new StringBuilder();
            XElement body;
            int status = 200;
            try
            {
                MethodInfo operation = client.GetMethod(op.Name.LocalName);
                if (operation == null || op.Name.Namespace != ns)
                    throw new InvalidOperationException("no operation " + op.Name);
                ParameterInfo[] parameters = operation.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    args[i] = Decode(parameters[i].ParameterType, op.Element(ns + parameters[i].Name));
                    if (!(args[i] is byte[]))
                        Note("{0}={1}", parameters[i].Name, Store.Format(args[i]));
                }
                MethodInfo handler = service.GetType().GetMethod(operation.Name, parameters.Select(p => p.ParameterType).ToArray());
                if (handler == null)
                    throw new NotSupportedException(operation.Name + " is not served by the stand-in");
                object result;
                try
                {
                    result = handler.Invoke(service, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }
                body = new XElement(ns + (operation.Name + "Response"));
                if (operation.ReturnType != typeof(void) && result != null)
                    body.Add(Encode(ns, ns + (operation.Name + "Result"), result));
            }
            catch (Exception e)
            {
                status = 500;
                Note("-> fault: {0}", e.Message);
                body = new XElement(s_Soap + "Fault",
                    new XElement("faultcode", "soap:Server"),
                    new XElement("faultstring", e.Message),
                    new XElement("detail")); // without it the client takes it for a header fault
            }
            m_Log.WriteLine("{0} {1}{2}", name, op.Name.LocalName, s_Note);
            s_Note = null;
            XElement envelope = new XElement(s_Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", s_Soap.NamespaceName),
                new XElement(s_Soap + "Body", body));
            Reply(ctx, status, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
        }

        private static void Reply(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// An argument element as the client's XmlSerializer writes it: byte[] as base64, arrays as
        /// repeated children, the rest as xsd text. A missing or nil element is null (or the type's
        /// default).
        /// </summary>
        private static object Decode(Type type, XElement e)
        {
            if (e == null || (bool?)e.Attribute(s_Xsi + "nil") == true)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type == typeof(byte[]))
                return Convert.FromBase64String(e.Value);
            if (type.IsArray)
            {
                XElement[] items = e.Elements().ToArray();
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Decode(type.GetElementType(), items[i]), i);
                return array;
            }
            return Store.Parse(type, e.Value);
        }

        private static XElement Encode(XNamespace ns, XName name, object value)
        {
            if (value is byte[])
                return new XElement(name, Convert.ToBase64String((byte[])value));
            if (value is Array)
            {
                string item = value.GetType().GetElementType() == typeof(int) ? "int" : "string";
                return new XElement(name, ((Array)value).Cast<object>().Select(v => Encode(ns, ns + item, v)));
            }
            return new XElement(name, Store.Format(value));
        }
    }
}
