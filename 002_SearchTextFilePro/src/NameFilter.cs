using System;
using System.Xml;

namespace SearchTextFilePro
{
    /// <summary>
    /// File name filter with pattern
    /// </summary>
    [Serializable]
    public class NameFilter : IComparable<NameFilter>
    {
        /// <summary>
        /// XML element name for serialization
        /// </summary>
        public const string XmlElementName = "nameFilter";

        /// <summary>
        /// XML element name for NameFilterBehaviour value
        /// </summary>
        private const string XmlBehaviourElementName = "nameFilterBehaviour";

        /// <summary>
        /// The pattern
        /// </summary>
        private Pattern _pattern;

        /// <summary>
        /// Behaviour for filter
        /// </summary>
        private NameFilterBehaviour _behaviour;

        /// <summary>
        /// Gets or sets the name pattern
        /// </summary>
        public Pattern Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }

        /// <summary>
        /// Gets or sets the behaviour for this filter
        /// </summary>
        public NameFilterBehaviour Behaviour
        {
            get { return _behaviour; }
            set { _behaviour = value; }
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="pattern">A <see cref="Pattern"/> with which to create the object</param>
        /// <param name="behaviour">Enum indicating whether names passing this filter should be included or excluded</param>
        public NameFilter(Pattern pattern, NameFilterBehaviour behaviour)
        {
            _pattern = pattern;
            _behaviour = behaviour;
        }

        /// <summary>
        /// Intializes a new instance of the class from specified <see cref="XmlNode"/>
        /// </summary>
        /// <param name="xmlNode">XmlNode from which to initialize object</param>
        public NameFilter(XmlNode xmlNode)
            : this(new Pattern(xmlNode.SelectSingleNode(Pattern.XmlElementName)),
                   (NameFilterBehaviour)Enum.Parse(typeof(NameFilterBehaviour), xmlNode.SelectSingleNode(XmlBehaviourElementName).InnerText))
        {
        }

        /// <summary>
        /// Tries to create a new instance of the class, returning an instance and any validation errors
        /// </summary>
        /// <param name="patternType">Desired <see cref="PatternType"/>, defining the pattern</param>
        /// <param name="patternExpression">Pattern expression</param>
        /// <param name="behaviour">Behaviour</param>
        /// <param name="filter">Receives an instance of NameFilter</param>
        /// <param name="validationError">Receives validation error(s), if any</param>
        /// <returns>True if validation succeeds, false otherwise</returns>
        public static bool TryCreate(PatternType patternType, string patternExpression, NameFilterBehaviour behaviour, out NameFilter filter, out string validationError)
        {
            filter = null;
            Pattern pattern;
            // Only regular-expression patterns are actually validated. On failure, filter stays
            // null and validationError holds the Regex message.
            if(false == Pattern.TryCreate(patternType, patternExpression, out pattern, out validationError))
            {
                return false;
            }
            filter = new NameFilter(pattern, behaviour);
            return true;
        }

        /// <summary>
        /// Serializes this instance to xml and writes to specified <see cref="XmlWriter"/>
        /// </summary>
        /// <param name="xmlWriter"><see cref="XmlWriter"/> where we want to write the serialized xml</param>
        public void WriteXml(XmlWriter xmlWriter)
        {
            xmlWriter.WriteStartElement(XmlElementName);
            // The behaviour is written by name, which is the form Enum.Parse reads back in the
            // XmlNode constructor.
            xmlWriter.WriteElementString(XmlBehaviourElementName, _behaviour.ToString());
            _pattern.WriteXml(xmlWriter);
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Makes a deep copy of the specified filter
        /// </summary>
        /// <param name="filter">NameFilter object to copy</param>
        /// <returns>Deep copy of the original object</returns>
        public static NameFilter DeepCopy(NameFilter filter)
        {
            if(filter == null)
                return null;
            return new NameFilter(Pattern.DeepCopy(filter._pattern),filter._behaviour);
        }

        /// <summary>
        /// Does a per-value comparison with another object of the same type
        /// </summary>
        /// <param name="obj">Object to compare to</param>
        /// <returns>True if all values are equal, false otherwise</returns>
        public override bool Equals(object obj)
        {
            NameFilter that = obj as NameFilter;
            if (that == null)
                return false;
            // Equality requires the same pattern (type and expression) and the same behaviour. A
            // null _pattern would throw here.
            return _pattern.Equals(that._pattern) && _behaviour == that._behaviour;
        }

        /// <summary>
        /// Gets the hash code for this instance
        /// </summary>
        /// <returns>Hash code as integer</returns>
        public override int GetHashCode()
        {
            // Hash of the text of the pattern hash followed by the behaviour name; for example, a
            // pattern hash 123 with Include hashes "123Include".
            return string.Format("{0}{1}", _pattern.GetHashCode().ToString(), _behaviour).GetHashCode();
        }

        #region IComparable<NameFilter> Members

        /// <summary>
        /// Returns 0 if all values are identical, nonzero otherwise
        /// </summary>
        /// <param name="other">Other object to compare</param>
        /// <returns>Value indicating equality/inequality</returns>
        public int CompareTo(NameFilter other)
        {
            if (other == null)
                return 1;
            if (_behaviour == other._behaviour)
            {
                return _pattern.CompareTo(other._pattern);
            }
            // Filters are ordered by the numeric behaviour value first, and by pattern only when
            // the behaviours are equal.
            return (int)_behaviour - (int)other._behaviour;
        }

        #endregion
    }
}
