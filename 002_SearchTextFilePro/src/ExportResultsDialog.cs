using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// Exports all the results of the owner window to a Txt, Csv, Xml or Html file.
    /// </summary>
    public partial class ExportResultsDialog : Form
    {
        /// <summary>
        /// The formats offered, in the order of the combo box and of the file dialog's filter.
        /// </summary>
        private static readonly ExportResultsFormat[] Formats = { ExportResultsFormat.Txt, ExportResultsFormat.Csv, ExportResultsFormat.Xml, ExportResultsFormat.Html };

        private SearcherControllerForm _owner;

        public ExportResultsDialog(SearcherControllerForm owner, bool isContentFilterEnabled)
        {
            InitializeComponent();
            Text = UIHelpers.NormalizeCaption(Text);
            _owner = owner;
            lblSelectOutputFormat.Text = ExportResultsDialogStrings.strSelectOutputFormat;
            lblExportingTo.Text = ExportResultsDialogStrings.strExportingTo;
            lblConfirmFilenameExtension.Text = ExportResultsDialogStrings.strConfirmFilenameExtension;
            // The format strings are file dialog filters: "Csv files (*.csv)|*.csv".
            foreach (ExportResultsFormat format in Formats)
            {
                cmbFormat.Items.Add(UIHelpers.DecodeEnum(format).Split('|')[0]);
            }
            // Without a content filter the results hold no content matches to show.
            grpContentMatches.Enabled = isContentFilterEnabled;
            cmbFormat.SelectedIndex = 0;
        }

        private ExportResultsFormat SelectedFormat
        {
            get { return Formats[cmbFormat.SelectedIndex]; }
        }

        private static string GetFileNameExtension(ExportResultsFormat format)
        {
            return Path.GetExtension(UIHelpers.DecodeEnum(format).Split('|')[1]);
        }

        private void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtFileName.Text.Trim().Length > 0)
            {
                txtFileName.Text = Path.ChangeExtension(txtFileName.Text.Trim(), GetFileNameExtension(SelectedFormat));
            }
            // Txt and Csv list the matches, Xml and Html show them as a table and as tagged lines.
            bool isTxtOrCsv = SelectedFormat == ExportResultsFormat.Txt || SelectedFormat == ExportResultsFormat.Csv;
            chkIncludeContentMatches.Enabled = isTxtOrCsv;
            chkShowContentMatchesTable.Enabled = !isTxtOrCsv;
            chkShowContentMatchesGraphically.Enabled = !isTxtOrCsv;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = ExportResultsDialogStrings.strSelectOutputFileDialogTitle;
            dlg.Filter = String.Join("|", Array.ConvertAll(Formats, format => UIHelpers.DecodeEnum(format)));
            dlg.FilterIndex = cmbFormat.SelectedIndex + 1;
            dlg.FileName = txtFileName.Text;
            // The overwrite question is asked on export.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                txtFileName.Text = dlg.FileName;
                cmbFormat.SelectedIndex = dlg.FilterIndex - 1;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            string fileName = txtFileName.Text.Trim();
            if (fileName.Length == 0)
            {
                UIHelpers.ShowErrorMessageBox(txtFileName, ExportResultsDialogStrings.strFilenameMissing);
                return;
            }
            if (!Path.HasExtension(fileName))
            {
                fileName += GetFileNameExtension(SelectedFormat);
            }
            if (File.Exists(fileName) && !UIHelpers.Confirm(ExportResultsDialogStrings.strFileAlreadyExists + Environment.NewLine + fileName, Text, true, this))
            {
                return;
            }

            ExportResultsHelper exporter = new ExportResultsHelper(SelectedFormat, ExportResultsDialogStrings.strExporting, ExportResultsDialogStrings.strXsltTransformPhaseDescription);
            exporter.OutputFileName = fileName;
            exporter.SearchCriteria = _owner.CurrentSearchCriteria;
            // The results list is read here, on the UI thread: the export runs on a worker thread.
            exporter.Results = new List<SearcherControllerForm.ListViewItemTag>(_owner.EnumerateResults());
            exporter.ItemsToBeExported = _owner.ResultsCount;
            exporter.IncludeContentMatches = chkIncludeContentMatches.Checked;
            exporter.ShowContentMatchesTable = chkShowContentMatchesTable.Checked;
            exporter.ShowContentMatchesGraphically = chkShowContentMatchesGraphically.Checked;

            AsyncTaskControllerForm form = new AsyncTaskControllerForm(exporter, ExportResultsDialogStrings.strExportingTo + " " + fileName, Text, true);
            form.ShowDialog(this);
            // The exporter keeps the errors of the writers; the task's are those of opening the file.
            Exception error = form.AsyncTaskCompletedEventArgs.Error ?? exporter.Error;
            if (error != null || form.AsyncTaskCompletedEventArgs.Cancelled)
            {
                UIHelpers.ShowErrorMessageBox(this, ExportResultsDialogStrings.strResultsNotSaved + Environment.NewLine + (error != null ? error.Message : GlobalStrings.strProcessAbortedByUser));
                return;
            }
            UIHelpers.GiveFeedback(ExportResultsDialogStrings.strResultsSaved + Environment.NewLine + fileName, Text, this);
            DialogResult = DialogResult.OK;
        }
    }
}
