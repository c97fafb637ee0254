// Stand-in for the RallariaWS SOAP service (an .asmx service that keeps the phone book), which
// can't be had here. It serves the web methods that the RallariaWS proxy calls, over HttpListener:
//   RallariaWS.exe <port> <data file>
// GET answers a page that names RallariaWS; POST is SOAP 1.1, document/literal, wrapped, the
// method named by the SOAPAction header, read and written with the mapping that ASMX uses.
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace RallariaWSStandIn
{
    public static class Program
    {
        private const string Namespace = "http://tempuri.org/";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

        public static void Main(string[] args)
        {
            RallariaService service = new RallariaService(args[1]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("RallariaWS listening on http://localhost:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context, service);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                context.Response.Close();
            }
        }

        private static void Handle(HttpListenerContext context, RallariaService service)
        {
            // Any method other than POST gets this one fixed page, whereas an ASMX service answers
            // a GET with a generated help page and answers ?WSDL with its service description.
            if (context.Request.HttpMethod != "POST")
            {
                Write(context.Response, 200, "text/html; charset=utf-8",
                    "<html><body><h1>RallariaWS</h1><p>The phone book service stand-in.</p></body></html>");
                return;
            }
            string action = context.Request.Headers["SOAPAction"].Trim('"');
            string name = action.Substring(action.LastIndexOf('/') + 1);
            // GetMethod gives null for a SOAPAction that names no public method here. The
            // exception that follows is only logged by Main, and the reply is closed empty with
            // status 200, whereas an ASMX service answers an unrecognized SOAPAction with a SOAP
            // fault.
            MethodInfo method = typeof(RallariaService).GetMethod(name);
            XmlDocument request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlElement call = (XmlElement)request.GetElementsByTagName("Body", SoapNamespace)[0].FirstChild;
            while (call.NodeType != XmlNodeType.Element)
            {
                call = (XmlElement)call.NextSibling;
            }

            ParameterInfo[] parameters = method.GetParameters();
            XmlReflectionMember[] inMembers = new XmlReflectionMember[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                inMembers[i] = Member(parameters[i].Name, parameters[i].ParameterType);
            }
            object[] values = (object[])Serializer(name, inMembers).Deserialize(new XmlNodeReader(call));

            object result;
            try
            {
                result = method.Invoke(service, values);
            }
            catch (TargetInvocationException ex)
            {
                WriteEnvelope(context.Response, 500, writer =>
                {
                    writer.WriteStartElement("soap", "Fault", SoapNamespace);
                    writer.WriteElementString("faultcode", "soap:Server");
                    writer.WriteElementString("faultstring", ex.InnerException.Message);
                    writer.WriteElementString("detail", "");
                    writer.WriteEndElement();
                });
                return;
            }
            XmlReflectionMember[] outMembers = method.ReturnType == typeof(void)
                ? new XmlReflectionMember[0]
                : new XmlReflectionMember[] { Member(name + "Result", method.ReturnType) };
            object[] outValues = method.ReturnType == typeof(void) ? new object[0] : new object[] { result };
            WriteEnvelope(context.Response, 200, writer => Serializer(name + "Response", outMembers).Serialize(writer, outValues));
        }

        private static XmlReflectionMember Member(string name, Type type)
        {
            XmlReflectionMember member = new XmlReflectionMember();
            member.MemberName = name;
            member.MemberType = type;
            return member;
        }

        private static XmlSerializer Serializer(string element, XmlReflectionMember[] members)
        {
            XmlMembersMapping mapping = new XmlReflectionImporter().ImportMembersMapping(element, Namespace, members, true);
            return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
        }

        private static void WriteEnvelope(HttpListenerResponse response, int status, Action<XmlWriter> writeBody)
        {
            StringBuilder text = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writeBody(writer);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            Write(response, status, "text/xml; charset=utf-8", text.ToString());
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
