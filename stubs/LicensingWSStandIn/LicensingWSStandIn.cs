// Stand-in for the maker's licensing web service (LicensingWS.asmx), which can't be had here.
// It answers the two SOAP 1.1 calls of the program's LicensingWS proxy on this machine:
// - TryLogRegistration always refuses, with a reason;
// - IsNewVersionAvailable answers with the latest version given at start and its two download URLs,
//   only when that version is newer than the one it is asked about.
// Usage: mono LicensingWSStandIn.exe [latestVersion [downloadUrl downloadUrl64Bit]]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicensingWSStandIn
{
    public class LicensingWSStandIn
    {
        public const string Prefix = "http://localhost:56420/";
        private const string ServiceNamespace = "http://tempuri.org/";
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        public const string RegistrationRefusedReason = "Registrations are not taken by this licensing service.";

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _latestVersion;
        private readonly string _downloadUrl;
        private readonly string _downloadUrl64Bit;

        public LicensingWSStandIn(string latestVersion, string downloadUrl, string downloadUrl64Bit)
        {
            _latestVersion = latestVersion;
            _downloadUrl = downloadUrl;
            _downloadUrl64Bit = downloadUrl64Bit;
        }

        public static void Main(string[] args)
        {
            var standIn = new LicensingWSStandIn(
                args.Length > 0 ? args[0] : "1.0",
                args.Length > 1 ? args[1] : "http://localhost:56420/download/SearchTextFilePro.zip",
                args.Length > 2 ? args[2] : "http://localhost:56420/download/SearchTextFilePro64.zip");
            standIn.Start();
            Console.WriteLine("Licensing web service stand-in listening on {0}LicensingWS.asmx (latest version {1})", Prefix, standIn._latestVersion);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Prefixes.Add(Prefix);
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                using (HttpListenerResponse response = context.Response)
                {
                    var request = new XmlDocument();
                    request.Load(context.Request.InputStream);
                    var ns = new XmlNamespaceManager(request.NameTable);
                    ns.AddNamespace("soap", SoapNamespace);
                    XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);

                    byte[] answer;
                    if (call.LocalName == "TryLogRegistration")
                        answer = Answer(call.LocalName, "false", RegistrationRefusedReason);
                    else if (call.LocalName == "IsNewVersionAvailable" && IsNewer(call["productVersion", ServiceNamespace].InnerText))
                        answer = Answer(call.LocalName, "true", _latestVersion, _downloadUrl, _downloadUrl64Bit);
                    else if (call.LocalName == "IsNewVersionAvailable")
                        answer = Answer(call.LocalName, "false");
                    else
                    {
                        response.StatusCode = 404;
                        continue;
                    }

                    response.ContentType = "text/xml; charset=utf-8";
                    response.ContentLength64 = answer.Length;
                    response.OutputStream.Write(answer, 0, answer.Length);
                }
            }
        }

        private bool IsNewer(string askedVersion)
        {
            Version latest, asked;
            return Version.TryParse(_latestVersion, out latest) && Version.TryParse(askedVersion, out asked) && latest > asked;
        }

        // The response element holds <MethodResult> and then each out parameter, in order.
        private static byte[] Answer(string method, string result, params string[] outValues)
        {
            string[] outNames = method == "TryLogRegistration"
                ? new[] { "registrationFailureReason" }
                : new[] { "newVersion", "newVersionDownloadUrl", "newVersionDownloadUrl64Bit" };

            var text = new MemoryStream();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteStartElement("soap", "Body", SoapNamespace);
                writer.WriteStartElement(method + "Response", ServiceNamespace);
                writer.WriteElementString(method + "Result", ServiceNamespace, result);
                for (int i = 0; i < outValues.Length; i++)
                    writer.WriteElementString(outNames[i], ServiceNamespace, outValues[i]);
                writer.WriteEndDocument();
            }
            return text.ToArray();
        }
    }
}
