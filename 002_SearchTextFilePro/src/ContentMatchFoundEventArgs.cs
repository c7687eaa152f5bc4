using System;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a matched file and one match found in its content.
    /// </summary>
    [Serializable]
    public class ContentMatchFoundEventArgs : EventArgs
    {
        public FileInfo FileInfo;
        public ContentMatchInfo MatchInfo;

        public ContentMatchFoundEventArgs(FileInfo fileInfo, int lineNumber, int startPosition, string lineText, string match, string replacementResult)
        {
            FileInfo = fileInfo;
            MatchInfo = new ContentMatchInfo(lineNumber, startPosition, match, replacementResult, lineText);
        }
    }
}
