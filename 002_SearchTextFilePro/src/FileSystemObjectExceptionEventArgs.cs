using System;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a file or folder that could not be opened, with the error.
    /// </summary>
    [Serializable]
    public class FileSystemObjectExceptionEventArgs : EventArgs
    {
        public string ObjectPath;
        public Exception Exception;

        public FileSystemObjectExceptionEventArgs(string objectPath, Exception exception)
        {
            ObjectPath = objectPath;
            Exception = exception;
        }
    }
}
