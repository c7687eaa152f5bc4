using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;

namespace SearchTextFilePro
{
    /// <summary>
    /// Serializable pattern for searching strings
    /// </summary>
    [Serializable]
    public class Pattern : IComparable<Pattern>
    {
        #region Constants

            /// <summary>
            /// XML name for serialization
            /// </summary>
            public const string XmlElementName = "pattern";

            /// <summary>
            /// <see cref="PatternType"/> xml element name
            /// </summary>
            private const string XmlTypeElementName = "patternType";

            /// <summary>
            /// Pattern xml element name
            /// </summary>
            private const string XmlExpressionElementName = "patternExpression";

        #endregion

        #region Constructors

            /// <summary>
            /// Empty constructor - to be used for deserializaton. Properties are populated after object has been constructed
            /// </summary>
            public Pattern()
            {

            }

            /// <summary>
            /// Constructor - for immediate use
            /// </summary>
            /// <param name="type">Pattern type</param>
            /// <param name="expression">Pattern expression</param>
            public Pattern(PatternType type, string expression)
            {
                // Not validated; use TryCreate to reject bad regular expressions.
                _type = type;
                _expression = expression;
            }

            /// <summary>
            /// Creates a new instance from <see cref="XmlNode"/>
            /// CAUTION: this constructor doesn't gurantee that object is valid. Use <see cref="TryCreate"/> to check for errors
            /// </summary>
            /// <param name="xmlNode">XmlNode from which we deserialize the object</param>
            public Pattern(XmlNode xmlNode)
                : this(
                (PatternType)Enum.Parse(typeof(PatternType), xmlNode.SelectSingleNode(XmlTypeElementName).InnerText),
                xmlNode.SelectSingleNode(XmlExpressionElementName).InnerText)
            {

            }


            /// <summary>
            /// Tries to create a new instance of the class, with error checking
            /// </summary>
            /// <param name="type">Pattern type</param>
            /// <param name="expression">Pattern expression</param>
            /// <param name="pattern">If method returns false, this will not contain an object instance</param>
            /// <param name="validationError">If method returns false, contains an appropriate error description</param>
            /// <returns>True if constructed OK, false if error occurred</returns>
            public static bool TryCreate(PatternType type, string expression, out Pattern pattern, out string validationError)
            {
                pattern = null;
                validationError = null;
                switch (type)
                {
                    case PatternType.RegularExpression:
                        try
                        {
                            // The Regex is built only to test that the expression parses and is
                            // then discarded. A null expression also lands in the catch, through
                            // ArgumentNullException.
                            new Regex(expression);
                        }
                        catch (Exception ex)
                        {
                            validationError = ex.Message;
                            return false;
                        }
                        break;
                    case PatternType.FileSystemNamePattern:
                    case PatternType.ExactMatch:
                    // Exact and wildcard expressions are accepted as they are; any string is valid
                    // for them.
                    default: // default as is, or non-validated one
                        break;
                }
                pattern = new Pattern();
                pattern._type = type;
                pattern._expression = expression;
                return true;
            }

        #endregion

        #region Properties

