using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// Deletes the files of the checked results and lists the files that could not be deleted.
    /// </summary>
    public partial class FilesDeleterControllerForm : Form
    {
        /// <summary>
        /// Raised on the UI thread for each file deleted, so the subscriber can remove its result.
        /// </summary>
        public event FileDeletedHandler FileDeleted;

        private FilesDeleter _filesDeleter = new FilesDeleter();

        public FilesDeleterControllerForm(ListView resultsListView)
        {
            InitializeComponent();
            Text = UIHelpers.NormalizeCaption(Text);

            // The files are taken when the form is created, because the caller removes items
            // during the run.
            foreach (ListViewItem item in resultsListView.CheckedItems)
            {
                SearcherControllerForm.ListViewItemTag tag = (SearcherControllerForm.ListViewItemTag)item.Tag;
                _filesDeleter.AddFile(tag.MatchedFileInfo);
                lstCheckedFiles.Items.Add(tag.MatchedFileInfo.FullName);
            }
            // The Actions menu is reachable with nothing checked: the dialog then only says so.
            lblNoFileChecked.Visible = _filesDeleter.FilesToDelete.Count == 0;
            btnDelete.Enabled = _filesDeleter.FilesToDelete.Count > 0;
            _filesDeleter.FileDeleted += filesDeleter_FileDeleted;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (!UIHelpers.Confirm(FilesDeleterControllerFormStrings.strConfirmStart, Text, true, this))
            {
                return;
            }
            List<string> failures = new List<string>();
            _filesDeleter.FileDeletionFailed += delegate(FilesDeleter r, FileDeletionFailedEventArgs e2)
            {
                failures.Add(string.Format(FilesDeleterControllerFormStrings.strFileDeletionFailed, e2.FileInfo.FullName, e2.Exception.Message));
            };

            UIHelpers.ExecuteAndReport(_filesDeleter, failures, Text, this);
            DialogResult = DialogResult.OK;
        }

        private void filesDeleter_FileDeleted(FilesDeleter sender, FileDeletedEventArgs e)
        {
            // The FilesDeleter runs on a worker thread, and the subscribers change the results list.
            if (FileDeleted != null)
            {
                Invoke(FileDeleted, sender, e);
            }
        }
    }
}
