using System;
using System.Collections.Generic;
using System.Xml;

namespace SearchTextFilePro
{
    /// <summary>
    /// Provides criteria for the content search operations
    /// </summary>
    [Serializable]
    public partial class ContentSearchCriteria : IComparable<ContentSearchCriteria>
    {
        #region Public constants

            /// <summary>
            /// Xml root serialization element name
            /// </summary>
            public const string XmlElementName = "content_search_criteria";

            /// <summary>
            /// Each of the alternative content patterns is serialized inside in a separate XML element with this name
            /// </summary>
            public const string XmlPatternListElementName = "patterns";

        #endregion

        #region Constants

            /// <summary>
            /// These element names are the saved settings format. Renaming any of them stops files
            /// written earlier from loading.
            /// </summary>
            private const string XmlCaseSensitiveElementName = "content_case_sensitive";
            private const string XmlEntireWordsOnlyElementName = "entire_words_only";
            private const string XmlMatchMultiLineElementName = "match_multi_line";
            private const string XmlUseGrepInputRegexElementName = "use_grep_input_regex";

        #endregion

        #region Constructor

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            /// <param name="patterns">A generic list of content patterns, of which at least one must match for the search to be successful</param>
            /// <param name="caseSensitive">Searches will be case-sensitive</param>
            /// <param name="entireWordsOnly">Operations will match entire words only</param>
            /// <param name="matchMultiLine">Operations will match through multiple lines</param>
            public ContentSearchCriteria(List<Pattern> patterns, bool caseSensitive, bool entireWordsOnly, bool matchMultiLine)
            {
                _patterns = patterns;
                _caseSensitive = caseSensitive;
                _entireWordsOnly = entireWordsOnly;
                _matchMultiLine = matchMultiLine;
            }

            /// <summary>
            /// Intializes a new instance of the class from specified <see cref="XmlNode"/>
            /// </summary>
            /// <param name="xmlNode">XmlNode from which to initialize object</param>
            public ContentSearchCriteria(XmlNode xmlNode)
                : this(new List<Pattern>(),
                       ReadCaseSensitiveFromXml(xmlNode),
                       ReadEntireWordsOnlyFromXml(xmlNode),
                       ReadMatchMultiLineFromXml(xmlNode))
            {
                // The patterns element is required. If it is missing, SelectSingleNode returns
                // null and the next line throws NullReferenceException.
                XmlNode patternListNode = xmlNode.SelectSingleNode(XmlPatternListElementName);
                foreach (XmlNode patternNode in patternListNode.SelectNodes(Pattern.XmlElementName))
                {
                    // Patterns are read without validation; see the Pattern(XmlNode) constructor.
                    _patterns.Add(new Pattern(patternNode));
                }
            }

        #endregion

        #region Public properties

            /// <summary>
            /// Gets the patterns to search. Each pattern is alternative.
            /// </summary>
            public List<Pattern> Patterns
            {
                get { return _patterns; }
            }

            /// <summary>
            /// Gets whether the search should be case-sensitive
            /// </summary>
            public bool CaseSensitive
            {
                get { return _caseSensitive; }
            }

            /// <summary>
            /// Gets whether to search for entire words (not partial)
            /// </summary>
            public bool EntireWordsOnly
            {
                get { return _entireWordsOnly; }
            }

            /// <summary>
            /// Gets whether to match through multiple lines
            /// </summary>
            public bool MatchMultiLine
            {
                get { return _matchMultiLine; }
            }

        #endregion

        #region Public methods

            /// <summary>
            /// Serializes this instance to xml and writes to specified <see cref="XmlWriter"/>
            /// </summary>
            /// <param name="xmlWriter"><see cref="XmlWriter"/> to receive the serialized xml</param>
            public void WriteXml(XmlWriter xmlWriter)
            {
                xmlWriter.WriteStartElement(XmlElementName);
                // bool.ToString writes "True" or "False".
                xmlWriter.WriteElementString(XmlCaseSensitiveElementName, _caseSensitive.ToString());
                xmlWriter.WriteElementString(XmlEntireWordsOnlyElementName, _entireWordsOnly.ToString());
                xmlWriter.WriteElementString(XmlMatchMultiLineElementName, _matchMultiLine.ToString());
                // All patterns are wrapped in a single patterns element, which is the layout the
                // XmlNode constructor reads back.
                xmlWriter.WriteStartElement(XmlPatternListElementName);
                foreach (Pattern contentPattern in _patterns)
                {
                    contentPattern.WriteXml(xmlWriter);
                }
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }

