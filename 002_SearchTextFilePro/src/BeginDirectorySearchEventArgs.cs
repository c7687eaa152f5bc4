using System;
using System.IO;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a folder whose files are about to be searched.
    /// </summary>
    [Serializable]
    public class BeginDirectorySearchEventArgs : EventArgs
    {
        public DirectoryInfo DirectoryInfo;

        public BeginDirectorySearchEventArgs(DirectoryInfo directoryInfo)
        {
            DirectoryInfo = directoryInfo;
        }
    }
}
