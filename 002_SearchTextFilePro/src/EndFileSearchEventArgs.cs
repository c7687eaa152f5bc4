using System;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a file that has been searched.
    /// </summary>
    [Serializable]
    public class EndFileSearchEventArgs : EventArgs
    {
        public FileInfo FileInfo;

        public EndFileSearchEventArgs(FileInfo fileInfo)
        {
            FileInfo = fileInfo;
        }
    }
}
