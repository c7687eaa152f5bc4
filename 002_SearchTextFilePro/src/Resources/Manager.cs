using System.IO;
using System.Xml;

namespace SearchTextFilePro.Resources
{
    /// <summary>
    /// Access to the resources that are read by key, by file or by build.
    /// </summary>
    public static class Manager
    {
        public static string GetResourceString(string key)
        {
            return GlobalStrings.ResourceManager.GetString(key, GlobalStrings.Culture);
        }

        public static XmlReader GetSearchCriteriaFileSchemaXmlReader()
        {
            return XmlReader.Create(new StringReader(Properties.Resources.SearchCriteriaFileSchemaXsd));
        }

        public static string GetLicensingWSEndPoint()
        {
#if DEBUG
            return Properties.Resources.strLicensingWebServiceEndPointLocalhost;
#else
            return Properties.Resources.strLicensingWebServiceEndPoint;
#endif
        }
    }
}
