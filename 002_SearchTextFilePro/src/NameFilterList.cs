using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace SearchTextFilePro
{
    /// <summary>
    /// List of <see cref="NameFilter"/> entries
    /// </summary>
    [Serializable]
    public class NameFilterList : IComparable<NameFilterList>, ICollection<NameFilter>
    {
        #region Public constants

            /// <summary>
            /// Xml root element name
            /// </summary>
            public const string XmlElementName = "filter_list";

        #endregion
        #region Constructor

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            public NameFilterList()
            {
                _filters = new List<NameFilter>();
            }

            /// <summary>
            /// Initializes a new instance of the class from specified <see cref="XmlNode"/>
            /// </summary>
            /// <param name="xmlNode">XmlNode from which to initialize object</param>
            public NameFilterList(XmlNode xmlNode)
            {
                _filters = new List<NameFilter>();
                foreach (XmlNode nameFilterNode in xmlNode.SelectNodes(NameFilter.XmlElementName))
                {
                    _filters.Add(new NameFilter(nameFilterNode));
                }
            }

        #endregion

        #region Methods

            /// <summary>
            /// Returns true if a name passes filter and should be included in search results
            /// </summary>
            /// <param name="fileSystemName">File system name to test</param>
            /// <returns>True if name should be included in search results, false otherwise</returns>
            public bool Accept(string fileSystemName)
            {
                // Every filter must be satisfied. An Include filter rejects names it does not
                // match, and an Exclude filter rejects names it does match, so several Include
                // filters combine as AND. An empty list accepts every name. For example, with
                // Include "*.txt" and Exclude "a*", "b.txt" passes and "a.txt" is rejected.
                foreach (NameFilter filter in _filters)
                {
                    bool validForFilter;
                    switch (filter.Pattern.Type)
                    {
                        case PatternType.FileSystemNamePattern:
                            validForFilter = Helpers.FSFWildEquals(filter.Pattern.Expression, fileSystemName);
                            break;
                        case PatternType.ExactMatch:
                            validForFilter = Helpers.StrCmp(fileSystemName, filter.Pattern.Expression);
                            break;
                        case PatternType.RegularExpression:
                            validForFilter = Helpers.RegExIsMatch(fileSystemName, filter.Pattern.Expression);
                            break;
                        // An unknown pattern type counts as "no match": an Include filter rejects
                        // the name, and an Exclude filter lets it through.
                        default:
                            validForFilter = false;
                            break;
                    }
                    if (false == validForFilter)
                    {
                        if (NameFilterBehaviour.Search == filter.Behaviour)
                            return false;
                    }
                    else
                    {
                        if (NameFilterBehaviour.Skip == filter.Behaviour)
                            return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Adds a new name filter from explicit parameterization
            /// </summary>
            /// <param name="patternType">Pattern type</param>
            /// <param name="patternExpression">Pattern expression</param>
            /// <param name="behaviour">Filter behaviour for this item</param>
            /// <param name="validationError">If method fails, this receives the validation error</param>
            /// <returns>True if succeeds, false otherwise</returns>
            public bool Add(PatternType patternType, string patternExpression, NameFilterBehaviour behaviour, out string validationError)
            {
                NameFilter filter;
                // Nothing is added when validation fails, and validationError then explains why.
                if (!NameFilter.TryCreate(patternType, patternExpression, behaviour, out filter, out validationError))
                    return false;
                _filters.Add(filter);
                return true;
            }

            /// <summary>
            /// Serializes this instance to xml and writes to specified <see cref="XmlWriter"/>
            /// </summary>
            /// <param name="xmlWriter"><see cref="XmlWriter"/> where we want to write the serialized xml</param>
            public void WriteXml(XmlWriter xmlWriter)
            {
                xmlWriter.WriteStartElement(XmlElementName);
                foreach (NameFilter filter in _filters)
                {
                    filter.WriteXml(xmlWriter);
                }
                xmlWriter.WriteEndElement();
            }

            /// <summary>
            /// Makes a deep copy of the specified filter
            /// </summary>
            /// <param name="filterList">NameFilterList object to copy</param>
            /// <returns>Deep copy of the original object</returns>
            public static NameFilterList DeepCopy(NameFilterList filterList)
            {
                NameFilterList newFilterList = new NameFilterList();
                // The filters are copied one by one, so the new list shares no NameFilter or
                // Pattern objects with the original.
                foreach (NameFilter filter in filterList._filters)
                {
                    newFilterList._filters.Add(NameFilter.DeepCopy(filter));
                }
                return newFilterList;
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
                NameFilterList that = obj as NameFilterList;
                if (that == null)
                    return false;
                if (that._filters.Count != _filters.Count)
                    return false;
                // Unlike CompareTo, this comparison depends on order, so the same filters in a
                // different order are not equal.
                if (_filters.Count != 0)
                {
                    // Note:
                    // at the moment we won't try to compare filters after sorting, because it impacts some logical operations.
                    // this comparison is suitable for determining if all the entries are 100% identical, not so much for determining identity after sorting, so let's leave it this way
                    for (int i = 0; i < _filters.Count; i++)
                    {
                        if (false == _filters[i].Equals(that._filters[i]))
                            return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Gets the hash code for this instance
            /// </summary>
            /// <returns>Hash code as integer</returns>
            public override int GetHashCode()
            {
                int hc = 0;
                foreach (NameFilter filter in _filters)
                {
                    // The sum is order-independent, so lists that are equal under the
                    // order-sensitive Equals always share a hash. The sum wraps on overflow.
                    hc += filter.GetHashCode();
                }
                return hc.GetHashCode();
            }

        #endregion

        #region IComparable<NameFilterList> Members

            /// <summary>
            /// Returns 0 if all values are identical, nonzero otherwise
            /// </summary>
            /// <param name="other">Other object to compare</param>
            /// <returns>Value indicating equality/inequality</returns>
            public int CompareTo(NameFilterList other)
            {
                if (other == null)
                    return 1;
                if (_filters.Count == other._filters.Count)
                {
                    // Both lists are sorted in place, which also changes the order in which Accept
                    // visits them. Accept's result does not depend on that order.
                    _filters.Sort();
                    other._filters.Sort();
                    for (int i = 0; i < _filters.Count; i++)
                    {
                        int r = _filters[i].CompareTo(other._filters[i]);
                        if (0 != r)
                            return r;
                    }
                    return 0;
                }
                // When the counts differ, the shorter list sorts first regardless of its contents.
                return _filters.Count > other._filters.Count ? 1 : -1;
            }
        #endregion

        #region ICollection<NameFilter> Members

            void ICollection<NameFilter>.Add(NameFilter item)
            {
                _filters.Add(item);
            }

            void ICollection<NameFilter>.Clear()
            {
                _filters.Clear();
            }

            bool ICollection<NameFilter>.Contains(NameFilter item)
            {
                return _filters.Contains(item);
            }

            void ICollection<NameFilter>.CopyTo(NameFilter[] array, int arrayIndex)
            {
                _filters.CopyTo(array, arrayIndex);
            }

            int ICollection<NameFilter>.Count
            {
                get { return _filters.Count; }
            }

            bool ICollection<NameFilter>.IsReadOnly
            {
                // Reports the read-only flag of the underlying List, so Add and Remove through the
                // interface behave like the list's own.
                get { return ((ICollection<NameFilter>)_filters).IsReadOnly; }
            }

            bool ICollection<NameFilter>.Remove(NameFilter item)
            {
                return _filters.Remove(item);
            }

        #endregion

        #region IEnumerable<NameFilter> Members

            /// <summary>
            /// Returns an enumerator that iterates through the collection
            /// </summary>
            /// <returns></returns>
            IEnumerator<NameFilter> IEnumerable<NameFilter>.GetEnumerator()
            {
                // The generic enumerator walks a shallow copy, so the list can be changed while it
                // is being enumerated. The non-generic one below walks the live list.
                return _filters.ConvertAll(delegate(NameFilter item) { return item; }).GetEnumerator();
                // this supports enumerating the copied list without affecting the original one
            }

        #endregion

        #region IEnumerable Members

            /// <summary>
            /// Gets an enumerator
            /// </summary>
            /// <returns>An enumerator</returns>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return _filters.GetEnumerator();
            }

        #endregion

        #region Fields

            /// <summary>
            /// List of names filters
            /// </summary>
            private List<NameFilter> _filters;

        #endregion

    }
}
