/*
 * Shows a borderless form for editing simple search criteria: one root path, a subfolder flag, one
 * file-name pattern, an exact-match content pattern with case and whole-word options, and an
 * optional replacement expression held by an embedded user control. The DisplayedSearchCriteria
 * setter copies a SearchCriteria into the controls and refreshes their enabled state. Its getter
 * builds a new SearchCriteria from them with AdvancedMode off. TryValidate checks the path, and
 * UpdateUIStatus enables the content options only while a content pattern is typed.
 */
#region -- Using directives --

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

#endregion -- Using directives --

#pragma warning disable 1591    // disable warning on missing xml doc

namespace SearchTextFilePro {
    public class EditSearchCriteriaSimpleForm : Form, IEditSearchCriteriaForm {

        #region Private instance variables

        private System.ComponentModel.IContainer components;
        private Button btnBrowseFolder;
        private TextBox txtPath;
        private Label lblPath;
        private CheckBox chkSubfoldersRecursion;
        private Label lblFilenamePattern;
        private TextBox txtFilenamePattern;
        private Label lblContentFilter;
        private TextBox txtContentFilter;
        private CheckBox chkCaseSensitive;
        private CheckBox chkEntireWordsOnly;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelPath;
        private Panel panelContentPattern;
        private Panel panelFilenamePattern;
        /// <summary>
        /// Parent folder of the last folder picked in the browse dialog, used to open the dialog
        /// when the path box is blank; stays null until a pick succeeds, and is reset to null when
        /// a drive root is picked.
        /// </summary>
        private string lastSelectedRootPath;
        private Button btnEditContentPattern;
        private EditReplacementExpressionUserControl editReplacementExpressionUserControl;
        private Panel panelBasicOptions;
        private Panel panelContentPatternExpression;
        private Panel panelMain;
        private Panel panel1;

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSearchCriteriaSimpleForm));
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.chkSubfoldersRecursion = new System.Windows.Forms.CheckBox();
            this.lblFilenamePattern = new System.Windows.Forms.Label();
            this.txtFilenamePattern = new System.Windows.Forms.TextBox();
            this.lblContentFilter = new System.Windows.Forms.Label();
            this.txtContentFilter = new System.Windows.Forms.TextBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkEntireWordsOnly = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelPath = new System.Windows.Forms.Panel();
            this.panelFilenamePattern = new System.Windows.Forms.Panel();
            this.panelContentPattern = new System.Windows.Forms.Panel();
            this.editReplacementExpressionUserControl = new SearchTextFilePro.EditReplacementExpressionUserControl();
            this.panelBasicOptions = new System.Windows.Forms.Panel();
            this.panelContentPatternExpression = new System.Windows.Forms.Panel();
            this.btnEditContentPattern = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel.SuspendLayout();
            this.panelPath.SuspendLayout();
            this.panelFilenamePattern.SuspendLayout();
            this.panelContentPattern.SuspendLayout();
            this.panelBasicOptions.SuspendLayout();
            this.panelContentPatternExpression.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnBrowseFolder.Location = new System.Drawing.Point(245, 12);
            this.btnBrowseFolder.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(77, 23);
            this.btnBrowseFolder.TabIndex = 2;
            this.btnBrowseFolder.Text = "&Browse...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // txtPath
            // 
            this.txtPath.AllowDrop = true;
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(5, 14);
            this.txtPath.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(237, 20);
            this.txtPath.TabIndex = 1;
            this.txtPath.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtPath_DragDrop);
            this.txtPath.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtPath_DragEnter);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(2, 0);
            this.lblPath.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(86, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "&PATH to search:";
            this.lblPath.Click += new System.EventHandler(this.lblPath_Click);
            // 
            // chkSubfoldersRecursion
            // 
            this.chkSubfoldersRecursion.AutoSize = true;
            this.chkSubfoldersRecursion.Checked = true;
            this.chkSubfoldersRecursion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubfoldersRecursion.Location = new System.Drawing.Point(5, 35);
            this.chkSubfoldersRecursion.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkSubfoldersRecursion.Name = "chkSubfoldersRecursion";
            this.chkSubfoldersRecursion.Size = new System.Drawing.Size(111, 17);
            this.chkSubfoldersRecursion.TabIndex = 3;
            this.chkSubfoldersRecursion.Text = "&Search subfolders";
            this.chkSubfoldersRecursion.UseVisualStyleBackColor = true;
            // 
            // lblFilenamePattern
            // 
            this.lblFilenamePattern.AutoSize = true;
            this.lblFilenamePattern.Location = new System.Drawing.Point(2, 0);
            this.lblFilenamePattern.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblFilenamePattern.Name = "lblFilenamePattern";
            this.lblFilenamePattern.Size = new System.Drawing.Size(166, 13);
            this.lblFilenamePattern.TabIndex = 0;
            this.lblFilenamePattern.Text = "&FILE NAME filter pattern (eg. *.txt)";
            this.lblFilenamePattern.Click += new System.EventHandler(this.lblFilenamePattern_Click);
            // 
            // txtFilenamePattern
            // 
            this.txtFilenamePattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilenamePattern.Location = new System.Drawing.Point(5, 16);
            this.txtFilenamePattern.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtFilenamePattern.Name = "txtFilenamePattern";
            this.txtFilenamePattern.Size = new System.Drawing.Size(161, 20);
            this.txtFilenamePattern.TabIndex = 1;
            // 
            // lblContentFilter
            // 
            this.lblContentFilter.AutoSize = true;
            this.lblContentFilter.Location = new System.Drawing.Point(6, 5);
            this.lblContentFilter.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblContentFilter.Name = "lblContentFilter";
            this.lblContentFilter.Size = new System.Drawing.Size(145, 13);
            this.lblContentFilter.TabIndex = 1;
            this.lblContentFilter.Text = "FILE &CONTENT filter pattern:";
            this.lblContentFilter.Click += new System.EventHandler(this.lblContentFilter_Click);
            // 
            // txtContentFilter
            // 
            this.txtContentFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContentFilter.Location = new System.Drawing.Point(9, 21);
            this.txtContentFilter.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtContentFilter.Name = "txtContentFilter";
            this.txtContentFilter.Size = new System.Drawing.Size(251, 20);
            this.txtContentFilter.TabIndex = 3;
            this.txtContentFilter.Leave += new System.EventHandler(this.txtContentFilter_Leave);
            this.txtContentFilter.MouseLeave += new System.EventHandler(this.txtContentFilter_MouseLeave);
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(9, 6);
            this.chkCaseSensitive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkCaseSensitive.TabIndex = 5;
            this.chkCaseSensitive.Text = "&Case sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkEntireWordsOnly
            // 
            this.chkEntireWordsOnly.AutoSize = true;
            this.chkEntireWordsOnly.Location = new System.Drawing.Point(132, 6);
            this.chkEntireWordsOnly.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkEntireWordsOnly.Name = "chkEntireWordsOnly";
            this.chkEntireWordsOnly.Size = new System.Drawing.Size(106, 17);
            this.chkEntireWordsOnly.TabIndex = 6;
            this.chkEntireWordsOnly.Text = "Entire &words only";
            this.chkEntireWordsOnly.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelPath, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelFilenamePattern, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelContentPattern, 0, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(333, 365);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelPath
            // 
            this.panelPath.Controls.Add(this.txtPath);
            this.panelPath.Controls.Add(this.btnBrowseFolder);
            this.panelPath.Controls.Add(this.lblPath);
            this.panelPath.Controls.Add(this.chkSubfoldersRecursion);
            this.panelPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPath.Location = new System.Drawing.Point(2, 1);
            this.panelPath.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelPath.Name = "panelPath";
            this.panelPath.Size = new System.Drawing.Size(329, 63);
            this.panelPath.TabIndex = 0;
            // 
            // panelFilenamePattern
            // 
            this.panelFilenamePattern.Controls.Add(this.lblFilenamePattern);
            this.panelFilenamePattern.Controls.Add(this.txtFilenamePattern);
            this.panelFilenamePattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFilenamePattern.Location = new System.Drawing.Point(2, 66);
            this.panelFilenamePattern.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelFilenamePattern.Name = "panelFilenamePattern";
            this.panelFilenamePattern.Size = new System.Drawing.Size(329, 53);
            this.panelFilenamePattern.TabIndex = 0;
            // 
            // panelContentPattern
            // 
            this.panelContentPattern.Controls.Add(this.editReplacementExpressionUserControl);
            this.panelContentPattern.Controls.Add(this.panel1);
            this.panelContentPattern.Controls.Add(this.panelBasicOptions);
            this.panelContentPattern.Controls.Add(this.panelContentPatternExpression);
            this.panelContentPattern.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContentPattern.Location = new System.Drawing.Point(2, 121);
            this.panelContentPattern.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.panelContentPattern.Name = "panelContentPattern";
            this.panelContentPattern.Size = new System.Drawing.Size(329, 243);
            this.panelContentPattern.TabIndex = 1;
            // 
            // editReplacementExpressionUserControl
            // 
            this.editReplacementExpressionUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editReplacementExpressionUserControl.IsReplacementEnabled = false;
            this.editReplacementExpressionUserControl.Location = new System.Drawing.Point(9, 78);
            this.editReplacementExpressionUserControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.editReplacementExpressionUserControl.MinimumSize = new System.Drawing.Size(304, 161);
            this.editReplacementExpressionUserControl.Name = "editReplacementExpressionUserControl";
            this.editReplacementExpressionUserControl.ReplacementExpression = "";
            this.editReplacementExpressionUserControl.ReplacementExpressionInfoTextBackground = System.Drawing.SystemColors.Control;
            this.editReplacementExpressionUserControl.ReplacementExpressionInfoTextBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editReplacementExpressionUserControl.Size = new System.Drawing.Size(320, 165);
            this.editReplacementExpressionUserControl.TabIndex = 7;
            // 
            // panelBasicOptions
            // 
            this.panelBasicOptions.Controls.Add(this.chkCaseSensitive);
            this.panelBasicOptions.Controls.Add(this.chkEntireWordsOnly);
            this.panelBasicOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBasicOptions.Location = new System.Drawing.Point(0, 50);
            this.panelBasicOptions.Name = "panelBasicOptions";
            this.panelBasicOptions.Size = new System.Drawing.Size(329, 28);
            this.panelBasicOptions.TabIndex = 8;
            // 
            // panelContentPatternExpression
            // 
            this.panelContentPatternExpression.Controls.Add(this.btnEditContentPattern);
            this.panelContentPatternExpression.Controls.Add(this.lblContentFilter);
            this.panelContentPatternExpression.Controls.Add(this.txtContentFilter);
            this.panelContentPatternExpression.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContentPatternExpression.Location = new System.Drawing.Point(0, 0);
            this.panelContentPatternExpression.Name = "panelContentPatternExpression";
            this.panelContentPatternExpression.Size = new System.Drawing.Size(329, 50);
            this.panelContentPatternExpression.TabIndex = 9;
            // 
            // btnEditContentPattern
            // 
            this.btnEditContentPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditContentPattern.Location = new System.Drawing.Point(264, 19);
            this.btnEditContentPattern.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btnEditContentPattern.Name = "btnEditContentPattern";
            this.btnEditContentPattern.Size = new System.Drawing.Size(55, 23);
            this.btnEditContentPattern.TabIndex = 4;
            this.btnEditContentPattern.Text = "&Edit...";
            this.btnEditContentPattern.UseVisualStyleBackColor = true;
            this.btnEditContentPattern.Click += new System.EventHandler(this.btnEditContentPattern_Click);
            // 
            // panelMain
            // 
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Controls.Add(this.tableLayoutPanel);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(7, 6);
            this.panelMain.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(3);
            this.panelMain.Size = new System.Drawing.Size(341, 373);
            this.panelMain.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(9, 165);
            this.panel1.TabIndex = 10;
            // 
            // EditSearchCriteriaSimpleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 385);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(355, 369);
            this.Name = "EditSearchCriteriaSimpleForm";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelPath.ResumeLayout(false);
            this.panelPath.PerformLayout();
            this.panelFilenamePattern.ResumeLayout(false);
            this.panelFilenamePattern.PerformLayout();
            this.panelContentPattern.ResumeLayout(false);
            this.panelBasicOptions.ResumeLayout(false);
            this.panelBasicOptions.PerformLayout();
            this.panelContentPatternExpression.ResumeLayout(false);
            this.panelContentPatternExpression.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public EditSearchCriteriaSimpleForm() {
            InitializeComponent();
            // Must follow InitializeComponent, because the label, text box and check box passed
            // here are created there.
            editReplacementExpressionUserControl.Init(lblContentFilter, txtContentFilter, null, chkCaseSensitive);
        }
        
        #region Public properties

        /// <summary>
        /// Each read builds a fresh object, so edits to the returned criteria do not reach the
        /// form.
        /// </summary>
        public SearchCriteria DisplayedSearchCriteria { 
            get {
                SearchCriteria searchCriteria = new SearchCriteria();

                searchCriteria.AdvancedMode = false;

                // A whitespace-only path or file-name pattern is left out entirely rather than
                // added as blank text.
                if (!(string.IsNullOrWhiteSpace(txtPath.Text))) {
                    searchCriteria.PathsToSearch.Add(txtPath.Text);
                }

                searchCriteria.SubfoldersRecursion = chkSubfoldersRecursion.Checked;

                if (!(string.IsNullOrWhiteSpace(txtFilenamePattern.Text))) {
                    searchCriteria.FileNameFilters.Add(new NameFilter(
                        new Pattern(PatternType.FileSystemNamePattern, txtFilenamePattern.Text), NameFilterBehaviour.Search));
                }

                // Only an empty string is skipped here, so a content filter of "  " becomes an
                // exact-match pattern of two spaces.
                if (!string.IsNullOrEmpty(txtContentFilter.Text)) {
                    searchCriteria.ContentPattern = new Pattern(PatternType.ExactMatch, txtContentFilter.Text);
                }
                searchCriteria.ContentPatternCaseSensitive = chkCaseSensitive.Checked;
                searchCriteria.ContentPatternMatchEntireWordsOnly = chkEntireWordsOnly.Checked;

                // The replacement expression is taken only while the control reports replacement
                // enabled; otherwise the criteria carry null.
                searchCriteria.ReplacementExpression = editReplacementExpressionUserControl.IsReplacementEnabled ? 
                    editReplacementExpressionUserControl.ReplacementExpression : null;

                return searchCriteria;
            }
            set {
                // Only the first path and the first file-name filter are shown, so criteria with
                // two paths come back from the getter with just the first one.
                txtPath.Text = value.PathsToSearch.Count > 0 ? value.PathsToSearch[0] : null;
                chkSubfoldersRecursion.Checked = value.SubfoldersRecursion;
                txtFilenamePattern.Text = value.FileNameFilters.Count > 0 ? value.FileNameFilters[0].Pattern.Expression : string.Empty;
                txtContentFilter.Text = value.IsContentFilterEnabled ? value.ContentPattern.Expression : null;
                chkCaseSensitive.Checked = value.ContentPatternCaseSensitive;
                chkEntireWordsOnly.Checked = value.ContentPatternMatchEntireWordsOnly;
                editReplacementExpressionUserControl.IsReplacementEnabled = value.IsReplacementEnabled;
                editReplacementExpressionUserControl.ReplacementExpression = value.ReplacementExpression;

                // Setting Text in code does not raise Leave or MouseLeave, so the enabled state is
                // refreshed here explicitly.
                UpdateUIStatus();
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The dialog starts from the typed path, else from lastSelectedRootPath, else from the My
        /// Computer root.
        /// </summary>
        private void btnBrowseFolder_Click(object sender, EventArgs e) {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (!string.IsNullOrWhiteSpace(txtPath.Text)) {
                folderBrowserDialog.SelectedPath = txtPath.Text;
            }
            else {
                if (lastSelectedRootPath != null) {
                    folderBrowserDialog.SelectedPath = lastSelectedRootPath;
                }
                else {
                    folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
                }
            }
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK) {
                txtPath.Text = folderBrowserDialog.SelectedPath;
                DirectoryInfo directoryInfo = new DirectoryInfo(folderBrowserDialog.SelectedPath);
                // Picking C:\Data\Logs stores C:\Data, so the next browse on a blank path opens
                // one level above the last pick; picking C:\ has no parent and stores null.
                lastSelectedRootPath = directoryInfo.Parent != null ? directoryInfo.Parent.FullName : null;
            }
            folderBrowserDialog.Dispose();
        }

        private void txtPath_DragEnter(object sender, DragEventArgs e) {
            // Accepts a drop only when exactly one item is dragged; two or more items show the
            // no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) &&
                ((string[]) e.Data.GetData(DataFormats.FileDrop)).Length == 1) {
                e.Effect = DragDropEffects.Copy;
            }
            else {
                e.Effect = DragDropEffects.None;
            }
        }

        private void txtPath_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                // The dropped item may be a file rather than a folder; that is only caught later
                // by TryValidate, because Directory.Exists is false for files.
                txtPath.Text = fileNames[0];
            }
        }

        /// <summary>
        /// A blank path passes; only a non-blank path that is not an existing directory fails, with
        /// the error shown against the path box.
        /// </summary>
        public bool TryValidate() {
            if (!string.IsNullOrWhiteSpace(txtPath.Text) && !Directory.Exists(txtPath.Text)) {
                UIHelpers.ShowErrorMessageBox(txtPath, string.Format(Resources.EditSearchCriteriaSimpleFormStrings.strPathNotExists, txtPath.Text));
                return false;
            }
            return true;
        }

        private void chkEnableReplacement_CheckedChanged(object sender, EventArgs e) {
            UpdateUIStatus();
        }

        private void UpdateUIStatus() {
            // Whitespace counts as text here, so "  " still enables the case, whole-word and
            // replacement controls.
            chkCaseSensitive.Enabled = chkEntireWordsOnly.Enabled = editReplacementExpressionUserControl.Enabled = !string.IsNullOrEmpty(txtContentFilter.Text); 
        }

        /// <summary>
        /// Without a TextChanged handler, the enabled state catches up when focus leaves the
        /// content box.
        /// </summary>
        private void txtContentFilter_Leave(object sender, EventArgs e) {
            UpdateUIStatus();
        }

        private void btnEditContentPattern_Click(object sender, EventArgs e) {
            UIHelpers.EditText(txtContentFilter, Resources.EditSearchCriteriaSimpleFormStrings.strEditFileContentFilter);
        }

        /// <summary>
        /// Also refreshes when the pointer leaves the box, so the state can update while focus is
        /// still inside it.
        /// </summary>
        private void txtContentFilter_MouseLeave(object sender, EventArgs e) {
            UpdateUIStatus();
        }

        /// <summary>
        /// The label click handlers move focus to the text box that each label names.
        /// </summary>
        private void lblPath_Click(object sender, EventArgs e) {
            txtPath.Focus();
        }

        private void lblFilenamePattern_Click(object sender, EventArgs e) {
            txtFilenamePattern.Focus();
        }

        private void lblContentFilter_Click(object sender, EventArgs e) {
            txtContentFilter.Focus();
        }

        #endregion Private methods

    } // class EditSearchCriteriaSimpleForm

} // namespace SearchTextFilePro
