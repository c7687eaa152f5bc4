/*
 * Deletes a queued list of files as an AsyncTask and reports each success or failure through
 * events. Callers fill FilesToDelete or call AddFile before the task runs. DoTask walks the list
 * in order. The two On methods keep the deleted and failed counters that
 * ProcessCompletionPercentage turns into progress. A file that fails is counted and skipped, so
 * one error does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SearchTextFilePro
{
    [Serializable]
    public class FileDeletedEventArgs : EventArgs
    {
        public string FileName;

        public FileDeletedEventArgs(string fileName)
        {
            FileName = fileName;
        }
    }

    [Serializable]
    public class FileDeletionFailedEventArgs : EventArgs
    {
        public FileInfo FileInfo;
        public Exception Exception;

        public FileDeletionFailedEventArgs(FileInfo fileInfo, Exception exception)
        {
            FileInfo = fileInfo;
            Exception = exception;
        }
    }

    public class FilesDeleter : AsyncTask
    {
        public event FileDeletedHandler FileDeleted;
        public event FileDeletionFailedHandler FileDeletionFailed;

        private List<FileInfo> _filesToDelete;
        private int _filesDeleted;
        private int _filesNotDeleted;
        private string _currentFile;

        public List<FileInfo> FilesToDelete
        {
            get { return _filesToDelete; }
            set { _filesToDelete = value; }
        }

        public string CurrentFile
        {
            get { return _currentFile; }
            set { _currentFile = value; }
        }

        public int FilesDeleted
        {
            get { return _filesDeleted; }
            set { _filesDeleted = value; }
        }

        public int FilesNotDeleted
        {
            get { return _filesNotDeleted; }
            set { _filesNotDeleted = value; }
        }

        public int? ProcessCompletionPercentage
        {
            get
            {
                // Counts finished files, whether deleted or failed, against the whole list; e.g. 3
                // deleted and 1 failed out of 8 gives 50. An empty list or an idle task gives
                // null.
                if (IsBusy && _filesToDelete.Count > 0)
                    return Convert.ToInt32(Math.Round(100d * (_filesDeleted + _filesNotDeleted) / _filesToDelete.Count, 0));
                else
                    return null;
            }
        }

        public FilesDeleter()
        {
            _filesToDelete = new List<FileInfo>();
        }

        public void AddFile(FileInfo fileinfo)
        {
            _filesToDelete.Add(fileinfo);
        }

        protected override void DoTask()
        {
            _filesDeleted = _filesNotDeleted = 0;
            // Cancellation is checked before each file, so the file in progress always finishes
            // and later files are left in place.
            for (int i=0 ; (!CancelPending && (i<_filesToDelete.Count)) ; i++)
            {
                FileInfo fileInfo = _filesToDelete[i];
                _currentFile = fileInfo.FullName;
                try
                {
                    // FileInfo.Delete does not throw for a file that no longer exists, so such a
                    // file is counted as deleted.
                    fileInfo.Delete();
                    OnFileDeleted(fileInfo.FullName);
                }
                catch (Exception ex)
                {
                    OnFileDeletionFailed(fileInfo, ex);
                }
            }
        }

        protected virtual void OnFileDeletionFailed(FileInfo fileInfo, Exception exception)
        {
            // The inherited error counter rises together with the failed-file count.
            _errorsCounter++;
            _filesNotDeleted++;
            if (FileDeletionFailed != null)
                FileDeletionFailed(this, new FileDeletionFailedEventArgs(fileInfo, exception));
        }

        protected virtual void OnFileDeleted(string filename)
        {
            _filesDeleted++;
            if (FileDeleted != null)
                FileDeleted(this, new FileDeletedEventArgs(filename));
        }
    }
}
