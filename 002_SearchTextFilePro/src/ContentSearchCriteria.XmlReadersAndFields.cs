using System.Collections.Generic;
using System.Xml;

namespace SearchTextFilePro
{
    public partial class ContentSearchCriteria
    {
        #region Private methods

            /// <summary>
            /// Reads the flag that <see cref="WriteXml"/> writes with bool.ToString; SearchCriteria reads its flags with it too
            /// </summary>
            internal static bool ReadBoolFromXml(XmlNode xmlNode, string elementName)
            {
                return bool.Parse(xmlNode.SelectSingleNode(elementName).InnerText);
            }

            private static bool ReadCaseSensitiveFromXml(XmlNode xmlNode)
            {
                return ReadBoolFromXml(xmlNode, XmlCaseSensitiveElementName);
            }

            private static bool ReadEntireWordsOnlyFromXml(XmlNode xmlNode)
            {
                return ReadBoolFromXml(xmlNode, XmlEntireWordsOnlyElementName);
            }

            private static bool ReadMatchMultiLineFromXml(XmlNode xmlNode)
            {
                return ReadBoolFromXml(xmlNode, XmlMatchMultiLineElementName);
            }

        #endregion

        #region Fields

            /// <summary>
            /// Alternative content patterns
            /// </summary>
            private List<Pattern> _patterns;

            /// <summary>
            /// Case-sensitive search
            /// </summary>
            private bool _caseSensitive;

            /// <summary>
            /// Entire words only
            /// </summary>
            private bool _entireWordsOnly;

            /// <summary>
            /// Match through multiple lines
            /// </summary>
            private bool _matchMultiLine;

        #endregion
    }
}
