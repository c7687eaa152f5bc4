/*
 * Event data naming the file whose replacement completed; marked serializable.
 */
using System;

namespace SearchTextFilePro
{
    [Serializable]
    public class FileReplacementCompletedEventArgs : EventArgs
    {
        public string Filename;

        public FileReplacementCompletedEventArgs(string filename)
        {
            Filename = filename;
        }
    }
}
