using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// Raised by a Replacer when replacing text in one file fails.
    /// </summary>
    public delegate void FileReplacementFailedHandler(Replacer sender, FileReplacementFailedEventArgs e);

    /// <summary>
    /// Raised by a Replacer after one file's replacement finishes.
    /// </summary>
    public delegate void FileReplacementCompletedHandler(Replacer sender, FileReplacementCompletedEventArgs e);

    /// <summary>
    /// Executes the replacements of the checked results, with or without backup files, and lists
    /// the files that failed.
    /// </summary>
    public partial class ReplacerControllerForm : Form
    {
        /// <summary>
        /// Raised on the UI thread for each file rewritten, so the subscriber can remove its result.
        /// </summary>
        public event FileReplacementCompletedHandler FileReplacementCompleted;

        private Replacer _replacer = new Replacer(false, Replacer.StandardBackupFileExtension);

        public ReplacerControllerForm(ListView resultsListView)
        {
            InitializeComponent();
            Text = UIHelpers.NormalizeCaption(Text);
            txtBackupFileExtension.Text = Replacer.StandardBackupFileExtension;

            // The matches are taken when the form is created, because the caller removes items
            // during the run.
            foreach (ListViewItem item in resultsListView.CheckedItems)
            {
                SearcherControllerForm.ListViewItemTag tag = (SearcherControllerForm.ListViewItemTag)item.Tag;
                // The Replacer needs the matches by line and position, but edited matches come
                // back in their display order.
                List<ContentMatchInfo> matches = new List<ContentMatchInfo>(tag.Matches);
                matches.Sort(ContentMatchInfo.Compare);
                _replacer.AddReplacement(tag.MatchedFileInfo.FullName, matches, tag.FileEncoding);
                lstCheckedFiles.Items.Add(tag.MatchedFileInfo.FullName);
            }
            // The Actions menu is reachable with nothing checked: the dialog then only says so.
            lblNoFileChecked.Visible = _replacer.Replacements.Count == 0;
            btnReplace.Enabled = _replacer.Replacements.Count > 0;
            chkCreateBackupFiles_CheckedChanged(this, EventArgs.Empty);
            _replacer.FileReplacementCompleted += replacer_FileReplacementCompleted;
        }

        private void chkCreateBackupFiles_CheckedChanged(object sender, EventArgs e)
        {
            txtBackupFileExtension.Enabled = chkCreateBackupFiles.Checked;
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            // The Replacer adds the dot itself, so the extension is a bare part of a file name.
            string backupFileExtension = txtBackupFileExtension.Text.Trim();
            if (chkCreateBackupFiles.Checked && (backupFileExtension.StartsWith(".") || backupFileExtension.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0))
            {
                UIHelpers.ShowErrorMessageBox(txtBackupFileExtension, ReplacerControllerFormStrings.strBackupFileExtensionNotValid);
                return;
            }
            if (!UIHelpers.Confirm(ReplacerControllerFormStrings.strConfirmStart, Text, true, this))
            {
                return;
            }

            _replacer.CreateBackupFile = chkCreateBackupFiles.Checked;
            _replacer.BackupFileExtension = backupFileExtension;
            List<string> failures = new List<string>();
            _replacer.FileReplacementFailed += delegate(Replacer r, FileReplacementFailedEventArgs e2)
            {
                failures.Add(string.Format(ReplacerControllerFormStrings.strFileReplacementFailed, e2.Filename,
                    e2.Exception is ContentMatchInfoNotCorrespondingException ? ReplacerControllerFormStrings.strContentMatchInfoNotCorresponding : e2.Exception.Message));
            };

            UIHelpers.ExecuteAndReport(_replacer, failures, Text, this);
            DialogResult = DialogResult.OK;
        }

        private void replacer_FileReplacementCompleted(Replacer sender, FileReplacementCompletedEventArgs e)
        {
            // The Replacer runs on a worker thread, and the subscribers change the results list.
            if (FileReplacementCompleted != null)
            {
                Invoke(FileReplacementCompleted, sender, e);
            }
        }
    }
}
