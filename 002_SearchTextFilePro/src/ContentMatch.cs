using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SearchTextFilePro.Properties;

namespace SearchTextFilePro
{
    /// <summary>
    /// Contains info on a match of a content pattern
    /// </summary>
    [Serializable]
    public class ContentMatch
    {
        #region Constructor

            /// <summary>
            /// Initializes a new instance of the class.
            /// </summary>
            /// <param name="codepage"><see cref="Encoding"/> of the file, as determined while reading the file</param>
            /// <param name="byteOffset">Byte offset of the matched pattern</param>
            /// <param name="matchedPattern">The <see cref="Pattern"/> that matched</param>
            public ContentMatch(int codepage, long byteOffset, Pattern matchedPattern)
            {
                // A match is recorded by byte position and codepage. The line number is filled in
                // later through LineNumberInFile.
                _codepage = codepage;
                _byteOffset = byteOffset;
                _matchedPattern = matchedPattern;
                // -1 marks the line number as not yet computed; valid values start at 0.
                _lineNumberInFile = -1;
            }

        #endregion

        #region Properties

            /// <summary>
            /// Gets the file codepage, as determined while reading the file
            /// </summary>
            public int Codepage
            {
                get { return _codepage; }
            }

            /// <summary>
            /// Gets the index of the first character
            /// </summary>
            public long ByteOffset
            {
                get { return _byteOffset; }
                // Writable so the offset can be adjusted after construction. It stays a byte
                // offset, not a character index.
                set { _byteOffset = value; }
            }

            /// <summary>
            /// Gets the matched pattern
            /// </summary>
            public Pattern MatchedPattern
            {
                get { return _matchedPattern; }
            }

            /// <summary>
            /// Gets the line number in file. Starts from 0
            /// </summary>
            public int LineNumberInFile
            {
                get { return _lineNumberInFile; }
                set { _lineNumberInFile = value; }
            }

        #endregion

        #region Fields

            /// <summary>
            /// File codepage, as determined while reading the file
            /// </summary>
            private int _codepage;

            /// <summary>
            /// Index of first character, byte-based
            /// </summary>
            private long _byteOffset;

            /// <summary>
            /// The matched pattern
            /// </summary>
            private Pattern _matchedPattern;

            /// <summary>
            /// Line number in file (starts from 0)
            /// </summary>
            private int _lineNumberInFile;

        #endregion
    }
}
