// Part of the server stand-in: SOAP 1.1 document/literal/wrapped dispatch. The path's file name
// (BllService, SendService, ConfigService) names the service class, the SOAPAction its public method;
// request and response shapes come from the method's parameters, as the client proxies build them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace StubServer
{
    /// <summary>Base of the service classes: a new instance serves each call.</summary>
    public abstract class ServiceBase
    {
        /// <summary>SecuritySoapHeader.SecurityCode of the call, null when it had none.</summary>
        public string SecurityCode { get; set; }

        /// <summary>The header carries the configured SecurityCode.</summary>
        protected bool HeaderOk
        {
            get { return SecurityCode == Program.Setting("SecurityCode"); }
        }

        /// <summary>The header is right and password is user's; with menus, a role of the user also holds one of them.</summary>
        protected bool LoginOk(string user, string password, params string[] menus)
        {
            string sql = "select 1 from S_User A where A.UserID=@p0 and A.UserPWD=@p1";
            if (menus.Length > 0)
                sql += " and exists (select 1 from R_UserRole C, R_RoleMenu D where C.UserID=A.UserID and C.RoleID=D.RoleID and D.MenuID=any(@p2))";
            return HeaderOk && Db.Select(sql, user, COM.Library.TranHelper.SymmetricEncrypt(password ?? ""), menus).Rows.Count > 0;
        }

        /// <summary>The user's check (LoginOk), then work; -1 when the check fails, null on error.</summary>
        protected int? Run(string user, string password, Func<int> work, params string[] menus)
        {
            try
            {
                return LoginOk(user, password, menus) ? work() : -1;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }
    }

    internal static class SoapHost
    {
        const string Ns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        static readonly Dictionary<string, Type> services = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase)
        {
            { "BllService", typeof(BllService) },
            { "SendService", typeof(SendService) },
            { "ConfigService", typeof(ConfigService) },
        };

        // [0] reads the request, [1] writes the response.
        static readonly ConcurrentDictionary<MethodInfo, XmlSerializer[]> serializers = new ConcurrentDictionary<MethodInfo, XmlSerializer[]>();

        public static void Handle(HttpListenerContext ctx, string serviceName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            XmlElement header = Child(doc.DocumentElement, "Header");
            XmlElement body = Child(Child(doc.DocumentElement, "Body"), null);
            XmlElement code = Child(Child(header, "SecuritySoapHeader"), "SecurityCode");

            string action = (ctx.Request.Headers["SOAPAction"] ?? "").Trim('"');
            string name = action.Length > 0 ? action.Substring(action.LastIndexOf('/') + 1) : body.LocalName;

            string fault = null;
            MemoryStream output = new MemoryStream();
            try
            {
                Type type;
                MethodInfo method = services.TryGetValue(serviceName, out type) ? type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : null;
                if (method == null) throw new Exception("No method " + serviceName + "." + name);
                XmlSerializer[] shapes = serializers.GetOrAdd(method, Shapes);

                object[] args = (object[])shapes[0].Deserialize(new XmlNodeReader(body));
                ServiceBase service = (ServiceBase)Activator.CreateInstance(type);
                service.SecurityCode = code == null ? null : code.InnerText;
                object result;
                try
                {
                    result = method.Invoke(service, args);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

                List<object> values = new List<object> { result };
                ParameterInfo[] ps = method.GetParameters();
                for (int i = 0; i < ps.Length; i++)
                {
                    if (ps[i].ParameterType.IsByRef) values.Add(args[i]);
                }
                Envelope(output, w => shapes[1].Serialize(w, values.ToArray()));
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                fault = e.Message;
            }

            if (fault != null)
            {
                output = new MemoryStream();
                Envelope(output, w =>
                {
                    // The fault carries only the exception's message and no detail element;
                    // ASP.NET web services send "Server was unable to process request. --->"
                    // before the message and add an empty detail element.
                    w.WriteStartElement("soap", "Fault", SoapNs);
                    w.WriteElementString("faultcode", "soap:Server");
                    w.WriteElementString("faultstring", fault);
                    w.WriteEndElement();
                });
                ctx.Response.StatusCode = 500;
            }
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = output.Length;
            output.WriteTo(ctx.Response.OutputStream);
        }

        /// <summary>First child element of parent with that local name (any name when null).</summary>
        static XmlElement Child(XmlElement parent, string localName)
        {
            if (parent == null) return null;
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && (localName == null || node.LocalName == localName)) return (XmlElement)node;
            }
            return null;
        }

        static void Envelope(Stream stream, Action<XmlWriter> writeBody)
        {
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", SoapNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
        }

        /// <summary>Request: the parameters (ref ones too); response: &lt;Method&gt;Result, then the ref parameters.</summary>
        static XmlSerializer[] Shapes(MethodInfo method)
        {
            List<XmlReflectionMember> request = new List<XmlReflectionMember>();
            List<XmlReflectionMember> response = new List<XmlReflectionMember> { Member(method.Name + "Result", method.ReturnType) };
            foreach (ParameterInfo p in method.GetParameters())
            {
                if (p.ParameterType.IsByRef)
                {
                    request.Add(Member(p.Name, p.ParameterType.GetElementType()));
                    response.Add(Member(p.Name, p.ParameterType.GetElementType()));
                }
                else
                {
                    request.Add(Member(p.Name, p.ParameterType));
                }
            }
            // One FromMappings each: Mono keys the generated methods by member types, so a request and a
            // response of the same types (ExceSQLExBin) clash in one call.
            XmlReflectionImporter importer = new XmlReflectionImporter();
            return new XmlSerializer[]
            {
                XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(method.Name, Ns, request.ToArray(), true) })[0],
                XmlSerializer.FromMappings(new XmlMapping[] { importer.ImportMembersMapping(method.Name + "Response", Ns, response.ToArray(), true) })[0],
            };
        }

        static XmlReflectionMember Member(string name, Type type)
        {
            XmlAttributes attributes = new XmlAttributes();
            attributes.XmlElements.Add(new XmlElementAttribute { IsNullable = Nullable.GetUnderlyingType(type) != null });
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = attributes };
        }
    }
}
