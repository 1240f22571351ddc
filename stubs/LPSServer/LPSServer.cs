// Stand-in for the LPS customs-document web service (SOAP 1.1), for running and testing the data
// exchange on one machine. It answers the eight operations that LPSClient calls over its own state,
// loaded from LPSData.xml (org units' employees, black-list partners, documents received
// earlier), and prints one line per call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;

namespace LPSServer
{
    public class LPSServer
    {
        #region Fields

        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        readonly HttpListener _listener = new HttpListener();
        readonly XElement _data;

        #endregion

        #region Constructors

        public LPSServer(string url, string dataFile)
        {
            _listener.Prefixes.Add(url);
            _data = XElement.Load(dataFile);
            Documents = new Dictionary<string, CustomsDocument>();
            ClientVersions = new Dictionary<string, string>();
            foreach (XElement document in _data.Elements("Document"))
            {
                Documents[(string)document.Attribute("CustDocNo")] = new CustomsDocument { OUID = (string)document.Attribute("OUID"), MRN = (string)document.Attribute("MRN") };
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Received documents by CustDocNo.
        /// </summary>
        public Dictionary<string, CustomsDocument> Documents { get; private set; }

        /// <summary>
        /// Client version sent by each org unit.
        /// </summary>
        public Dictionary<string, string> ClientVersions { get; private set; }

        #endregion

        #region Methods

        static void Main(string[] args)
        {
            var server = new LPSServer(args[0], args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LPSData.xml"));
            server.Start();
            Console.WriteLine("LPS stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        void Listen()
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

                XElement request = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string operation = request.Name.LocalName;
                string result = Answer(operation, name => (string)request.Element(Tempuri + name));
                string args = operation == "SendCD" ? "" : string.Join(", ", request.Elements().Select(e => e.Value));
                Console.WriteLine(operation + "(" + args + ") -> " + result.Replace(Environment.NewLine, "").Replace("  ", ""));

                var response = new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"), result))));
                byte[] body = System.Text.Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        string Answer(string operation, Func<string, string> arg)
        {
            CustomsDocument document;
            switch (operation)
            {
                case "TestService":
                    return arg("message");

                case "SendClientVersion":
                    ClientVersions[arg("ouid")] = arg("version");
                    return Result("0000", "");

                case "GetUserAccounts":
                    return new XElement("Employees", _data.Elements("OrgUnit").Where(o => (string)o.Attribute("OUID") == arg("ouid")).Elements("Employee")).ToString();

                case "GetBlackList":
                    return new XElement("Partners", _data.Elements("Partner").Where(p => (int)p.Element("Version") > int.Parse(arg("version")))).ToString();

                case "SendCD":
                    return ReceiveDocument(XElement.Parse(arg("cdmessage")));

                case "SetCustDocStatus":
                    if (!FindDocument(arg, out document))
                        return Result("2001", "Nepoznat dokument.");
                    document.Status = int.Parse(arg("status"));
                    return Result("0000", "");

                case "ActivateNCTS2":
                    if (!FindDocument(arg, out document))
                        return Result("2001", "Nepoznat dokument.");
                    document.MRN = arg("mrn");
                    return Result("0000", "");

                case "ReleaseNCTS":
                    if (!FindDocument(arg, out document) || document.MRN == null)
                        return Result("2002", "Garancija nije zadužena.");
                    document.Released = true;
                    return Result("0000", "");

                default:
                    return Result("9999", "Nepodržana operacija.");
            }
        }

        string ReceiveDocument(XElement message)
        {
            string sender = (string)message.Element("Header").Element("SenderID");
            XElement customsDocument = message.Element("Body").Element("CustomsDocument");
            string custDocNo = (string)customsDocument.Attribute("CustDocNo");

            if ((string)customsDocument.Attribute("UID") != sender || !_data.Elements("OrgUnit").Any(o => (string)o.Attribute("OUID") == sender))
                return Result("1001", "Dokument drugog pošiljaoca.");
            if (Documents.ContainsKey(custDocNo))
                return Result("1002", "Dokument je već primljen.");
            if (string.IsNullOrEmpty((string)customsDocument.Element("CDHeader").Element("GRN")))
                return Result("1003", "Dokument ne navodi garanciju.");

            Documents[custDocNo] = new CustomsDocument { OUID = sender, Message = message };
            return Result("0000", "");
        }

        bool FindDocument(Func<string, string> arg, out CustomsDocument document)
        {
            return Documents.TryGetValue(arg("custDocNo"), out document) && document.OUID == arg("ouid");
        }

        static string Result(string code, string message)
        {
            return new XElement("ResponseMessage", new XElement("Result", new XElement("Code", code)), new XElement("ErrorMessage", new XElement("Message", message))).ToString();
        }

        #endregion
    }

    public class CustomsDocument
    {
        public string OUID { get; set; }

        public XElement Message { get; set; }

        public int Status { get; set; }

        public string MRN { get; set; }

        public bool Released { get; set; }
    }
}
