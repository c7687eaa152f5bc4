/*
 * Exports search results in one of several formats: the list of matched files with their content
 * matches as text, CSV, XML or HTML, or a single matched file as tagged-line XML or in-memory
 * HTML. DoTask picks the writer from the format given at construction, and callers set the inputs
 * through properties before the task runs. SearchCriteria and Results feed the result-list
 * formats, while MatchedFileName, MatchedFileEncoding and Matches feed the single-file formats.
 * Both HTML paths first build the XML export into a string in memory, then transform it with the
 * XSLT stylesheet kept in resources, passing display flags and localized labels as stylesheet
 * parameters. Tagged-line XML splits lines into text chunks through WriteLineTags and its helpers,
 * which share a line number and position passed by ref. Progress is reported against
 * ItemsToBeExported and cancellation is checked between items.
 */
using System;
using System.Collections.Generic;


using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    public class ExportResultsHelper : AsyncTask
    {
        /// <summary>
        /// The format decides in DoTask whether a file is written or an in-memory HTML reader is
        /// produced. A null XSLT phase description falls back to the default localized text, while
        /// the exporting description is passed on as given.
        /// </summary>
        public ExportResultsHelper(ExportResultsFormat format)
        {
            _format = format;
        }
        public ExportResultsHelper(ExportResultsFormat format, string exportingPhaseDescription)
            : this(format)
        {
            _exportingPhaseDescription = exportingPhaseDescription;
        }
        public ExportResultsHelper(ExportResultsFormat format, string exportingPhaseDescription, string xsltTransformingPhaseDescription)
            : this(format, exportingPhaseDescription)
        {
            _xsltTransformingPhaseDescription = xsltTransformingPhaseDescription;
        }

        #region Constants
        /// <summary>
        /// Element and attribute names of the XML written by SaveAsXml and SaveAsMatchedFileXml.
        /// The same XML is what both HTML paths feed to the resource stylesheet, so renaming one
        /// changes what the stylesheet receives.
        /// </summary>
        public const string XmlMatchedFileRootElement = "searchTextFileProMatchedFile";
        public const string XmlResultsRootElement = "searchTextFileProResults";
        public const string XmlResultElementName = "result";
        public const string XmlMatchedFileElementName = "matchedFile";
        public const string XmlMatchedFileEncodingAttributeName = "encoding";
        public const string XmlMatchedFileEncodingNameAttributeName = "encodingName";
        public const string XmlContentMatchInfosElementName = "contentMatchInfos";
        public const string XmlContentMatchInfoElementName = "contentMatchInfo";
        public const string XmlLineNumberAttributeName = "lineNumber";
        public const string XmlStartPositionAttributeName = "startPosition";
        public const string XmlMatchedTextElementName = "matchedText";
        public const string XmlReplacementTextElementName = "replacementText";
        public const string XmlTaggedLinesElementName = "taggedLines";
        public const string XmlTaggedLineElementName = "taggedLine";
        /// <summary>
        /// textLength is used both on taggedLine elements and on textChunk elements.
        /// </summary>
        public const string XmlTaggedLineTextLengthAttributeName = "textLength";
        public const string XmlTextChunkElementName = "textChunk";
        public const string XmlTextChunkTypeAttributeName = "type";
        /// <summary>
        /// Written by name in the chunk type attribute: WholeLine repeats the full line, Unmatched
        /// and Matched split it, and Replacement sits beside a Matched chunk. The Replacement name
        /// is also passed to the stylesheet as replacementChunkType.
        /// </summary>
        public enum XmlTextChunkTypeAttributeType { WholeLine, Matched, Unmatched, Replacement, };
        public const string XmlTextChunkTypeDescriptionAttributeName = "typeDescription";
        public const string XmlTextChunkExtendedInfosAttributeName = "extendedInfos";
        #endregion

        private string _outputFileName;
        public string OutputFileName
        {
            get { return _outputFileName; }
            set { _outputFileName = value; }
        }
        /// <summary>
        /// Writer for the export file, opened and disposed inside DoTask. The Save methods take the
        /// writer as a parameter so the same code can also write into in-memory StringWriters.
        /// </summary>
        private TextWriter _outputStream;
        /// <summary>
        /// All four display flags default to true. IncludeContentMatches drives the TXT and CSV
        /// exports, the table and graphic flags drive SaveAsXml and SaveAsHtml, and
        /// ShowReplacementText drives the single-file exports.
        /// </summary>
        private bool _includeContentMatches = true;
        private bool _showContentMatchesTable = true;
        private bool _showContentMatchesGraphically = true;
        private bool _showReplacementText = true;
        private ExportResultsFormat _format;
        private Exception _error;
        private SearchCriteria _searchCriteria;
        private IEnumerable<SearcherControllerForm.ListViewItemTag> _results;
        private string _matchedFileName;
        private Encoding _matchedFileEncoding;
        private IEnumerable<ContentMatchInfo> _matches;
        private string _exportingPhaseDescription;
        private string _xsltTransformingPhaseDescription;
        /// <summary>
        /// _itemsToBeExported is the 100 percent mark for ReportProgress. _itemsExported counts
        /// files written, while the matched-file export passes its own count of matches consumed
        /// instead.
        /// </summary>
        private int _itemsToBeExported;
        private int _itemsExported;
        /// <summary>
        /// Set only by the MatchedFileHtmlStream format: a reader over the finished HTML held in
        /// memory, with its length in _outputHtmlLength.
        /// </summary>
        private TextReader _outputHtmlStream;
        private long _outputHtmlLength;
        public SearchCriteria SearchCriteria
        {
            get { return _searchCriteria; }
            set { _searchCriteria = value; }
        }
        public bool IncludeContentMatches
        {
            get { return _includeContentMatches; }
            set { _includeContentMatches = value; }
        }
        public bool ShowContentMatchesTable
        {
            get { return _showContentMatchesTable; }
            set { _showContentMatchesTable = value; }
        }
        public bool ShowContentMatchesGraphically
        {
            get { return _showContentMatchesGraphically; }
            set { _showContentMatchesGraphically = value; }
        }
        public bool ShowReplacementText
        {
            get { return _showReplacementText; }
            set { _showReplacementText = value; }
        }
        public string MatchedFileName
        {
            get { return _matchedFileName; }
            set { _matchedFileName = value; }
        }
        public Encoding MatchedFileEncoding
        {
            get { return _matchedFileEncoding; }
            set { _matchedFileEncoding = value; }
        }
        public IEnumerable<ContentMatchInfo> Matches
        {
            get { return _matches; }
            set { _matches = value; }
        }
        public IEnumerable<SearcherControllerForm.ListViewItemTag> Results
        {
            get { return _results; }
            set { _results = value; }
        }
        public string ExportingPhaseDescription
        {
            get { return _exportingPhaseDescription; }
            set { _exportingPhaseDescription = value; }
        }
        public string XsltTransformingPhaseDescription
        {
            get { return _xsltTransformingPhaseDescription; }
            set { _xsltTransformingPhaseDescription = value; }
        }
        public int ItemsToBeExported
        {
            get { return _itemsToBeExported; }
            set { _itemsToBeExported = value; }
        }
        public TextReader OutputHtmlStream
        {
            get { return _outputHtmlStream; }
        }
        /// <summary>
        /// Character count of the in-memory HTML, not a byte count; GetMatchedFileHtmlStream
        /// overwrites any value set here.
        /// </summary>
        public long OutputHtmlLength
        {
            get { return _outputHtmlLength; }
            set { _outputHtmlLength = value; }
        }
        /// <summary>
        /// Holds the exception caught while writing an export file, or null after a successful
        /// write.
        /// </summary>
        public Exception Error { get { return _error; } }

        /// <summary>
        /// MatchedFileHtmlStream writes no file and keeps the HTML as a reader. Every other format
        /// opens OutputFileName, overwriting any existing file, and runs the matching Save method.
        /// </summary>
        protected override void DoTask()
        {
            if (_format == ExportResultsFormat.MatchedFileHtmlStream)
            {
                _outputHtmlStream = GetMatchedFileHtmlStream();
            }
            else
            {
                // XML and HTML outputs are written as UTF-8; TXT and CSV use the platform default
                // encoding.
                Encoding encoding = Encoding.Default;
                if (_format == ExportResultsFormat.Xml || _format == ExportResultsFormat.MatchedFileXml || _format == ExportResultsFormat.Html)
                    encoding = Encoding.UTF8;

                using (_outputStream = new StreamWriter(_outputFileName, false, encoding))
                {
                    try
                    {
                        // Cleared first so that a value left over from an earlier run does not
                        // report a failure for this one.
                        _error = null;
                        switch (_format)
                        {
                            case ExportResultsFormat.Xml: SaveAsXml(_outputStream); break;
                            case ExportResultsFormat.MatchedFileXml: SaveAsMatchedFileXml(_outputStream); break;
                            case ExportResultsFormat.Csv: SaveAsCsv(_outputStream); break;
                            case ExportResultsFormat.Txt: SaveAsTxt(_outputStream); break;
                            case ExportResultsFormat.Html: SaveAsHtml(_outputStream); break;
                            // MatchedFileHtmlStream never reaches here; any other unhandled format
                            // value ends up in Error through the catch below.
                            default: throw new Exception("not yet implemented");
                        }
                        // Closing inside the try means a failure while flushing buffered text is
                        // also captured in Error.
                        _outputStream.Close();
                    }
                    catch (Exception ex) { _error = ex; }
                }
            }
        }

        /// <summary>
        /// Both result-list and matched-file exports reset the same counter. SaveAsHtml reaches
        /// this twice, once itself and once through SaveAsXml, so counting restarts for the pass
        /// that reports.
        /// </summary>
        private void InitProgressReporting()
        {
            _itemsExported = 0;
        }
        private void InitResultsExport()
        {
            InitProgressReporting();
        }
        private void InitMatchesExport()
        {
            InitProgressReporting();
        }
        /// <summary>
        /// Counts one more exported item and reports the new total.
        /// </summary>
        private void ReportProgress()
        {
            ReportProgress(++_itemsExported);
        }
        /// <summary>
        /// Percent is 100 * itemsExported / ItemsToBeExported, truncated to int; for example, 3 of
        /// 12 items gives 25. The figure is only meaningful when ItemsToBeExported holds the
        /// expected total.
        /// </summary>
        private void ReportProgress(int itemsExported)
        {
            OnAsyncTaskProgressChanged((int)(100.0f * itemsExported / _itemsToBeExported), _exportingPhaseDescription);
        }

        /// <summary>
        /// Read once, when the type is initialized, from the UI culture's list separator (for
        /// example a comma or a semicolon) and shared by all exports. CsvEscape strips it from
        /// field text.
        /// </summary>
        public static string CsvDelimiter = Thread.CurrentThread.CurrentUICulture.TextInfo.ListSeparator;
        /// <summary>
        /// A quote inside a quoted field is written as two quotes.
        /// </summary>
        public static string CsvQuote = "\"";
        public static string CsvQuoteEscaped = "\"\"";
        /// <summary>
        /// Writes each file's full path on its own line. When the search had a content filter and
        /// IncludeContentMatches is set, a block follows for each match giving position, matched
        /// text and optional replacement, closed by a blank line. A cancel seen between matches
        /// stops only this file's list; the check after ReportProgress then stops the file loop.
        /// </summary>
        private void SaveAsTxt(TextWriter outputStream)
        {
            InitResultsExport();
            foreach (SearcherControllerForm.ListViewItemTag lvitagMatchedFile in _results)
            {
                outputStream.WriteLine(lvitagMatchedFile.MatchedFileInfo.FullName);
                if (_searchCriteria.IsContentFilterEnabled && _includeContentMatches)
                {
                    if (lvitagMatchedFile.Matches != null)
                    {
                        foreach (ContentMatchInfo mi in lvitagMatchedFile.Matches)
                        {
                            if (CancelPending) break;

                            outputStream.WriteLine(ExportResultsDialogStrings.strTxtFileContentPosition, mi.LineNumber, mi.StartPosition);
                            outputStream.WriteLine(ExportResultsDialogStrings.strTxtFileContentMatchedText, mi.MatchedText);
                            // Replacement text appears only when the search used replacement and
                            // this match carries a value.
                            if (_searchCriteria.IsReplacementEnabled && mi.ReplacementText != null)
                                outputStream.WriteLine(ExportResultsDialogStrings.strTxtFileContentReplacementText, mi.ReplacementText);
                            outputStream.WriteLine();
                        }
                    }
                }
                ReportProgress();
                if (CancelPending) break;
            }
        }
        /// <summary>
        /// Writes a header row, then one row per shown match with the file path repeated in the
        /// first column, or a single path-only row for a file whose matches are not shown.
        /// </summary>
        private void SaveAsCsv(TextWriter outputStream)
        {
            InitResultsExport();
            // Column count follows the search: 1 (path) without a content filter, 4 (path, line,
            // position, matched text) with one, and 5 when replacement was also enabled.
            int fieldsCount = _searchCriteria.IsContentFilterEnabled ? (_searchCriteria.IsReplacementEnabled ? 5 : 4) : 1;
            string [] fields = new string[fieldsCount];

            {
                fields[0] = CsvEscape(ExportResultsDialogStrings.strMatchedFileHeaderText, true);
                if (_searchCriteria.IsContentFilterEnabled)
                {
                    fields[1] = CsvEscape(ExportResultsDialogStrings.strLineNumberHeaderText, true);
                    fields[2] = CsvEscape(ExportResultsDialogStrings.strStartPositionHeaderText, true);
                    fields[3] = CsvEscape(ExportResultsDialogStrings.strMatchedTextHeaderText, true);
                    if (_searchCriteria.IsReplacementEnabled)
                        fields[4] = CsvEscape(ExportResultsDialogStrings.strReplacementTextHeaderText, true);
                }
                WriteCsvLine(fields, outputStream);
            }
            for (int i = 0; i < fields.Length; i++)
                fields[i] = string.Empty;

            foreach (SearcherControllerForm.ListViewItemTag lvitagMatchedFile in _results)
            {
                // The match columns are blanked for each file, so a file-only row never shows the
                // previous file's last match.
                Array.Clear(fields, 1, fields.Length - 1);
                fields[0] = CsvEscape(lvitagMatchedFile.MatchedFileInfo.FullName, true);
                if (_searchCriteria.IsContentFilterEnabled && _includeContentMatches && lvitagMatchedFile.Matches != null)
                {
                    foreach (ContentMatchInfo mi in lvitagMatchedFile.Matches)
                    {
                        if (CancelPending) break;

                        // Line and position are plain numbers and are written without quoting or
                        // escaping; matched and replacement text are quoted.
                        fields[1] = mi.LineNumber.ToString();
                        fields[2] = mi.StartPosition.ToString();
                        fields[3] = CsvEscape(mi.MatchedText, true);
                        if (_searchCriteria.IsReplacementEnabled)
                            fields[4] = mi.ReplacementText != null ? CsvEscape(mi.ReplacementText, true) : string.Empty;
                        WriteCsvLine(fields, outputStream);
                    }
                }
                else WriteCsvLine(fields, outputStream);
                ReportProgress();
                if (CancelPending) break;
            }
        }
        /// <summary>
        /// Builds the results XML: the root holds the search criteria, then one result element per
        /// file with its path and encoding, an optional contentMatchInfos table and optional
        /// taggedLines. It writes to the given writer, which is the export file for Xml and an
        /// in-memory StringWriter when reached through GetXmlStream for Html.
        /// </summary>
        private void SaveAsXml(TextWriter outputStream)
        {
            InitResultsExport();
            XmlTextWriter writer = new XmlTextWriter(outputStream);
            writer.Formatting = Formatting.Indented;
            writer.WriteStartDocument();
            writer.WriteStartElement(XmlResultsRootElement);

            //save the search criteria used for this search
            _searchCriteria.WriteXml(writer);

            foreach (SearcherControllerForm.ListViewItemTag lvitagMatchedFile in _results)
            {
                writer.WriteStartElement(XmlResultElementName);

                #region save matched file and encoding used
                writer.WriteStartElement(XmlMatchedFileElementName);
                // The encoding attributes are left out when the file's encoding is unknown.
                // BodyName gives the short name and EncodingName the readable one.
                if (lvitagMatchedFile.FileEncoding != null)
                {
                    writer.WriteAttributeString(XmlMatchedFileEncodingAttributeName, lvitagMatchedFile.FileEncoding.BodyName);
                    writer.WriteAttributeString(XmlMatchedFileEncodingNameAttributeName, lvitagMatchedFile.FileEncoding.EncodingName);
                }
                writer.WriteString(lvitagMatchedFile.MatchedFileInfo.FullName);
                writer.WriteEndElement();
                #endregion

                #region save content matches
                if (_searchCriteria.IsContentFilterEnabled &&
                    _showContentMatchesTable && lvitagMatchedFile.Matches != null)
                {
                    // Sorts the match list with ContentMatchInfo.Compare before the table is
                    // written.
                    lvitagMatchedFile.Matches.Sort(ContentMatchInfo.Compare);
                    writer.WriteStartElement(XmlContentMatchInfosElementName);
                    int count = lvitagMatchedFile.Matches.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // A cancel stops this file's table, but the closing elements are still
                        // written, and the file loop then stops after ReportProgress.
                        if (CancelPending) break;

                        ContentMatchInfo mi = lvitagMatchedFile.Matches[i];
                        writer.WriteStartElement(XmlContentMatchInfoElementName);
                        writer.WriteAttributeString(XmlLineNumberAttributeName, mi.LineNumber.ToString());
                        writer.WriteAttributeString(XmlStartPositionAttributeName, mi.StartPosition.ToString());
                        writer.WriteElementString(XmlMatchedTextElementName, mi.MatchedText);
                        if (_searchCriteria.IsReplacementEnabled && mi.ReplacementText != null)
                            writer.WriteElementString(XmlReplacementTextElementName, mi.ReplacementText);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                #endregion

                #region for save tagged matches : serialize and save the out text data (Leave this last)
                if (_searchCriteria.IsContentFilterEnabled &&
                    _showContentMatchesGraphically && lvitagMatchedFile.Matches != null)
                {
                    writer.WriteStartElement(XmlTaggedLinesElementName);
                    // The final true adds a WholeLine chunk ahead of each line's split chunks.
                    // WriteLineTags starts a new taggedLine each time a match's line number is
                    // higher than the previous one.
                    WriteLineTags(_searchCriteria.IsReplacementEnabled, writer, lvitagMatchedFile.Matches, true);
                    writer.WriteEndElement();
                }
                #endregion

                writer.WriteEndElement();
                ReportProgress();
                if (CancelPending) break;
            }
            // The results root is closed after the loop whether or not the export was cancelled.
            writer.WriteEndElement();
            writer.WriteEndDocument();
        }
        /// <summary>
        /// Produces the HTML report by turning the results XML into XHTML with the stylesheet
        /// stored in resources. Every label and option the stylesheet shows arrives as an XSLT
        /// parameter in the empty namespace.
        /// </summary>
        private void SaveAsHtml(TextWriter outputStream)
        {
            InitResultsExport();
            // Load the style sheet.
            XsltArgumentList arguments = new XsltArgumentList();
            // lang is the two-letter ISO code of the resource culture, such as en, or empty when
            // no culture is set.
            arguments.AddParam("lang", "", ExportResultsDialogStrings.Culture != null ? ExportResultsDialogStrings.Culture.TwoLetterISOLanguageName : string.Empty);

            #region Custom CSS and templates
            arguments.AddParam("cssStyle", string.Empty, SearchTextFilePro.Properties.Resources.XhtmlReportCss);
            // Flags are passed as the strings true or false: bool.ToString gives True or False,
            // and ToLower lowercases it.
            arguments.AddParam("showContentMatchesGraphically", string.Empty, _showContentMatchesGraphically.ToString().ToLower());
            arguments.AddParam("showContentMatchesTable", string.Empty, _showContentMatchesTable.ToString().ToLower());
            // Unlike the matched-file HTML, the replacement flag here follows whether the search
            // used replacement, not ShowReplacementText.
            arguments.AddParam("showReplacementText", string.Empty, _searchCriteria.IsReplacementEnabled.ToString().ToLower());
            arguments.AddParam("replacementChunkType", string.Empty, XmlTextChunkTypeAttributeType.Replacement.ToString());
            #endregion

            #region Localized strings
            arguments.AddParam("yesLabel", string.Empty, GlobalStrings.strYes);
            arguments.AddParam("noLabel", string.Empty, GlobalStrings.strNo);
            // For every PatternType value, two parameters are added: patternType plus the value's
            // name, holding that name, and patternTypeDescription plus the name, holding the text
            // UIHelpers.DecodeEnum returns. The NameFilterBehaviour loop below does the same, so a
            // new enum value adds its parameters without further code.
            foreach (PatternType t in Enum.GetValues(typeof(PatternType)))
            {
                string code = t.ToString();
                arguments.AddParam("patternType" + code, string.Empty, code);
                arguments.AddParam("patternTypeDescription" + code, string.Empty, UIHelpers.DecodeEnum(t));
            }
            foreach (NameFilterBehaviour t in Enum.GetValues(typeof(NameFilterBehaviour)))
            {
                string code = t.ToString();
                arguments.AddParam("nameFilterBehaviour" + code, string.Empty, code);
                arguments.AddParam("nameFilterBehaviourDescription" + code, string.Empty, UIHelpers.DecodeEnum(t));
            }

            // The title's format string receives the running application's product name.
            arguments.AddParam("reportTitle", string.Empty, string.Format(ExportResultsDialogStrings.strReportTitle, Application.ProductName));
            arguments.AddParam("searchCriteriaHeaderText", string.Empty, ExportResultsDialogStrings.strSearchCriteriaHeaderText);
            arguments.AddParam("pathsSearchedLabel", string.Empty, ExportResultsDialogStrings.strPathsSearchedLabel);
            arguments.AddParam("subfoldersRecursionEnabledLabel", string.Empty, ExportResultsDialogStrings.strSubfoldersRecursionEnabledLabel);
            arguments.AddParam("maxRecursionDepthLabel", string.Empty, ExportResultsDialogStrings.strMaxRecursionDepthLabel);
            arguments.AddParam("backtrackAtFirstMatchEnabledLabel", string.Empty, ExportResultsDialogStrings.strBacktrackAtFirstMatchEnabledLabel);
            arguments.AddParam("folderNameFiltersAppliedLabel", string.Empty, ExportResultsDialogStrings.strFolderNameFiltersAppliedLabel);
            arguments.AddParam("fileNameFiltersAppliedLabel", string.Empty, ExportResultsDialogStrings.strFileNameFiltersAppliedLabel);
            arguments.AddParam("contentFilterAppliedLabel", string.Empty, ExportResultsDialogStrings.strContentFilterAppliedLabel);
            arguments.AddParam("caseSensitiveEnabledLabel", string.Empty, ExportResultsDialogStrings.strCaseSensitiveEnabledLabel);
            arguments.AddParam("matchEntireWordsOnlyLabel", string.Empty, ExportResultsDialogStrings.strMatchEntireWordsOnlyLabel);
            arguments.AddParam("skipFileAfterFirstMatchLabel", string.Empty, ExportResultsDialogStrings.strSkipFileAfterFirstMatchLabel);
            arguments.AddParam("replacementExpressionLabel", string.Empty, ExportResultsDialogStrings.strReplacementExpressionLabel);
            arguments.AddParam("fileEncodingLabel", string.Empty, ExportResultsDialogStrings.strFileEncodingLabel);

            arguments.AddParam("resultsHeaderText", string.Empty, ExportResultsDialogStrings.strResultsHeaderText);
            arguments.AddParam("matchNumberHeaderText", string.Empty, ExportResultsDialogStrings.strMatchNumberHeaderText);
            arguments.AddParam("lineNumberHeaderText", string.Empty, ExportResultsDialogStrings.strLineNumberHeaderText);
            arguments.AddParam("startPositionHeaderText", string.Empty, ExportResultsDialogStrings.strStartPositionHeaderText);
            arguments.AddParam("matchedTextHeaderText", string.Empty, ExportResultsDialogStrings.strMatchedTextHeaderText);
            arguments.AddParam("replacementTextHeaderText", string.Empty, ExportResultsDialogStrings.strReplacementTextHeaderText);
            arguments.AddParam("taggedLineHeaderText", string.Empty, ExportResultsDialogStrings.strTaggedLineHeaderText);
            arguments.AddParam("countMatchesHeaderText", string.Empty, ExportResultsDialogStrings.strCountMatchesHeaderText);
            arguments.AddParam("noResultsLabel", string.Empty, ExportResultsDialogStrings.strNoResultsLabel);
            #endregion

            XslCompiledTransform xslt = new XslCompiledTransform();
            // The stylesheet text is parsed from a string resource and compiled on each export.
            xslt.Load(new XPathDocument(new StringReader(SearchTextFilePro.Properties.Resources.XmlResultsToXhtmlReportXslt)));
            // Announces the XSLT phase with the given description or the default localized one.
            OnAsyncTaskProgressChanged(_xsltTransformingPhaseDescription ?? ExportResultsDialogStrings.strXsltTransformPhaseDescription, false);
            // GetXmlStream runs SaveAsXml into a StringBuilder as this line executes, after the
            // announcement above, reporting per-file progress. The transform then reads that XML
            // and writes the HTML straight to the export file.
            xslt.Transform(new XmlTextReader(GetXmlStream()), arguments, outputStream);
        }
        /// <summary>
        /// Rewrites one matched file as XML, one taggedLine per line read from disk. Lines with
        /// matches are split into chunks by WriteLineTags; the rest go out as a single Unmatched
        /// chunk.
        /// </summary>
        private void SaveAsMatchedFileXml(TextWriter outputStream)
        {
            InitMatchesExport();
            // Matches are copied into a new list and sorted there with ContentMatchInfo.Compare.
            // The walk below moves forward through them as line numbers rise.
            List<ContentMatchInfo> matches = new List<ContentMatchInfo>(_matches);
            matches.Sort(ContentMatchInfo.Compare);
            {
                XmlTextWriter writer = new XmlTextWriter(outputStream);
                writer.WriteStartDocument();
                writer.WriteStartElement(XmlMatchedFileRootElement);
                {
                    // Read and tag the file
                    string line;
                    // Line numbers count from 1 for the first line read; currentMatchIndex points
                    // at the next match not yet written.
                    int currentMatchedLineNumber = 0;
                    int currentMatchIndex = 0;
                    // The file is read in the encoding its search used, if known, and the true
                    // argument lets the reader detect the encoding from a byte order mark.
                    using (StreamReader sr = _matchedFileEncoding == null ? new StreamReader(_matchedFileName, true) : new StreamReader(_matchedFileName, _matchedFileEncoding, true))
                    {
                        // A cancel ends the read and leaves the remaining lines out, while the
                        // root element is still closed below.
                        while ((line = sr.ReadLine()) != null && !CancelPending)
                        {
                            currentMatchedLineNumber++;
                            // Taken only while matches remain and the next one belongs to this
                            // line or an earlier one. Once every match is written, each later line
                            // goes through the else branch.
                            if (currentMatchIndex < matches.Count &&
                                currentMatchedLineNumber >= matches[currentMatchIndex].LineNumber)
                            {
                                if (matches[currentMatchIndex].LineNumber == currentMatchedLineNumber)
                                {
                                    // Found a matched line
                                    int currentMatchSetIndex = currentMatchIndex + 1;
                                    for (; currentMatchSetIndex < matches.Count &&
                                        matches[currentMatchSetIndex].LineNumber == currentMatchedLineNumber;
                                        currentMatchSetIndex++) ;
                                    // The matched line is written from the matches' own
                                    // WholeLineText rather than from the line just read, and
                                    // without a WholeLine chunk.
                                    WriteLineTags(_showReplacementText, writer,
                                       matches.GetRange(currentMatchIndex, currentMatchSetIndex - currentMatchIndex), false);
                                    currentMatchIndex = currentMatchSetIndex;
                                    // Progress here counts matches written so far, so the
                                    // percentage treats ItemsToBeExported as a match count.
                                    ReportProgress(currentMatchIndex);
                                }
                            }
                            else
                            {
                                // Write the line out without any changes
                                WriteLineTagNoMatches(writer, currentMatchedLineNumber, line, false);
                            }
                        }
                        sr.Close();
                    }
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        /// <summary>
        /// Builds the matched file's HTML entirely in memory. GetMatchedFileXmlStream produces the
        /// tagged XML, the same resource stylesheet transforms it into a StringBuilder, and the
        /// result comes back as a reader.
        /// </summary>
        private TextReader GetMatchedFileHtmlStream()
        {
            // Load the style sheet.
            XsltArgumentList arguments = new XsltArgumentList();
            arguments.AddParam("lang", "", ExportResultsDialogStrings.Culture != null ? ExportResultsDialogStrings.Culture.TwoLetterISOLanguageName : string.Empty);

            #region Custom CSS and templates
            arguments.AddParam("cssStyle", string.Empty, SearchTextFilePro.Properties.Resources.XhtmlReportCss);
            arguments.AddParam("showReplacementText", string.Empty, _showReplacementText.ToString().ToLower());
            arguments.AddParam("replacementChunkType", string.Empty, XmlTextChunkTypeAttributeType.Replacement.ToString());
            #endregion

            #region Localized strings
            // The report title is the matched file's name; no search criteria or result labels are
            // passed on this path.
            arguments.AddParam("reportTitle", string.Empty, _matchedFileName);
            #endregion

            // Messages raised by the stylesheet feed the progress handler below while the
            // transform runs.
            arguments.XsltMessageEncountered += new XsltMessageEncounteredEventHandler(MatchedFileHtmlStreamXsltTransformMessageEncountered);

            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(new XPathDocument(new StringReader(SearchTextFilePro.Properties.Resources.XmlResultsToXhtmlReportXslt)));
            StringBuilder sb = new StringBuilder();
            xslt.Transform(new XmlTextReader(GetMatchedFileXmlStream()), arguments, new StringWriter(sb));

            // StringBuilder.Length is a character count, so OutputHtmlLength is not the byte size
            // of any encoded form.
            _outputHtmlLength = sb.Length;
            return new StringReader(sb.ToString());
        }
        /// <summary>
        /// Turns each stylesheet message of the form Progress(position/count) into a percentage;
        /// for example, Progress(3/12) reports 25, using the XSLT phase description.
        /// </summary>
        void MatchedFileHtmlStreamXsltTransformMessageEncountered(object sender, XsltMessageEncounteredEventArgs e)
        {
            
            Match m = Regex.Match(e.Message, @"Progress\((?<position>[0-9]+)\/(?<count>[0-9]+)\)");

            OnAsyncTaskProgressChanged((int)(100.0f * int.Parse(m.Groups["position"].Value) / int.Parse(m.Groups["count"].Value)),
                _xsltTransformingPhaseDescription ?? ExportResultsDialogStrings.strXsltTransformPhaseDescription, false);
        }
        /// <summary>
        /// Runs SaveAsXml into a StringBuilder and returns a reader over the finished text, so the
        /// whole document is held in memory.
        /// </summary>
        private TextReader GetXmlStream() { StringBuilder sb = new StringBuilder(); SaveAsXml(new StringWriter(sb)); return new StringReader(sb.ToString()); }
        /// <summary>
        /// Same as GetXmlStream but for the single matched file's tagged-line XML.
        /// </summary>
        private TextReader GetMatchedFileXmlStream() { StringBuilder sb = new StringBuilder(); SaveAsMatchedFileXml(new StringWriter(sb)); return new StringReader(sb.ToString()); }
        /// <summary>
        /// Replaces the list separator and each Environment.NewLine sequence with a space so a
        /// value cannot split a column or row. It then optionally doubles embedded quotes and wraps
        /// the value in quotes. With a semicolon separator, a;b "c" becomes a b ""c"" inside outer
        /// quotes.
        /// </summary>
        public static string CsvEscape(string s, bool encloseInQuotes)
        {
            s = s.Replace(CsvDelimiter, " ").Replace(Environment.NewLine, " ");
            if (encloseInQuotes) s = string.Format("{0}{1}{0}", CsvQuote, s.Replace(CsvQuote, CsvQuoteEscaped));
            return s;
        }
        /// <summary>
        /// Joins fields with the list separator; null entries, such as those left by Array.Clear in
        /// SaveAsCsv, come out as empty columns.
        /// </summary>
        private static void WriteCsvLine(string[] fields, TextWriter sw)
        {
            sw.WriteLine(string.Join(CsvDelimiter, fields));
        }
        /// <summary>
        /// Writes a line with no matches: a taggedLine carrying its number and length, an optional
        /// WholeLine chunk, then one Unmatched chunk holding the whole line from position 0. An
        /// empty line gives a chunk with empty text.
        /// </summary>
        private static void WriteLineTagNoMatches(XmlTextWriter xmlWriter, int currentLineNumber,
            string line, bool showWholeLineTextChunk)
        {
            xmlWriter.WriteStartElement(XmlTaggedLineElementName);
            xmlWriter.WriteAttributeString(XmlLineNumberAttributeName, currentLineNumber.ToString());
            xmlWriter.WriteAttributeString(XmlTaggedLineTextLengthAttributeName, line.Length.ToString());
            if (showWholeLineTextChunk)
                WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.WholeLine, line, currentLineNumber, 0);
            WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.Unmatched, line, currentLineNumber, 0);

            xmlWriter.WriteEndElement();
        }
        /// <summary>
        /// Turns a list of matches into taggedLine elements, using currentLineNumber 0 to mean no
        /// line is open. Each match closes the previous line and opens a new one when its line
        /// number rises, then writes its own chunks. For line xxxxabxxxxcdyy with matches ab at 4
        /// and cd at 10, the output is Unmatched xxxx at 0, Matched ab at 4, Unmatched xxxx at 6,
        /// Matched cd at 10, then Unmatched yy at 12.
        /// </summary>
        private void WriteLineTags(bool showReplacementText, XmlTextWriter xmlWriter, List<ContentMatchInfo> matches, bool showWholeLineTextChunk)
        {
            int currentLineNumber = 0, currentPosition = 0;
            string currentLine = null;

            int matchCount = matches.Count;
            for (int i = 0; i < matchCount && !CancelPending; i++)
            {
                ContentMatchInfo mi = matches[i];

                if (mi.LineNumber > currentLineNumber)
                {
                    // Does nothing for the first match because currentLineNumber is still 0.
                    WriteEndLineTag(xmlWriter, currentLineNumber, currentPosition, currentLine);
                    
                    WriteStartLineTag(xmlWriter, ref currentLineNumber, ref currentPosition, ref currentLine, mi, showWholeLineTextChunk);
                }

                WriteMatchInfoLineTag(showReplacementText, xmlWriter, ref currentPosition, currentLine, mi);
            }
            // Closes the last open line; with an empty list, or a cancel before the first match,
            // no line is open and nothing is written.
            WriteEndLineTag(xmlWriter, currentLineNumber, currentPosition, currentLine);
        }

        /// <summary>
        /// Resets the shared ref state to the match's line at position 0 and opens its taggedLine.
        /// textLength and the optional WholeLine chunk come from the match's WholeLineText.
        /// </summary>
        private static void WriteStartLineTag(XmlTextWriter xmlWriter, ref int currentLineNumber,
            ref int currentPosition, ref string currentLine, ContentMatchInfo mi, bool showWholeLineTextChunk)
        {
            currentLineNumber = mi.LineNumber;
            currentPosition = 0;
            currentLine = mi.WholeLineText;

            xmlWriter.WriteStartElement(XmlTaggedLineElementName);
            xmlWriter.WriteAttributeString(XmlLineNumberAttributeName, currentLineNumber.ToString());
            xmlWriter.WriteAttributeString(XmlTaggedLineTextLengthAttributeName, mi.WholeLineText.Length.ToString());
            if (showWholeLineTextChunk)
                WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.WholeLine, mi.WholeLineText, currentLineNumber, 0);
        }

        /// <summary>
        /// Writes the gap since the last written position as an Unmatched chunk, then the Matched
        /// chunk, then optionally the Replacement chunk, and moves the position past the matched
        /// text.
        /// </summary>
        private static void WriteMatchInfoLineTag(bool showReplacementText, XmlTextWriter xmlWriter, ref int currentPosition,
            string currentLine, ContentMatchInfo mi)
        {
            // No gap chunk is written when the match starts exactly at currentPosition, as with
            // adjacent matches.
            if (currentPosition < mi.StartPosition) WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.Unmatched,
                currentLine.Substring(currentPosition, mi.StartPosition - currentPosition), mi.LineNumber, currentPosition);
            WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.Matched, mi.MatchedText,
                mi.LineNumber, mi.StartPosition);

            // The replacement chunk shares the matched text's start position because it stands in
            // for that span. A match found without a replacement expression has none.
            if (showReplacementText && mi.ReplacementText != null)
                WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.Replacement, mi.ReplacementText,
                    mi.LineNumber, mi.StartPosition);

            // Advances by the matched length rather than the replacement length, because positions
            // index the original line.
            currentPosition = mi.StartPosition + mi.MatchedText.Length;
        }

        /// <summary>
        /// Writes one textChunk holding its type name, the DecodeEnum text for that type, start
        /// position and text length. It also adds extendedInfos, the localized string formatted
        /// from line number, start position and length, with the chunk text as element content.
        /// </summary>
        private static void WriteChunkText(XmlWriter xmlWriter, XmlTextChunkTypeAttributeType chunkType, string text, int lineNumber, int startPosition)
        {
            xmlWriter.WriteStartElement(XmlTextChunkElementName);
            xmlWriter.WriteAttributeString(XmlTextChunkTypeAttributeName, chunkType.ToString());
            xmlWriter.WriteAttributeString(XmlTextChunkTypeDescriptionAttributeName, UIHelpers.DecodeEnum(chunkType));
            xmlWriter.WriteAttributeString(XmlStartPositionAttributeName, startPosition.ToString());
            xmlWriter.WriteAttributeString(XmlTaggedLineTextLengthAttributeName, text.Length.ToString());
            xmlWriter.WriteAttributeString(XmlTextChunkExtendedInfosAttributeName, string.Format(ExportResultsDialogStrings.strTextChunkExtendedInfos,
                lineNumber, startPosition, text.Length));
            xmlWriter.WriteString(text);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the rest of the line from currentPosition as a final Unmatched chunk, then closes
        /// the taggedLine. No tail chunk is written when the last match reaches the line's end, and
        /// the method returns at once when currentLineNumber is 0.
        /// </summary>
        private static void WriteEndLineTag(XmlTextWriter xmlWriter, int currentLineNumber,
               int currentPosition, string currentLine)
        {
            if (currentLineNumber == 0) return;

            if (currentPosition < currentLine.Length) WriteChunkText(xmlWriter, XmlTextChunkTypeAttributeType.Unmatched,
                currentLine.Substring(currentPosition), currentLineNumber, currentPosition);
            xmlWriter.WriteEndElement();
        }
    }
}
