using System;
using System.IO;
using System.Text;

namespace SearchTextFilePro
{
    /// <summary>
    /// Names a matched file, with the encoding it was read in (null when only its name was searched).
    /// </summary>
    [Serializable]
    public class FileMatchFoundEventArgs : EventArgs
    {
        public FileInfo FileInfo;
        public Encoding FileEncoding;

        public FileMatchFoundEventArgs(FileInfo fileInfo, Encoding fileEncoding)
        {
            FileInfo = fileInfo;
            FileEncoding = fileEncoding;
        }
    }
}
