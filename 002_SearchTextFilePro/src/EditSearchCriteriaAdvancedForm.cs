using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    /// <summary>
    /// Sub-form of EditSearchCriteriaForm that edits every field of the criteria: several paths,
    /// recursion depth, backtracking, folder and file name filters, a content pattern as exact text
    /// or regular expression, its options, the file encoding and the replacement.
    /// </summary>
    public partial class EditSearchCriteriaAdvancedForm : Form, IEditSearchCriteriaForm
    {
        public EditSearchCriteriaAdvancedForm()
        {
            InitializeComponent();

            // Name filters take no approximate match: it turns into a pattern matching every name.
            UIHelpers.AddStructItems<NameFilterBehaviour>(cmbFolderNameFilterBehaviour, null, NameFilterBehaviour.Search, NameFilterBehaviour.Skip);
            UIHelpers.AddStructItems<NameFilterBehaviour>(cmbFileNameFilterBehaviour, null, NameFilterBehaviour.Search, NameFilterBehaviour.Skip);
            UIHelpers.AddStructItems<PatternType>(cmbFolderNameFilterPatternType, null, PatternType.FileSystemNamePattern, PatternType.ExactMatch, PatternType.RegularExpression);
            UIHelpers.AddStructItems<PatternType>(cmbFileNameFilterPatternType, null, PatternType.FileSystemNamePattern, PatternType.ExactMatch, PatternType.RegularExpression);
            UIHelpers.AddClassItems<Encoding>(cmbFileEncoding, EditSearchCriteriaAdvancedFormStrings.strDetectEncoding,
                Encoding.GetEncodings().Select(encodingInfo => encodingInfo.GetEncoding()).OrderBy(encoding => encoding.EncodingName).ToArray());

            // Unlike the simple form, the regular expression slot is filled, so the replacement's
            // Edit button opens the regular expression editor for a regex pattern.
            editReplacementExpressionUserControl.Init(lblContentPattern, txtContentPattern, chkContentPatternIsRegularExpression, chkCaseSensitive);
            UpdateUIStatus(this, EventArgs.Empty);
        }

        #region Public properties

        /// <summary>
        /// Builds fresh advanced mode criteria on each read. The setter shows back exactly what it
        /// is given, so reading after setting gives equal criteria.
        /// </summary>
        public SearchCriteria DisplayedSearchCriteria
        {
            get
            {
                SearchCriteria searchCriteria = new SearchCriteria(true);

                searchCriteria.PathsToSearch.AddRange(UIHelpers.CastClassItems<string>(lstPaths));
                searchCriteria.SubfoldersRecursion = chkSubfoldersRecursion.Checked;
                searchCriteria.MaxRecursionDepth = chkLimitRecursionDepth.Checked ? (int?)nudMaxRecursionDepth.Value : null;
                searchCriteria.BacktrackAtFirstMatch = chkBacktrackAtFirstMatch.Checked;
                searchCriteria.FolderNameFilters.AddRange(UIHelpers.CastClassItems<NameFilter>(lstFolderNameFilters));
                searchCriteria.FileNameFilters.AddRange(UIHelpers.CastClassItems<NameFilter>(lstFileNameFilters));

                // As in the simple form, an empty box means no content pattern. The pattern is
                // kept even if it does not parse: TryValidate reports that.
                if (!string.IsNullOrEmpty(txtContentPattern.Text))
                {
                    searchCriteria.ContentPattern = new Pattern(ContentPatternType, txtContentPattern.Text);
                }
                searchCriteria.ContentPatternCaseSensitive = chkCaseSensitive.Checked;
                searchCriteria.ContentPatternMatchEntireWordsOnly = chkEntireWordsOnly.Checked;
                searchCriteria.ContentPatternSkipFileAfterFirstMatch = chkSkipFileAfterFirstMatch.Checked;
                // The null item stands for detection.
                searchCriteria.ContentPatternFileEncoding = cmbFileEncoding.SelectedItem == null ? null : ((UIHelpers.ListItemClass<Encoding>)cmbFileEncoding.SelectedItem).Item;

                searchCriteria.ReplacementExpression = editReplacementExpressionUserControl.IsReplacementEnabled ?
                    editReplacementExpressionUserControl.ReplacementExpression : null;

                return searchCriteria;
            }
            set
            {
                UIHelpers.AddClassItems<string>(lstPaths, value.PathsToSearch);
                chkSubfoldersRecursion.Checked = value.SubfoldersRecursion;
                chkLimitRecursionDepth.Checked = value.MaxRecursionDepth != null;
                if (value.MaxRecursionDepth != null)
                {
                    nudMaxRecursionDepth.Value = value.MaxRecursionDepth.Value;
                }
                chkBacktrackAtFirstMatch.Checked = value.BacktrackAtFirstMatch;
                UIHelpers.AddClassItems<NameFilter>(lstFolderNameFilters, value.FolderNameFilters);
                UIHelpers.AddClassItems<NameFilter>(lstFileNameFilters, value.FileNameFilters);

                UIHelpers.SetDisplayedPattern(value.ContentPattern, chkContentPatternIsRegularExpression, txtContentPattern);
                chkCaseSensitive.Checked = value.ContentPatternCaseSensitive;
                chkEntireWordsOnly.Checked = value.ContentPatternMatchEntireWordsOnly;
                chkSkipFileAfterFirstMatch.Checked = value.ContentPatternSkipFileAfterFirstMatch;
                // The combo holds the encodings Encoding.GetEncodings gives; one equal by code page
                // is looked up, as an encoding from elsewhere may differ in its other settings.
                UIHelpers.SelectClassItem<Encoding>(cmbFileEncoding, value.ContentPatternFileEncoding == null ? null : Encoding.GetEncoding(value.ContentPatternFileEncoding.CodePage));

                // The replacement shows as enabled whenever one is held, even without a content
                // pattern, so that it reads back unchanged.
                editReplacementExpressionUserControl.IsReplacementEnabled = value.ReplacementExpression != null;
                editReplacementExpressionUserControl.ReplacementExpression = value.ReplacementExpression;

                UpdateUIStatus(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Checks that each path is an existing folder, that no typed path or name pattern was left
        /// out of its list, and that the content pattern parses. An empty path list is left to
        /// IsLaunchable. The page in question is shown before each message.
        /// </summary>
        public bool TryValidate()
        {
            TabPage selectedTabPage = tabControl.SelectedTab;

            tabControl.SelectedTab = tabPagePaths;
            foreach (string path in UIHelpers.CastClassItems<string>(lstPaths))
            {
                if (!Directory.Exists(path))
                {
                    UIHelpers.ShowErrorMessageBox(lstPaths, string.Format(EditSearchCriteriaSimpleFormStrings.strPathNotExists, path));
                    return false;
                }
            }

            if (IsExpressionNotAdded(tabPagePaths, txtPath) ||
                IsExpressionNotAdded(tabPageFolderNameFilters, txtFolderNameFilterExpression) ||
                IsExpressionNotAdded(tabPageFileNameFilters, txtFileNameFilterExpression))
            {
                return false;
            }

            tabControl.SelectedTab = tabPageContent;
            if (!string.IsNullOrEmpty(txtContentPattern.Text) && !UIHelpers.ValidatePattern(ContentPatternType, txtContentPattern))
            {
                return false;
            }

            tabControl.SelectedTab = selectedTabPage;
            return true;
        }

        #endregion

        #region Private methods

        private PatternType ContentPatternType
        {
            get { return chkContentPatternIsRegularExpression.Checked ? PatternType.RegularExpression : PatternType.ExactMatch; }
        }

        /// <summary>
        /// True when text is left in the box and the user chooses to go back and add it.
        /// </summary>
        private bool IsExpressionNotAdded(TabPage tabPage, TextBox txtExpression)
        {
            tabControl.SelectedTab = tabPage;
            if (!UIHelpers.TaskNotCompleted(txtExpression, EditSearchCriteriaAdvancedFormStrings.strExpressionNotAdded))
            {
                return false;
            }
            txtExpression.Focus();
            return true;
        }

        /// <summary>
        /// Adds a folder once; anything that is not an existing folder is refused.
        /// </summary>
        private bool TryAddPath(string path)
        {
            if (!Directory.Exists(path))
            {
                UIHelpers.ShowErrorMessageBox(txtPath, string.Format(EditSearchCriteriaSimpleFormStrings.strPathNotExists, path));
                return false;
            }
            if (!UIHelpers.CastClassItems<string>(lstPaths).Contains(path))
            {
                lstPaths.Items.Add(new UIHelpers.ListItemClass<string>(path));
            }
            return true;
        }

        private void AddNameFilter(ListBox lstNameFilters, ComboBox cmbBehaviour, ComboBox cmbPatternType, TextBox txtExpression)
        {
            PatternType patternType = UIHelpers.GetSelectedStructItem<PatternType>(cmbPatternType).Value;
            if (patternType == PatternType.ExactMatch && UIHelpers.GetSelectedStructItem<NameFilterBehaviour>(cmbBehaviour) == NameFilterBehaviour.Skip)
            {
                UIHelpers.ShowErrorMessageBox(cmbPatternType, GlobalStrings.strDontFilterPatternTypeDescription);
                return;
            }
            UIHelpers.TryAddNameFilterToList(lstNameFilters, patternType, txtExpression, cmbBehaviour);
        }

        /// <summary>
        /// The depth limit only matters when subfolders are searched; the content options only
        /// with a content pattern, and entire words only with exact text.
        /// </summary>
        private void UpdateUIStatus(object sender, EventArgs e)
        {
            chkLimitRecursionDepth.Enabled = chkSubfoldersRecursion.Checked;
            nudMaxRecursionDepth.Enabled = chkSubfoldersRecursion.Checked && chkLimitRecursionDepth.Checked;

            bool isContentFilterEnabled = !string.IsNullOrEmpty(txtContentPattern.Text);
            chkCaseSensitive.Enabled = chkSkipFileAfterFirstMatch.Enabled = cmbFileEncoding.Enabled =
                editReplacementExpressionUserControl.Enabled = isContentFilterEnabled;
            chkEntireWordsOnly.Enabled = isContentFilterEnabled && !chkContentPatternIsRegularExpression.Checked;
        }

        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(txtPath.Text))
            {
                folderBrowserDialog.SelectedPath = txtPath.Text;
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                txtPath.Text = folderBrowserDialog.SelectedPath;
            }
            folderBrowserDialog.Dispose();
        }

        private void btnAddPath_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(txtPath.Text) && TryAddPath(txtPath.Text))
            {
                txtPath.Text = null;
            }
        }

        private void btnRemovePath_Click(object sender, EventArgs e)
        {
            UIHelpers.RemoveSelectedItemFrom(lstPaths);
        }

        private void lstPaths_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void lstPaths_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
                {
                    TryAddPath(path);
                }
            }
        }

        private void btnAddFolderNameFilter_Click(object sender, EventArgs e)
        {
            AddNameFilter(lstFolderNameFilters, cmbFolderNameFilterBehaviour, cmbFolderNameFilterPatternType, txtFolderNameFilterExpression);
        }

        private void btnRemoveFolderNameFilter_Click(object sender, EventArgs e)
        {
            UIHelpers.RemoveSelectedItemFrom(lstFolderNameFilters);
        }

        /// <summary>
        /// Names are matched whatever their case, so no case option is passed.
        /// </summary>
        private void btnEditFolderNameFilterExpression_Click(object sender, EventArgs e)
        {
            UIHelpers.EditPatternExpression(lblFolderNameFilterExpression, cmbFolderNameFilterPatternType, txtFolderNameFilterExpression, null);
        }

        private void btnAddFileNameFilter_Click(object sender, EventArgs e)
        {
            AddNameFilter(lstFileNameFilters, cmbFileNameFilterBehaviour, cmbFileNameFilterPatternType, txtFileNameFilterExpression);
        }

        private void btnRemoveFileNameFilter_Click(object sender, EventArgs e)
        {
            UIHelpers.RemoveSelectedItemFrom(lstFileNameFilters);
        }

        private void btnEditFileNameFilterExpression_Click(object sender, EventArgs e)
        {
            UIHelpers.EditPatternExpression(lblFileNameFilterExpression, cmbFileNameFilterPatternType, txtFileNameFilterExpression, null);
        }

        /// <summary>
        /// A regular expression is edited together with the replacement while that is enabled.
        /// </summary>
        private void btnEditContentPattern_Click(object sender, EventArgs e)
        {
            UIHelpers.EditPatternExpression(lblContentPattern, ContentPatternType, txtContentPattern, chkCaseSensitive,
                editReplacementExpressionUserControl.IsReplacementEnabled ? editReplacementExpressionUserControl.GetReplacementExpressionTextBox() : null);
        }

        #endregion
    }
}
