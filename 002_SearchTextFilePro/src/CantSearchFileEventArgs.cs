using System;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a file whose search failed, with the line reached and the error.
    /// </summary>
    [Serializable]
    public class CantSearchFileEventArgs : EventArgs
    {
        public string ObjectPath;
        public int LineNumber;
        public Exception Exception;

        public CantSearchFileEventArgs(string objectPath, int lineNumber, Exception exception)
        {
            ObjectPath = objectPath;
            LineNumber = lineNumber;
            Exception = exception;
        }
    }
}