            /// <summary>
            /// Gets/sets pattern type
            /// </summary>
            public PatternType Type
            {
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// Gets/sets expression
            /// </summary>
            public string Expression
            {
                get { return _expression; }
                set { _expression = value; }
            }

        #endregion

        #region Methods

            /// <summary>
            /// Builds the regex text for this pattern. Exact text is escaped and, for entire words,
            /// wrapped in word boundaries. Wildcards and raw regular expressions ignore
            /// entireWordsOnly. An unknown type gives null, which makes AsRegex throw.
            /// </summary>
            public string AsRegexPattern(bool entireWordsOnly)
            {
                string result;
                switch (_type)
                {
                    case PatternType.ExactMatch:
                        result = Regex.Escape(_expression);
                        if (entireWordsOnly)
                            result = string.Format("\\b({0})\\b", result);
                        break;
                    case PatternType.FileSystemNamePattern:
                        result = FSWildCardToRegExPattern(_expression);
                        break;
                    case PatternType.RegularExpression:
                        result = _expression;
                        break;
                    default:
                        return null;
                }
                return result;
            }

            /// <summary>
            /// Gets the pattern as a regular expression
            /// </summary>
            /// <param name="caseSensitive">Case sensitive search mode</param>
            /// <param name="entireWordsOnly">Entire words only</param>
            /// <returns>Regular expresion</returns>
            public Regex AsRegex(bool caseSensitive, bool entireWordsOnly)
            {
                // A new Regex is built on every call; see CommonRegexOptions for the compile cost.
                return new Regex(AsRegexPattern(entireWordsOnly), GetRegexOptions(caseSensitive));
            }

            /// <summary>
            /// Serializes this instance to xml and writes to specified <see cref="XmlWriter"/>
            /// </summary>
            /// <param name="xmlWriter"><see cref="XmlWriter"/> where we want to write the serialized xml</param>
            public void WriteXml(XmlWriter xmlWriter)
            {
                xmlWriter.WriteStartElement(XmlElementName);
                xmlWriter.WriteElementString(XmlTypeElementName, _type.ToString());
                xmlWriter.WriteElementString(XmlExpressionElementName, _expression);
                xmlWriter.WriteEndElement();
            }

            /// <summary>
            /// The logical bit-or of RegexOptions which we use when working with RegEx objects
            /// </summary>
            public static RegexOptions CommonRegexOptions = RegexOptions.Compiled;

            /// <summary>
            /// Gets <see cref="RegexOptions"/> based on how we're searching
            /// </summary>
            /// <param name="caseSensitive">Case sensitive search</param>
            /// <returns><see cref="RegexOptions"/> containing the proper options for the Regex object</returns>
            public static RegexOptions GetRegexOptions(bool caseSensitive)
            {
                return
                    CommonRegexOptions |
                        (caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            /// <summary>
            /// Converts a generic list of <see cref="Pattern"/> objects to a single <see cref="Regex"/>
            /// </summary>
            /// <param name="patterns">Generic list of objects from which to extract the content patterns</param>
            /// <param name="caseSensitive">Case-sensitive search</param>
            /// <param name="entireWordsOnly">Entire words only</param>
            /// <returns>Regex, which represents the list of search patterns, or null if the list is empty</returns>
            public static Regex ConvertToRegex(List<Pattern> patterns, bool caseSensitive, bool entireWordsOnly)
            {
                // An empty list gives null rather than a Regex, so callers must test for it.
                if (patterns.Count == 0)
                    return null;
                string allPatterns = string.Empty;
                string alternation = string.Empty;
                foreach (Pattern contentPattern in patterns)
                {
                    // Each pattern gets its own group so that an alternation inside one pattern
                    // cannot bind to its neighbours. For example, "ab" and "c|d" give (ab)|(c|d).
                    allPatterns += alternation + "(" + contentPattern.AsRegexPattern(entireWordsOnly) + ")";
                    alternation = "|";
                }
                return new Regex(allPatterns, GetRegexOptions(caseSensitive));
            }

            /// <summary>
            /// Replaces wildcards with regex patterns
            /// </summary>
            /// <param name="wildCardstring">Wildcard string in FS Wildcard pattern</param>
            /// <returns>Regular expression pattern</returns>
            private static string FSWildCardToRegExPattern(string wildCardstring)
            {
                // "*.*" is special-cased to match every name, including names with no dot. The
                // general rule would give ^.*\..*$, which requires a dot.
                if (wildCardstring == "*.*")
                    return "^.*$";
                // The order matters: the whole text is escaped before '*' becomes ".*", otherwise
                // the inserted dots would be escaped too. For example, "*.txt" becomes ^.*\.txt$ and
                // "a?c" becomes ^a.c$.
                return
                    "^" +
                    Regex.Escape(wildCardstring).
                        Replace("\\*", ".*").
                        Replace("\\?", ".")
                    + "$";
            }

            /// <summary>
            /// Makes a deep copy of a Pattern object
            /// </summary>
            /// <param name="pattern">Pattern object to copy</param>
            /// <returns>Deep copy of the original object</returns>
            public static Pattern DeepCopy(Pattern pattern)
            {
                if (pattern == null)
                    return null;
                // The type is copied by value and the expression through Helpers.Copy, so the copy
                // shares no Pattern object with the original.
                return new Pattern(pattern._type, Helpers.Copy(pattern._expression));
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
                Pattern that = obj as Pattern;
                if (that == null)
                    return false;
                return this._type == that._type && this._expression == that._expression;
            }

            /// <summary>
            /// Gets the hash code for this instance
            /// </summary>
            /// <returns>Deterministic hash code</returns>
            public override int GetHashCode()
            {
                return string.Format("{0}{1}", _type, _expression).GetHashCode();
            }

        #endregion

        #region IComparable<Pattern> Members

            /// <summary>
            /// Returns 0 if all values are identical, nonzero otherwise
            /// </summary>
            /// <param name="other">Other object to compare</param>
            /// <returns>Value indicating equality/inequality</returns>
            public int CompareTo(Pattern other)
            {
                if (other == null)
                    return 1;
                if (_type == other._type)
                {
                    // Same type: expressions are compared ordinally, so the order is
                    // case-sensitive and independent of culture.
                    return string.Compare(_expression, other._expression, StringComparison.Ordinal);
                }
                else
                {
                    // Different types: ordered by the numeric enum value, before the expression is
                    // ever considered.
                    return (int) _type - (int) other._type;
                }
            }

        #endregion

        #region Fields

            /// <summary>
            /// Pattern type
            /// </summary>
            private PatternType _type;

            /// <summary>
            /// Pattern expression
            /// </summary>
            private string _expression;

        #endregion
    }
}