            /// <summary>
            /// Makes a deep copy of a ContentSearchCriteria object
            /// </summary>
            /// <param name="criteria">ContentSearchCriteria object to copy</param>
            /// <returns>Deep copy of the original object</returns>
            public static ContentSearchCriteria DeepCopy(ContentSearchCriteria criteria)
            {
                if (null == criteria)
                    return null;
                // Each pattern is copied, so editing the copy's patterns never changes the
                // original's.
                List<Pattern> pCopy = new List<Pattern>();
                foreach (Pattern p in criteria._patterns)
                {
                    pCopy.Add(Pattern.DeepCopy(p));
                }
                return new ContentSearchCriteria(
                    pCopy,
                    criteria._caseSensitive,
                    criteria._entireWordsOnly, criteria._matchMultiLine);
            }

        #endregion
        #region Overrides

            /// <summary>
            /// Does a per-value comparison with another object of the same type
            /// </summary>
            /// <param name="obj">Object to compare to</param>
            /// <returns>True if all values are equal, false otherwise</returns>
            public override bool Equals(object obj)
            {
                ContentSearchCriteria that = obj as ContentSearchCriteria;
                if (null == that)
                    return false;
                // The flags are compared first, then the counts, and only then the pattern lists.
                if (
                    _caseSensitive != that._caseSensitive ||
                    _entireWordsOnly != that._entireWordsOnly ||
                    _matchMultiLine != that._matchMultiLine)
                    return false;
                if (that._patterns.Count != _patterns.Count)
                    return false;
                // Both lists are sorted in place so that pattern order does not affect equality.
                // This reorders the Patterns list of both objects as a side effect.
                _patterns.Sort();
                that._patterns.Sort();
                for (int i = 0; i < _patterns.Count; i++)
                {
                    if (false == _patterns[i].Equals(that._patterns[i]))
                        return false;
                }
                return true; ;
            }

            /// <summary>
            /// Generates a hash code including the hash code from all the patterns
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // A plain sum is order-independent, which agrees with the sorted comparison in
                // Equals. The flags are left out, so criteria that differ only in flags share a
                // hash. The sum wraps silently on overflow (unchecked by default).
                int sum = 0;
                foreach (Pattern pattern in this._patterns)
                {
                    sum += pattern.GetHashCode();
                }
                return sum.GetHashCode();
            }

        #endregion

        #region IComparable<ContentSearchCriteria> Members

            /// <summary>
            /// Returns 0 if all values are identical, nonzero otherwise
            /// </summary>
            /// <param name="other">Other object to compare</param>
            /// <returns>Value indicating equality/inequality</returns>
            public int CompareTo(ContentSearchCriteria other)
            {
                if (null == other)
                    return 1;
                // For each flag, false sorts before true. The flags are compared in a fixed order:
                // case, entire words, multi-line.
                if (_caseSensitive != other._caseSensitive)
                {
                    if (_caseSensitive)
                        return 1;
                    return -1;
                }
                if (_entireWordsOnly != other._entireWordsOnly)
                {
                    if (_entireWordsOnly)
                        return 1;
                    return -1;
                }
                if (_matchMultiLine != other._matchMultiLine)
                {
                    if (_matchMultiLine)
                        return 1;
                    return -1;
                }
                // A criteria with fewer patterns sorts first. The patterns themselves are compared
                // only when the counts are equal.
                if (_patterns.Count != other._patterns.Count)
                    return _patterns.Count > other._patterns.Count ? 1 : -1;
                // As in Equals, both lists are sorted in place before the element-by-element
                // comparison.
                _patterns.Sort();
                other._patterns.Sort();
                for(int i=0;i<_patterns.Count;i++)
                {
                    int r = _patterns[i].CompareTo(other._patterns[i]);
                    if (0 != r)
                        return r;
                }
                return 0;
            }

        #endregion

        #region Tools

            /// <summary>
            /// Useful for use within a <see cref="LogicalView"/> class 
            /// </summary>
            /// <returns>Any <see cref="ContentSearchCriteria"/> found within the class. Null if not found.</returns>
            public static ContentSearchCriteria FindFromLogicalView(object obj)
            {
                // Recurses through nested LogicalView wrappers until it reaches a non-view object,
                // then returns it if it is a ContentSearchCriteria.
                LogicalView view = obj as LogicalView;
                if (null != view)
                {
                    return FindFromLogicalView(view.View);
                }
                return obj as ContentSearchCriteria;
            }

        #endregion
    }
}
