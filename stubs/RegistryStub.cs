// A stand-in for the registry's SOAP whois server, not the real service: it answers the
// client's whois and contact_by_contactID calls (SOAP 1.1, document/literal) from the
// records in registry.xml, on a loopback HttpListener prefix.
namespace ITNICWhois {
    using System;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Xml;

    public class RegistryStub {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/", Nic = "http://soap.nic.it";
        readonly XmlDocument registry = new XmlDocument();
        readonly HttpListener listener = new HttpListener();

        // Usage: RegistryStub.exe PREFIX, e.g. http://127.0.0.1:8080/server/
        public static void Main(string[] args) {
            new RegistryStub(args[0], System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry.xml")).Start();
            Console.WriteLine("Listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public RegistryStub(string prefix, string registryPath) {
            registry.Load(registryPath);
            listener.Prefixes.Add(prefix);
        }

        public void Start() {
            listener.Start();
            new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
        }

        // The top-level record of this kind ("domain" or "contact") whose field key holds value.
        XmlNode Record(string kind, string key, string value) {
            foreach (XmlNode record in registry.DocumentElement.ChildNodes)
                if (record.LocalName == kind && record[key, Nic].InnerText == value) return record;
            return null;
        }

        void Answer(HttpListenerContext context) {
            var request = new XmlDocument();
            request.Load(context.Request.InputStream);
            XmlNode call = request.DocumentElement["Body", Soap].FirstChild;
            string value = call.InnerText.Trim();
            string kind = call.LocalName == "whois" ? "domain" : call.LocalName == "contact_by_contactID" ? "contact" : null;

            var answer = new XmlDocument();
            XmlNode body = answer.AppendChild(answer.CreateElement("soap", "Envelope", Soap))
                .AppendChild(answer.CreateElement("soap", "Body", Soap));
            if (kind == null || value.Length == 0) {
                XmlNode fault = body.AppendChild(answer.CreateElement("soap", "Fault", Soap));
                fault.AppendChild(answer.CreateElement("faultcode")).InnerText = "soap:Client";
                fault.AppendChild(answer.CreateElement("faultstring")).InnerText = "Cannot answer " + call.LocalName + " for \"" + value + "\"";
                fault.AppendChild(answer.CreateElement("detail")); // a fault of the body, not of a header
                context.Response.StatusCode = 500;
            } else {
                XmlNode response = body.AppendChild(answer.CreateElement(call.LocalName + "Response", Nic));
                XmlNode record = Record(kind, kind == "domain" ? "domain" : "contactID", value);
                if (record != null) {
                    XmlNode copy = response.AppendChild(answer.ImportNode(record, true));
                    var ns = new XmlNamespaceManager(answer.NameTable);
                    ns.AddNamespace("n", Nic);
                    // A domain names its contacts by contactID; the answer carries their full records.
                    foreach (XmlNode reference in copy.SelectNodes("n:admin|n:registrant|n:tech/n:item", ns)) {
                        XmlNode contact = Record("contact", "contactID", reference.InnerText);
                        reference.RemoveAll();
                        foreach (XmlNode field in contact.ChildNodes) reference.AppendChild(answer.ImportNode(field, true));
                    }
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer.OuterXml);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
