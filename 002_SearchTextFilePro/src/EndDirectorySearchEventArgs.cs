using System;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a folder whose files have been searched.
    /// </summary>
    [Serializable]
    public class EndDirectorySearchEventArgs : EventArgs
    {
        public DirectoryInfo DirectoryInfo;

        public EndDirectorySearchEventArgs(DirectoryInfo directoryInfo)
        {
            DirectoryInfo = directoryInfo;
        }
    }
}
