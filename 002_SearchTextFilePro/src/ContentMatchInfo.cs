/*
 * Holds one match found in a file's content: its line number, start position, matched text,
 * replacement text and the whole line. DeepCopy builds an independent copy of one match or of a
 * sequence of matches. WholeLineTrimmed gives the line in a shorter form for display. Compare
 * orders matches by position in the file.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SearchTextFilePro
{
    public class ContentMatchInfo
    {
        public int LineNumber;
        public int StartPosition;
        public string MatchedText;
        public string ReplacementText;
        public string WholeLineText;

        public ContentMatchInfo(int lineNumber, int startPosition, string matchedText, string replacementText, string wholeLineText)
        {
            LineNumber = lineNumber;
            StartPosition = startPosition;
            MatchedText = matchedText;
            ReplacementText = replacementText;
            WholeLineText = wholeLineText;
        }

        /// <summary>
        /// Without RegexOptions.Multiline, ^ matches only at the very start of the string, so only
        /// the line's leading whitespace is caught.
        /// </summary>
        static Regex LineTrimRegex = new Regex(@"(^\s+)", RegexOptions.Compiled);

        /// <summary>
        /// Each non-null string goes through String.Copy, which creates a new string instance; null
        /// fields stay null.
        /// </summary>
        public static ContentMatchInfo DeepCopy(ContentMatchInfo matchInfo)
        {
            return new ContentMatchInfo(
                matchInfo.LineNumber,
                matchInfo.StartPosition,
                matchInfo.MatchedText != null ? String.Copy(matchInfo.MatchedText) : null,
                matchInfo.ReplacementText != null ? String.Copy(matchInfo.ReplacementText) : null,
                matchInfo.WholeLineText != null ? String.Copy(matchInfo.WholeLineText) : null
            );
        }

        /// <summary>
        /// Copies are made lazily through yield, so each enumeration of the result makes fresh
        /// copies.
        /// </summary>
        public static IEnumerable<ContentMatchInfo> DeepCopy(IEnumerable<ContentMatchInfo> matchInfos)
        {
            foreach (ContentMatchInfo matchInfo in matchInfos)
            {
                yield return DeepCopy(matchInfo);
            }
        } 

        public string WholeLineTrimmed
        {
            get
            {
                // Leading whitespace becomes "..." and Trim then removes trailing whitespace. For
                // example, "    foo = 1;  " gives "...foo = 1;". A line with no leading whitespace
                // gets no "...".
                return LineTrimRegex.Replace(WholeLineText, "...").Trim();
            }
        }

        public static int Compare(ContentMatchInfo info1, ContentMatchInfo info2)
        {
            if (info1 == null && info2 == null)
            {
                return 0;
            }
            else if (info1 == null)
            {
                return -1;
            }
            else if (info2 == null)
            {
                return 1;
            }
            else if (info1.LineNumber == info2.LineNumber)
            {
                return info1.StartPosition - info2.StartPosition;
            }
            else
            {
                return info1.LineNumber - info2.LineNumber;
            }
        }
    }
}
