using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// How a name or content pattern is matched against text.
    /// </summary>
    public enum PatternType
    {
        ExactMatch, ApproximateMatch, FileSystemNamePattern, RegularExpression
    }

    /// <summary>
    /// Output formats for exporting search results.
    /// </summary>
    public enum ExportResultsFormat
    {
        Txt,
        Csv,
        Xml,
        Html,
        MatchedFileXml,
        MatchedFileHtmlStream
    }

    /// <summary>
    /// Search criteria: where to search, which folder and file names and which content to match,
    /// and what to replace the matches with
    /// </summary>
    [Serializable]
    public class SearchCriteria
    {
        #region Public constants

            /// <summary>
            /// XML root element name; the whole format is described in Resources/SearchCriteriaFileSchema.xsd
            /// </summary>
            public const string XmlElementName = "searchCriteria";

        #endregion

        #region Constants

            /// <summary>
            /// These element names are the criteria file format and the input of the XSLT reports.
            /// The content pattern and its case and whole-word flags are written as the
            /// <see cref="ContentSearchCriteria"/> element.
            /// </summary>
            private const string XmlAdvancedModeElementName = "advancedMode";
            private const string XmlPathsToSearchElementName = "pathsToSearch";
            private const string XmlPathElementName = "path";
            private const string XmlSubfoldersRecursionElementName = "subfoldersRecursion";
            private const string XmlMaxRecursionDepthElementName = "maxRecursionDepth";
            private const string XmlBacktrackAtFirstMatchElementName = "backtrackAtFirstMatch";
            private const string XmlFolderNameFiltersElementName = "folderNameFilters";
            private const string XmlFileNameFiltersElementName = "fileNameFilters";
            private const string XmlSkipFileAfterFirstMatchElementName = "contentPatternSkipFileAfterFirstMatch";
            private const string XmlFileEncodingElementName = "contentPatternFileEncoding";
            private const string XmlReplacementExpressionElementName = "replacementExpression";

        #endregion

        #region Constructors

            /// <summary>
            /// Initializes default simple mode criteria
            /// </summary>
            public SearchCriteria()
                : this(false)
            {
            }

            /// <summary>
            /// Initializes default criteria: no paths, no filters, subfolders searched without
            /// depth limit, no content pattern, no replacement
            /// </summary>
            /// <param name="advancedMode">Criteria are edited in advanced mode</param>
            public SearchCriteria(bool advancedMode)
            {
                _advancedMode = advancedMode;
            }

            /// <summary>
            /// Initializes a new instance from the XmlNode that <see cref="WriteXml"/> writes.
            /// The node must have been validated against the schema.
            /// </summary>
            /// <param name="xmlNode">XmlNode from which to initialize object</param>
            private SearchCriteria(XmlNode xmlNode)
                : this(ContentSearchCriteria.ReadBoolFromXml(xmlNode, XmlAdvancedModeElementName))
            {
                foreach (XmlNode pathNode in xmlNode.SelectSingleNode(XmlPathsToSearchElementName).SelectNodes(XmlPathElementName))
                {
                    _pathsToSearch.Add(pathNode.InnerText);
                }
                _subfoldersRecursion = ContentSearchCriteria.ReadBoolFromXml(xmlNode, XmlSubfoldersRecursionElementName);
                // Absent optional elements stand for null values.
                XmlNode node = xmlNode.SelectSingleNode(XmlMaxRecursionDepthElementName);
                _maxRecursionDepth = node == null ? (int?)null : XmlConvert.ToInt32(node.InnerText);
                _backtrackAtFirstMatch = ContentSearchCriteria.ReadBoolFromXml(xmlNode, XmlBacktrackAtFirstMatchElementName);
                ReadNameFiltersFromXml(xmlNode.SelectSingleNode(XmlFolderNameFiltersElementName), _folderNameFilters);
                ReadNameFiltersFromXml(xmlNode.SelectSingleNode(XmlFileNameFiltersElementName), _fileNameFilters);
                ContentSearchCriteria contentSearchCriteria = new ContentSearchCriteria(xmlNode.SelectSingleNode(ContentSearchCriteria.XmlElementName));
                if (contentSearchCriteria.Patterns.Count > 0)
                {
                    _contentPattern = contentSearchCriteria.Patterns[0];
                    CheckPattern(_contentPattern);
                }
                _contentPatternCaseSensitive = contentSearchCriteria.CaseSensitive;
                _contentPatternMatchEntireWordsOnly = contentSearchCriteria.EntireWordsOnly;
                _contentPatternSkipFileAfterFirstMatch = ContentSearchCriteria.ReadBoolFromXml(xmlNode, XmlSkipFileAfterFirstMatchElementName);
                node = xmlNode.SelectSingleNode(XmlFileEncodingElementName);
                _contentPatternFileEncoding = node == null ? null : Encoding.GetEncoding(node.InnerText);
                node = xmlNode.SelectSingleNode(XmlReplacementExpressionElementName);
                _replacementExpression = node == null ? null : node.InnerText;
            }

            /// <summary>
            /// Loads criteria from a file, validating it against the schema. Never throws.
            /// </summary>
            /// <param name="path">Criteria file path</param>
            /// <param name="schemaReader">Reader of the criteria file schema, used once</param>
            /// <param name="searchCriteria">Receives the criteria, or null on failure</param>
            /// <param name="error">Receives the error on failure, null otherwise</param>
            /// <returns>True if loaded</returns>
            public static bool TryLoad(string path, XmlReader schemaReader, out SearchCriteria searchCriteria, out Exception error)
            {
                searchCriteria = null;
                error = null;
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.ValidationType = ValidationType.Schema;
                    // Warnings are reported too, so that a root element the schema does not
                    // declare fails instead of passing unvalidated.
                    settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
                    settings.ValidationEventHandler += delegate(object sender, ValidationEventArgs e) { throw e.Exception; };
                    settings.Schemas.Add(null, schemaReader);
                    XmlDocument document = new XmlDocument();
                    // Keeps whitespace-only values, such as a content pattern made of spaces.
                    document.PreserveWhitespace = true;
                    using (XmlReader reader = XmlReader.Create(path, settings))
                    {
                        document.Load(reader);
                    }
                    searchCriteria = new SearchCriteria(document.DocumentElement);
                    return true;
                }
                catch (Exception ex)
                {
                    error = ex;
                    return false;
                }
            }

        #endregion

        #region Properties

            /// <summary>
            /// Gets/sets whether the criteria are edited in advanced mode
            /// </summary>
            public bool AdvancedMode
            {
                get { return _advancedMode; }
                set { _advancedMode = value; }
            }

            /// <summary>
            /// Gets the root folders to search
            /// </summary>
            public List<string> PathsToSearch
            {
                get { return _pathsToSearch; }
            }

            /// <summary>
            /// Gets/sets whether subfolders are searched
            /// </summary>
            public bool SubfoldersRecursion
            {
                get { return _subfoldersRecursion; }
                set { _subfoldersRecursion = value; }
            }

            /// <summary>
            /// Gets/sets how many levels below a root folder are searched; null for no limit
            /// </summary>
            public int? MaxRecursionDepth
            {
                get { return _maxRecursionDepth; }
                set { _maxRecursionDepth = value; }
            }

            /// <summary>
            /// Gets/sets whether the rest of a folder and its subfolders are skipped after its first match
            /// </summary>
            public bool BacktrackAtFirstMatch
            {
                get { return _backtrackAtFirstMatch; }
                set { _backtrackAtFirstMatch = value; }
            }

            /// <summary>
            /// Gets the folder name filters
            /// </summary>
            public List<NameFilter> FolderNameFilters
            {
                get { return _folderNameFilters; }
            }

            /// <summary>
            /// Gets the file name filters
            /// </summary>
            public List<NameFilter> FileNameFilters
            {
                get { return _fileNameFilters; }
            }

            /// <summary>
            /// Gets/sets the content pattern; null searches names only
            /// </summary>
            public Pattern ContentPattern
            {
                get { return _contentPattern; }
                set { _contentPattern = value; }
            }

            /// <summary>
            /// Gets/sets whether the content search is case-sensitive
            /// </summary>
            public bool ContentPatternCaseSensitive
            {
                get { return _contentPatternCaseSensitive; }
                set { _contentPatternCaseSensitive = value; }
            }

            /// <summary>
            /// Gets/sets whether the content pattern matches entire words only
            /// </summary>
            public bool ContentPatternMatchEntireWordsOnly
            {
                get { return _contentPatternMatchEntireWordsOnly; }
                set { _contentPatternMatchEntireWordsOnly = value; }
            }

            /// <summary>
            /// Gets/sets whether a file is left after its first content match
            /// </summary>
            public bool ContentPatternSkipFileAfterFirstMatch
            {
                get { return _contentPatternSkipFileAfterFirstMatch; }
                set { _contentPatternSkipFileAfterFirstMatch = value; }
            }

            /// <summary>
            /// Gets/sets the encoding files are read with; null detects it
            /// </summary>
            public Encoding ContentPatternFileEncoding
            {
                get { return _contentPatternFileEncoding; }
                set { _contentPatternFileEncoding = value; }
            }

            /// <summary>
            /// Gets/sets the replacement expression; null for no replacement, an empty string deletes the matches
            /// </summary>
            public string ReplacementExpression
            {
                get { return _replacementExpression; }
                set { _replacementExpression = value; }
            }

            /// <summary>
            /// Gets whether file contents are searched
            /// </summary>
            public bool IsContentFilterEnabled
            {
                get { return _contentPattern != null; }
            }

            /// <summary>
            /// Gets whether matches are replaced; this needs a content pattern as well
            /// </summary>
            public bool IsReplacementEnabled
            {
                get { return IsContentFilterEnabled && _replacementExpression != null; }
            }

            /// <summary>
            /// Gets whether a search can start with these criteria
            /// </summary>
            public bool IsLaunchable
            {
                get { return _pathsToSearch.Count > 0; }
            }

        #endregion

        #region Methods

            /// <summary>
            /// Tells whether the simple mode form can show these criteria unchanged
            /// </summary>
            /// <returns>True if <see cref="ConvertToSimple"/> loses nothing but the mode</returns>
            public bool IsSimpleableWithoutLoss()
            {
                SearchCriteria simpleSearchCriteria = ConvertToSimple();
                simpleSearchCriteria._advancedMode = _advancedMode;
                return Equals(simpleSearchCriteria);
            }

            /// <summary>
            /// Gets the criteria as the simple mode form shows and reads them back: the first path,
            /// the expression of the first file name filter as a wildcard to search, the content
            /// expression as exact text, and defaults for everything the form has no control for
            /// </summary>
            /// <returns>New simple mode criteria</returns>
            public SearchCriteria ConvertToSimple()
            {
                SearchCriteria simpleSearchCriteria = new SearchCriteria(false);
                if (_pathsToSearch.Count > 0 && !string.IsNullOrWhiteSpace(_pathsToSearch[0]))
                {
                    simpleSearchCriteria._pathsToSearch.Add(_pathsToSearch[0]);
                }
                simpleSearchCriteria._subfoldersRecursion = _subfoldersRecursion;
                if (_fileNameFilters.Count > 0 && !string.IsNullOrWhiteSpace(_fileNameFilters[0].Pattern.Expression))
                {
                    simpleSearchCriteria._fileNameFilters.Add(new NameFilter(
                        new Pattern(PatternType.FileSystemNamePattern, _fileNameFilters[0].Pattern.Expression), NameFilterBehaviour.Search));
                }
                if (IsContentFilterEnabled && !string.IsNullOrEmpty(_contentPattern.Expression))
                {
                    simpleSearchCriteria._contentPattern = new Pattern(PatternType.ExactMatch, _contentPattern.Expression);
                }
                simpleSearchCriteria._contentPatternCaseSensitive = _contentPatternCaseSensitive;
                simpleSearchCriteria._contentPatternMatchEntireWordsOnly = _contentPatternMatchEntireWordsOnly;
                // The form's replacement check box shows IsReplacementEnabled.
                simpleSearchCriteria._replacementExpression = IsReplacementEnabled ? _replacementExpression : null;
                return simpleSearchCriteria;
            }

            /// <summary>
            /// Gets a copy of the criteria in advanced mode
            /// </summary>
            /// <returns>New advanced mode criteria</returns>
            public SearchCriteria ConvertToAdvanced()
            {
                SearchCriteria advancedSearchCriteria = DeepCopy();
                advancedSearchCriteria._advancedMode = true;
                return advancedSearchCriteria;
            }

            /// <summary>
            /// Makes a deep copy of these criteria
            /// </summary>
            /// <returns>Deep copy</returns>
            public SearchCriteria DeepCopy()
            {
                SearchCriteria copy = (SearchCriteria)MemberwiseClone();
                copy._pathsToSearch = new List<string>(_pathsToSearch);
                copy._folderNameFilters = _folderNameFilters.ConvertAll(NameFilter.DeepCopy);
                copy._fileNameFilters = _fileNameFilters.ConvertAll(NameFilter.DeepCopy);
                copy._contentPattern = Pattern.DeepCopy(_contentPattern);
                return copy;
            }

            /// <summary>
            /// Serializes this instance to xml as one element, without starting a document
            /// </summary>
            /// <param name="xmlWriter"><see cref="XmlWriter"/> where we want to write the serialized xml</param>
            public void WriteXml(XmlWriter xmlWriter)
            {
                // bool.ToString writes "True" or "False", as ContentSearchCriteria does. Null
                // values are written by leaving their element out.
                xmlWriter.WriteStartElement(XmlElementName);
                xmlWriter.WriteElementString(XmlAdvancedModeElementName, _advancedMode.ToString());
                xmlWriter.WriteStartElement(XmlPathsToSearchElementName);
                foreach (string path in _pathsToSearch)
                {
                    xmlWriter.WriteElementString(XmlPathElementName, path);
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteElementString(XmlSubfoldersRecursionElementName, _subfoldersRecursion.ToString());
                if (_maxRecursionDepth != null)
                    xmlWriter.WriteElementString(XmlMaxRecursionDepthElementName, XmlConvert.ToString(_maxRecursionDepth.Value));
                xmlWriter.WriteElementString(XmlBacktrackAtFirstMatchElementName, _backtrackAtFirstMatch.ToString());
                WriteNameFiltersXml(xmlWriter, XmlFolderNameFiltersElementName, _folderNameFilters);
                WriteNameFiltersXml(xmlWriter, XmlFileNameFiltersElementName, _fileNameFilters);
                // The content_search_criteria element holds the content pattern, or no pattern
                // when there is none; it never matches multiple lines here.
                new ContentSearchCriteria(
                    _contentPattern == null ? new List<Pattern>() : new List<Pattern> { _contentPattern },
                    _contentPatternCaseSensitive, _contentPatternMatchEntireWordsOnly, false).WriteXml(xmlWriter);
                xmlWriter.WriteElementString(XmlSkipFileAfterFirstMatchElementName, _contentPatternSkipFileAfterFirstMatch.ToString());
                if (_contentPatternFileEncoding != null)
                    xmlWriter.WriteElementString(XmlFileEncodingElementName, _contentPatternFileEncoding.WebName);
                if (_replacementExpression != null)
                    xmlWriter.WriteElementString(XmlReplacementExpressionElementName, _replacementExpression);
                xmlWriter.WriteEndElement();
            }

            /// <summary>
            /// Saves the criteria as an xml file. Throws on failure.
            /// </summary>
            /// <param name="fileName">File path</param>
            public void SaveAsXml(string fileName)
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // The writer checks characters, so text that could not be loaded back, such as
                // control characters, fails here rather than at load time.
                using (XmlWriter xmlWriter = XmlWriter.Create(fileName, settings))
                {
                    xmlWriter.WriteStartDocument();
                    WriteXml(xmlWriter);
                    xmlWriter.WriteEndDocument();
                }
            }

            /// <summary>
            /// Gets the criteria as an XHTML summary, with the style sheet embedded
            /// </summary>
            /// <returns>XHTML text</returns>
            public string AsHtml()
            {
                StringBuilder xml = new StringBuilder();
                using (XmlWriter xmlWriter = XmlWriter.Create(xml))
                {
                    WriteXml(xmlWriter);
                }

                // The parameter names for the criteria are the ones ExportResultsHelper passes to
                // the HTML report, so both style sheets can render the criteria alike.
                XsltArgumentList arguments = new XsltArgumentList();
                arguments.AddParam("lang", string.Empty, SearchCriteriaToXhtmlStrings.Culture != null ? SearchCriteriaToXhtmlStrings.Culture.TwoLetterISOLanguageName : string.Empty);
                arguments.AddParam("cssStyle", string.Empty, Properties.Resources.SearchCriteriaCss);
                arguments.AddParam("yesLabel", string.Empty, GlobalStrings.strYes);
                arguments.AddParam("noLabel", string.Empty, GlobalStrings.strNo);
                foreach (PatternType t in Enum.GetValues(typeof(PatternType)))
                {
                    arguments.AddParam("patternType" + t, string.Empty, t.ToString());
                    arguments.AddParam("patternTypeDescription" + t, string.Empty, UIHelpers.DecodeEnum(t));
                }
                foreach (NameFilterBehaviour t in Enum.GetValues(typeof(NameFilterBehaviour)))
                {
                    arguments.AddParam("nameFilterBehaviour" + t, string.Empty, t.ToString());
                    arguments.AddParam("nameFilterBehaviourDescription" + t, string.Empty, UIHelpers.DecodeEnum(t));
                }
                arguments.AddParam("reportTitle", string.Empty, SearchCriteriaToXhtmlStrings.strReportTitle);
                arguments.AddParam("pathsSearchedLabel", string.Empty, SearchCriteriaToXhtmlStrings.strPathsSearchedLabel);
                arguments.AddParam("pathsNotSelectedLabel", string.Empty, SearchCriteriaToXhtmlStrings.strPathsNotSelected);
                arguments.AddParam("subfoldersRecursionEnabledLabel", string.Empty, SearchCriteriaToXhtmlStrings.strSubfoldersRecursionEnabledLabel);
                arguments.AddParam("maxRecursionDepthLabel", string.Empty, SearchCriteriaToXhtmlStrings.strMaxRecursionDepthLabel);
                arguments.AddParam("backtrackAtFirstMatchEnabledLabel", string.Empty, SearchCriteriaToXhtmlStrings.strBacktrackAtFirstMatchEnabledLabel);
                arguments.AddParam("folderNameFiltersAppliedLabel", string.Empty, SearchCriteriaToXhtmlStrings.strFolderNameFiltersToBeAppliedLabel);
                arguments.AddParam("fileNameFiltersAppliedLabel", string.Empty, SearchCriteriaToXhtmlStrings.strFileNameFiltersToBeAppliedLabel);
                arguments.AddParam("contentFilterAppliedLabel", string.Empty, SearchCriteriaToXhtmlStrings.strContentFilterToBeAppliedLabel);
                arguments.AddParam("caseSensitiveEnabledLabel", string.Empty, SearchCriteriaToXhtmlStrings.strCaseSensitiveEnabledLabel);
                arguments.AddParam("matchEntireWordsOnlyLabel", string.Empty, SearchCriteriaToXhtmlStrings.strMatchEntireWordsOnlyLabel);
                arguments.AddParam("skipFileAfterFirstMatchLabel", string.Empty, SearchCriteriaToXhtmlStrings.strSkipFileAfterFirstMatchLabel);
                arguments.AddParam("replacementExpressionLabel", string.Empty, SearchCriteriaToXhtmlStrings.strReplacementExpressionLabel);
                arguments.AddParam("fileEncodingLabel", string.Empty, SearchCriteriaToXhtmlStrings.strFileEncodingLabel);

                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(new XPathDocument(new StringReader(Properties.Resources.SearchCriteriaToXhtmlXslt)));
                StringBuilder html = new StringBuilder();
                xslt.Transform(new XmlTextReader(new StringReader(xml.ToString())), arguments, new StringWriter(html));
                return html.ToString();
            }

            private static void ReadNameFiltersFromXml(XmlNode xmlNode, List<NameFilter> filters)
            {
                foreach (XmlNode nameFilterNode in xmlNode.SelectNodes(NameFilter.XmlElementName))
                {
                    NameFilter filter = new NameFilter(nameFilterNode);
                    CheckPattern(filter.Pattern);
                    filters.Add(filter);
                }
            }

            /// <summary>
            /// Rejects a loaded pattern that <see cref="Pattern.TryCreate"/> rejects, such as a bad regular expression
            /// </summary>
            private static void CheckPattern(Pattern pattern)
            {
                Pattern checkedPattern;
                string validationError;
                if (!Pattern.TryCreate(pattern.Type, pattern.Expression, out checkedPattern, out validationError))
                    throw new InvalidSearchCriteriaFileException(validationError);
            }

            private static void WriteNameFiltersXml(XmlWriter xmlWriter, string elementName, List<NameFilter> filters)
            {
                xmlWriter.WriteStartElement(elementName);
                foreach (NameFilter filter in filters)
                {
                    filter.WriteXml(xmlWriter);
                }
                xmlWriter.WriteEndElement();
            }

            /// <summary>
            /// Gets the code page of an encoding, or -1 for null
            /// </summary>
            private static int GetCodePage(Encoding encoding)
            {
                return encoding == null ? -1 : encoding.CodePage;
            }

        #endregion

        #region Overrides

            /// <summary>
            /// Does a per-value comparison with another object of the same type. Lists compare in
            /// order, encodings by code page.
            /// </summary>
            /// <param name="obj">Object to compare to</param>
            /// <returns>True if all values are equal, false otherwise</returns>
            public override bool Equals(object obj)
            {
                SearchCriteria that = obj as SearchCriteria;
                if (that == null)
                    return false;
                return _advancedMode == that._advancedMode &&
                    _pathsToSearch.SequenceEqual(that._pathsToSearch) &&
                    _subfoldersRecursion == that._subfoldersRecursion &&
                    _maxRecursionDepth == that._maxRecursionDepth &&
                    _backtrackAtFirstMatch == that._backtrackAtFirstMatch &&
                    _folderNameFilters.SequenceEqual(that._folderNameFilters) &&
                    _fileNameFilters.SequenceEqual(that._fileNameFilters) &&
                    Equals(_contentPattern, that._contentPattern) &&
                    _contentPatternCaseSensitive == that._contentPatternCaseSensitive &&
                    _contentPatternMatchEntireWordsOnly == that._contentPatternMatchEntireWordsOnly &&
                    _contentPatternSkipFileAfterFirstMatch == that._contentPatternSkipFileAfterFirstMatch &&
                    GetCodePage(_contentPatternFileEncoding) == GetCodePage(that._contentPatternFileEncoding) &&
                    _replacementExpression == that._replacementExpression;
            }

            /// <summary>
            /// Gets the hash code for this instance
            /// </summary>
            /// <returns>Hash code as integer</returns>
            public override int GetHashCode()
            {
                return _pathsToSearch.Count ^ (_fileNameFilters.Count << 8) ^ (_contentPattern == null ? 0 : _contentPattern.GetHashCode());
            }

        #endregion

        #region Fields

            private bool _advancedMode;
            private List<string> _pathsToSearch = new List<string>();
            private bool _subfoldersRecursion = true;
            private int? _maxRecursionDepth;
            private bool _backtrackAtFirstMatch;
            private List<NameFilter> _folderNameFilters = new List<NameFilter>();
            private List<NameFilter> _fileNameFilters = new List<NameFilter>();
            private Pattern _contentPattern;
            private bool _contentPatternCaseSensitive;
            private bool _contentPatternMatchEntireWordsOnly;
            private bool _contentPatternSkipFileAfterFirstMatch;
            private Encoding _contentPatternFileEncoding;
            private string _replacementExpression;

        #endregion
    }
}
