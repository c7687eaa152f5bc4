using System;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a file about to be searched.
    /// </summary>
    [Serializable]
    public class BeginFileSearchEventArgs : EventArgs
    {
        public FileInfo FileInfo;

        public BeginFileSearchEventArgs(FileInfo fileInfo)
        {
            FileInfo = fileInfo;
        }
    }
}
