/*
 * Event data carrying the file whose replacement failed and the exception that caused it; marked
 * serializable.
 */
using System;

namespace SearchTextFilePro
{
    [Serializable]
    public class FileReplacementFailedEventArgs : EventArgs
    {
        public string Filename;
        public Exception Exception;

        public FileReplacementFailedEventArgs(string filename, Exception exception)
        {
            Filename = filename;
            Exception = exception;
        }
    }
}
