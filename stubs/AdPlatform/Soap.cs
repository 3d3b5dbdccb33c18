// Stand-in for the ad platform's SOAP endpoints: reads each request in the message shape that the
// client's own proxy method declares (RENNOTIA.API.Melrorix.*Service) and writes the answer the same way.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace AdPlatform
{
    /// <summary>An error answered as a SOAP fault.</summary>
    public class SoapFaultException : Exception
    {
        public SoapFaultException(string message) : base(message) { }
    }

    /// <summary>One operation of one service, as the client's proxy method declares it.</summary>
    public class SoapOperation
    {
        public string Service;
        public string Name;
        public string ResponseElement;
        public string ResponseNamespace;
        public XmlSerializer Request;
        public XmlSerializer Response;
        public Type AuthHeaderType;
        public Type ResHeaderType;
        public int InCount;
        public Type[] OutTypes;
    }

    public static class Soap
    {
        const string EnvNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly Dictionary<string, SoapOperation> ops = new Dictionary<string, SoapOperation>();

        /// <summary>Reads the operations of one proxy class.</summary>
        public static void Register(Type proxy)
        {
            foreach (MethodInfo m in proxy.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var a = (SoapDocumentMethodAttribute)m.GetCustomAttributes(typeof(SoapDocumentMethodAttribute), false).FirstOrDefault();
                if (a == null) continue;
                var importer = new XmlReflectionImporter();
                var ins = new List<XmlReflectionMember>();
                var outs = new List<XmlReflectionMember>();
                if (m.ReturnType != typeof(void))
                    outs.Add(new XmlReflectionMember { MemberName = m.Name + "Result", MemberType = m.ReturnType, XmlAttributes = new XmlAttributes(m.ReturnTypeCustomAttributes) });
                foreach (ParameterInfo p in m.GetParameters())
                {
                    Type t = p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType;
                    var member = new XmlReflectionMember { MemberName = p.Name, MemberType = t, XmlAttributes = new XmlAttributes(p) };
                    if (!p.IsOut) ins.Add(member);
                    if (p.ParameterType.IsByRef) outs.Add(member);
                }
                string reqName = string.IsNullOrEmpty(a.RequestElementName) ? m.Name : a.RequestElementName;
                string resName = string.IsNullOrEmpty(a.ResponseElementName) ? m.Name + "Response" : a.ResponseElementName;
                var reqMap = importer.ImportMembersMapping(reqName, a.RequestNamespace, ins.ToArray(), true);
                var resMap = importer.ImportMembersMapping(resName, a.ResponseNamespace, outs.ToArray(), true);
                XmlSerializer[] s = { XmlSerializer.FromMappings(new XmlMapping[] { reqMap })[0], XmlSerializer.FromMappings(new XmlMapping[] { resMap })[0] };
                ops[proxy.Name + "/" + reqName] = new SoapOperation
                {
                    Service = proxy.Name,
                    Name = m.Name,
                    ResponseElement = resName,
                    ResponseNamespace = a.ResponseNamespace,
                    Request = s[0],
                    Response = s[1],
                    AuthHeaderType = proxy.Assembly.GetType(proxy.Namespace + ".AuthHeader"),
                    ResHeaderType = proxy.Assembly.GetType(proxy.Namespace + ".ResHeader"),
                    InCount = ins.Count,
                    OutTypes = outs.Select(o => o.MemberType).ToArray()
                };
            }
        }

        public delegate object[] Handler(SoapOperation op, object authHeader, object[] args, ResHeaderBuilder res);

        /// <summary>Answers one SOAP request of the named service; returns the HTTP status.</summary>
        public static int Process(string service, Stream input, Stream output, Handler handler)
        {
            var doc = new XmlDocument();
            doc.Load(input);
            var nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("s", EnvNs);
            XmlElement body = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body", nsm);
            XmlElement request = body == null ? null : body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            SoapOperation op;
            if (request == null || !ops.TryGetValue(service + "/" + request.LocalName, out op))
                return WriteFault(output, "Unknown operation " + service + "/" + (request == null ? "" : request.LocalName));
            try
            {
                object[] args;
                using (var r = new XmlNodeReader(request))
                {
                    r.MoveToContent();
                    args = (object[])op.Request.Deserialize(r);
                }
                object auth = null;
                XmlElement header = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Header", nsm);
                if (header != null && op.AuthHeaderType != null)
                {
                    XmlElement authElem = header.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "AuthHeader");
                    if (authElem != null)
                        using (var r = new XmlNodeReader(authElem))
                            auth = new XmlSerializer(op.AuthHeaderType).Deserialize(r);
                }
                var res = new ResHeaderBuilder();
                object[] given = handler(op, auth, args, res) ?? new object[0];
                // Anything the handler left out (a refused call) goes back empty.
                object[] results = op.OutTypes.Select((t, i) => i < given.Length ? given[i] : (t.IsValueType ? Activator.CreateInstance(t) : null)).ToArray();
                var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
                using (XmlWriter w = XmlWriter.Create(output, settings))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("soap", "Envelope", EnvNs);
                    w.WriteStartElement("Header", EnvNs);
                    new XmlSerializer(op.ResHeaderType).Serialize(w, res.Build(op.ResHeaderType));
                    w.WriteEndElement();
                    w.WriteStartElement("Body", EnvNs);
                    op.Response.Serialize(w, results);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                return 200;
            }
            catch (SoapFaultException e)
            {
                return WriteFault(output, e.Message);
            }
        }

        static int WriteFault(Stream output, string message)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
            using (XmlWriter w = XmlWriter.Create(output, settings))
            {
                w.WriteStartElement("soap", "Envelope", EnvNs);
                w.WriteStartElement("Body", EnvNs);
                w.WriteStartElement("Fault", EnvNs);
                w.WriteElementString("faultcode", "", "soap:Server");
                w.WriteElementString("faultstring", "", message);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return 500;
        }
    }

    /// <summary>Collects the failures of one call and builds the service's own ResHeader.</summary>
    public class ResHeaderBuilder
    {
        public readonly List<Tuple<int, string, string>> Failures = new List<Tuple<int, string, string>>();
        public int Oprs;

        public void Fail(int code, string message, string position)
        {
            Failures.Add(Tuple.Create(code, message, position));
        }

        public object Build(Type resHeaderType)
        {
            object h = Activator.CreateInstance(resHeaderType);
            Type failureType = resHeaderType.Assembly.GetType(resHeaderType.Namespace + ".Failure");
            Array failures = null;
            if (Failures.Count > 0)
            {
                failures = Array.CreateInstance(failureType, Failures.Count);
                for (int i = 0; i < Failures.Count; i++)
                {
                    object f = Activator.CreateInstance(failureType);
                    failureType.GetProperty("code").SetValue(f, Failures[i].Item1);
                    failureType.GetProperty("message").SetValue(f, Failures[i].Item2);
                    failureType.GetProperty("position").SetValue(f, Failures[i].Item3);
                    failures.SetValue(f, i);
                }
            }
            resHeaderType.GetProperty("failures").SetValue(h, failures);
            resHeaderType.GetProperty("status").SetValue(h, Failures.Count == 0 ? 0 : (Oprs > 0 ? 1 : 2));
            resHeaderType.GetProperty("desc").SetValue(h, Failures.Count == 0 ? "success" : "failure");
            resHeaderType.GetProperty("oprs").SetValue(h, Oprs);
            return h;
        }
    }
}
