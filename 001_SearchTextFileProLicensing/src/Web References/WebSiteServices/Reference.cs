// Client proxy of the "WebSiteServices" web reference: the licensing web service LicensingWS (SOAP 1.1).
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace SearchTextFilePro.Licensing.WebSiteServices
{
    /// <summary>
    /// SOAP 1.1 client for the licensing service. The constructor takes the endpoint from the
    /// application settings, and each method sends its arguments through Invoke in the order given.
    /// </summary>
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "LicensingWSSoap", Namespace = LicensingWS.ServiceNamespace)]
    public class LicensingWS : SoapHttpClientProtocol
    {
        /// <summary>
        /// Each SOAP action name starts with this value, and it is also the request and response
        /// namespace. It has to match the service, or no call will be recognised.
        /// </summary>
        public const string ServiceNamespace = "http://tempuri.org/";

        public LicensingWS()
        {
            Url = Properties.Settings.Default.SearchTextFilePro_Licensing_WebSiteServices_LicensingWS;
        }

        [SoapDocumentMethod(ServiceNamespace + "TryLogRegistration", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool TryLogRegistration(string licenseeEmail, string registrationKey, string productName, string productVersion, out string registrationFailureReason)
        {
            // Invoke returns the method's return value at index 0 and the out values after it in
            // the order they are declared, so index 1 holds the failure reason.
            object[] results = Invoke("TryLogRegistration", new object[] { licenseeEmail, registrationKey, productName, productVersion });
            registrationFailureReason = (string)results[1];
            return (bool)results[0];
        }

        [SoapDocumentMethod(ServiceNamespace + "IsNewVersionAvailable", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool IsNewVersionAvailable(string productName, string productVersion, string osName, string osVersion, out string newVersion, out string newVersionDownloadUrl, out string newVersionDownloadUrl64Bit)
        {
            // The results use the same layout: index 0 is the flag, then the new version, the
            // download address and the 64-bit download address.
            object[] results = Invoke("IsNewVersionAvailable", new object[] { productName, productVersion, osName, osVersion });
            newVersion = (string)results[1];
            newVersionDownloadUrl = (string)results[2];
            newVersionDownloadUrl64Bit = (string)results[3];
            return (bool)results[0];
        }
    }
}
