using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    partial class EditSearchCriteriaAdvancedForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePaths = new System.Windows.Forms.TabPage();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.btnAddPath = new System.Windows.Forms.Button();
            this.lstPaths = new System.Windows.Forms.ListBox();
            this.btnRemovePath = new System.Windows.Forms.Button();
            this.chkSubfoldersRecursion = new System.Windows.Forms.CheckBox();
            this.chkLimitRecursionDepth = new System.Windows.Forms.CheckBox();
            this.nudMaxRecursionDepth = new System.Windows.Forms.NumericUpDown();
            this.chkBacktrackAtFirstMatch = new System.Windows.Forms.CheckBox();
            this.tabPageFolderNameFilters = new System.Windows.Forms.TabPage();
            this.lblFolderNameFilters = new System.Windows.Forms.Label();
            this.lstFolderNameFilters = new System.Windows.Forms.ListBox();
            this.btnRemoveFolderNameFilter = new System.Windows.Forms.Button();
            this.lblFolderNameFilterBehaviour = new System.Windows.Forms.Label();
            this.cmbFolderNameFilterBehaviour = new System.Windows.Forms.ComboBox();
            this.lblFolderNameFilterPatternType = new System.Windows.Forms.Label();
            this.cmbFolderNameFilterPatternType = new System.Windows.Forms.ComboBox();
            this.lblFolderNameFilterExpression = new System.Windows.Forms.Label();
            this.txtFolderNameFilterExpression = new System.Windows.Forms.TextBox();
            this.btnEditFolderNameFilterExpression = new System.Windows.Forms.Button();
            this.btnAddFolderNameFilter = new System.Windows.Forms.Button();
            this.tabPageFileNameFilters = new System.Windows.Forms.TabPage();
            this.lblFileNameFilters = new System.Windows.Forms.Label();
            this.lstFileNameFilters = new System.Windows.Forms.ListBox();
            this.btnRemoveFileNameFilter = new System.Windows.Forms.Button();
            this.lblFileNameFilterBehaviour = new System.Windows.Forms.Label();
            this.cmbFileNameFilterBehaviour = new System.Windows.Forms.ComboBox();
            this.lblFileNameFilterPatternType = new System.Windows.Forms.Label();
            this.cmbFileNameFilterPatternType = new System.Windows.Forms.ComboBox();
            this.lblFileNameFilterExpression = new System.Windows.Forms.Label();
            this.txtFileNameFilterExpression = new System.Windows.Forms.TextBox();
            this.btnEditFileNameFilterExpression = new System.Windows.Forms.Button();
            this.btnAddFileNameFilter = new System.Windows.Forms.Button();
            this.tabPageContent = new System.Windows.Forms.TabPage();
            this.lblContentPattern = new System.Windows.Forms.Label();
            this.txtContentPattern = new System.Windows.Forms.TextBox();
            this.btnEditContentPattern = new System.Windows.Forms.Button();
            this.chkContentPatternIsRegularExpression = new System.Windows.Forms.CheckBox();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.chkEntireWordsOnly = new System.Windows.Forms.CheckBox();
            this.chkSkipFileAfterFirstMatch = new System.Windows.Forms.CheckBox();
            this.lblFileEncoding = new System.Windows.Forms.Label();
            this.cmbFileEncoding = new System.Windows.Forms.ComboBox();
            this.editReplacementExpressionUserControl = new SearchTextFilePro.EditReplacementExpressionUserControl();
            this.tabControl.SuspendLayout();
            this.tabPagePaths.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecursionDepth)).BeginInit();
            this.tabPageFolderNameFilters.SuspendLayout();
            this.tabPageFileNameFilters.SuspendLayout();
            this.tabPageContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPagePaths);
            this.tabControl.Controls.Add(this.tabPageFolderNameFilters);
            this.tabControl.Controls.Add(this.tabPageFileNameFilters);
            this.tabControl.Controls.Add(this.tabPageContent);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(7, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(386, 368);
            this.tabControl.TabIndex = 0;
            // 
            // tabPagePaths
            // 
            this.tabPagePaths.Controls.Add(this.lblPath);
            this.tabPagePaths.Controls.Add(this.txtPath);
            this.tabPagePaths.Controls.Add(this.btnBrowseFolder);
            this.tabPagePaths.Controls.Add(this.btnAddPath);
            this.tabPagePaths.Controls.Add(this.lstPaths);
            this.tabPagePaths.Controls.Add(this.btnRemovePath);
            this.tabPagePaths.Controls.Add(this.chkSubfoldersRecursion);
            this.tabPagePaths.Controls.Add(this.chkLimitRecursionDepth);
            this.tabPagePaths.Controls.Add(this.nudMaxRecursionDepth);
            this.tabPagePaths.Controls.Add(this.chkBacktrackAtFirstMatch);
            this.tabPagePaths.Location = new System.Drawing.Point(4, 22);
            this.tabPagePaths.Name = "tabPagePaths";
            this.tabPagePaths.Size = new System.Drawing.Size(378, 342);
            this.tabPagePaths.TabIndex = 0;
            this.tabPagePaths.Text = "Paths";
            this.tabPagePaths.UseVisualStyleBackColor = true;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(3, 3);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(95, 13);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "&PATHS to search:";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPath.Location = new System.Drawing.Point(6, 19);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(206, 20);
            this.txtPath.TabIndex = 1;
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowseFolder.Location = new System.Drawing.Point(216, 17);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(77, 23);
            this.btnBrowseFolder.TabIndex = 2;
            this.btnBrowseFolder.Text = "&Browse...";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // btnAddPath
            // 
            this.btnAddPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPath.Image = Properties.Resources.add_folder;
            this.btnAddPath.Location = new System.Drawing.Point(297, 17);
            this.btnAddPath.Name = "btnAddPath";
            this.btnAddPath.Size = new System.Drawing.Size(75, 23);
            this.btnAddPath.TabIndex = 3;
            this.btnAddPath.Text = "&Add";
            this.btnAddPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddPath.UseVisualStyleBackColor = true;
            this.btnAddPath.Click += new System.EventHandler(this.btnAddPath_Click);
            // 
            // lstPaths
            // 
            this.lstPaths.AllowDrop = true;
            this.lstPaths.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstPaths.IntegralHeight = false;
            this.lstPaths.Location = new System.Drawing.Point(6, 45);
            this.lstPaths.Name = "lstPaths";
            this.lstPaths.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstPaths.Size = new System.Drawing.Size(287, 200);
            this.lstPaths.TabIndex = 4;
            this.lstPaths.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstPaths_DragDrop);
            this.lstPaths.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstPaths_DragEnter);
            // 
            // btnRemovePath
            // 
            this.btnRemovePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemovePath.Image = Properties.Resources.minus;
            this.btnRemovePath.Location = new System.Drawing.Point(297, 45);
            this.btnRemovePath.Name = "btnRemovePath";
            this.btnRemovePath.Size = new System.Drawing.Size(75, 23);
            this.btnRemovePath.TabIndex = 5;
            this.btnRemovePath.Text = "&Remove";
            this.btnRemovePath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemovePath.UseVisualStyleBackColor = true;
            this.btnRemovePath.Click += new System.EventHandler(this.btnRemovePath_Click);
            // 
            // chkSubfoldersRecursion
            // 
            this.chkSubfoldersRecursion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkSubfoldersRecursion.AutoSize = true;
            this.chkSubfoldersRecursion.Checked = true;
            this.chkSubfoldersRecursion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSubfoldersRecursion.Location = new System.Drawing.Point(6, 255);
            this.chkSubfoldersRecursion.Name = "chkSubfoldersRecursion";
            this.chkSubfoldersRecursion.Size = new System.Drawing.Size(111, 17);
            this.chkSubfoldersRecursion.TabIndex = 6;
            this.chkSubfoldersRecursion.Text = "&Search subfolders";
            this.chkSubfoldersRecursion.UseVisualStyleBackColor = true;
            this.chkSubfoldersRecursion.CheckedChanged += new System.EventHandler(this.UpdateUIStatus);
            // 
            // chkLimitRecursionDepth
            // 
            this.chkLimitRecursionDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkLimitRecursionDepth.AutoSize = true;
            this.chkLimitRecursionDepth.Location = new System.Drawing.Point(22, 280);
            this.chkLimitRecursionDepth.Name = "chkLimitRecursionDepth";
            this.chkLimitRecursionDepth.Size = new System.Drawing.Size(160, 17);
            this.chkLimitRecursionDepth.TabIndex = 7;
            this.chkLimitRecursionDepth.Text = "&Limit subfolder levels to:";
            this.chkLimitRecursionDepth.UseVisualStyleBackColor = true;
            this.chkLimitRecursionDepth.CheckedChanged += new System.EventHandler(this.UpdateUIStatus);
            // 
            // nudMaxRecursionDepth
            // 
            this.nudMaxRecursionDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMaxRecursionDepth.Location = new System.Drawing.Point(190, 279);
            this.nudMaxRecursionDepth.Maximum = new decimal(new int[] {
            int.MaxValue,
            0,
            0,
            0});
            this.nudMaxRecursionDepth.Name = "nudMaxRecursionDepth";
            this.nudMaxRecursionDepth.Size = new System.Drawing.Size(60, 20);
            this.nudMaxRecursionDepth.TabIndex = 8;
            this.nudMaxRecursionDepth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkBacktrackAtFirstMatch
            // 
            this.chkBacktrackAtFirstMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkBacktrackAtFirstMatch.AutoSize = true;
            this.chkBacktrackAtFirstMatch.Location = new System.Drawing.Point(6, 305);
            this.chkBacktrackAtFirstMatch.Name = "chkBacktrackAtFirstMatch";
            this.chkBacktrackAtFirstMatch.Size = new System.Drawing.Size(300, 17);
            this.chkBacktrackAtFirstMatch.TabIndex = 9;
            this.chkBacktrackAtFirstMatch.Text = "Leave a folder and its subfolders at its first &match";
            this.chkBacktrackAtFirstMatch.UseVisualStyleBackColor = true;
            // 
            // tabPageFolderNameFilters
            // 
            this.tabPageFolderNameFilters.Controls.Add(this.lblFolderNameFilters);
            this.tabPageFolderNameFilters.Controls.Add(this.lstFolderNameFilters);
            this.tabPageFolderNameFilters.Controls.Add(this.btnRemoveFolderNameFilter);
            this.tabPageFolderNameFilters.Controls.Add(this.lblFolderNameFilterBehaviour);
            this.tabPageFolderNameFilters.Controls.Add(this.cmbFolderNameFilterBehaviour);
            this.tabPageFolderNameFilters.Controls.Add(this.lblFolderNameFilterPatternType);
            this.tabPageFolderNameFilters.Controls.Add(this.cmbFolderNameFilterPatternType);
            this.tabPageFolderNameFilters.Controls.Add(this.lblFolderNameFilterExpression);
            this.tabPageFolderNameFilters.Controls.Add(this.txtFolderNameFilterExpression);
            this.tabPageFolderNameFilters.Controls.Add(this.btnEditFolderNameFilterExpression);
            this.tabPageFolderNameFilters.Controls.Add(this.btnAddFolderNameFilter);
            this.tabPageFolderNameFilters.Location = new System.Drawing.Point(4, 22);
            this.tabPageFolderNameFilters.Name = "tabPageFolderNameFilters";
            this.tabPageFolderNameFilters.Size = new System.Drawing.Size(378, 342);
            this.tabPageFolderNameFilters.TabIndex = 1;
            this.tabPageFolderNameFilters.Text = "Folder names";
            this.tabPageFolderNameFilters.UseVisualStyleBackColor = true;
            // 
            // lblFolderNameFilters
            // 
            this.lblFolderNameFilters.AutoSize = true;
            this.lblFolderNameFilters.Location = new System.Drawing.Point(3, 3);
            this.lblFolderNameFilters.Name = "lblFolderNameFilters";
            this.lblFolderNameFilters.Size = new System.Drawing.Size(120, 13);
            this.lblFolderNameFilters.TabIndex = 0;
            this.lblFolderNameFilters.Text = "FOLDER NAME filters:";
            // 
            // lstFolderNameFilters
            // 
            this.lstFolderNameFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFolderNameFilters.IntegralHeight = false;
            this.lstFolderNameFilters.Location = new System.Drawing.Point(6, 19);
            this.lstFolderNameFilters.Name = "lstFolderNameFilters";
            this.lstFolderNameFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFolderNameFilters.Size = new System.Drawing.Size(287, 210);
            this.lstFolderNameFilters.TabIndex = 1;
            // 
            // btnRemoveFolderNameFilter
            // 
            this.btnRemoveFolderNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFolderNameFilter.Image = Properties.Resources.minus;
            this.btnRemoveFolderNameFilter.Location = new System.Drawing.Point(297, 19);
            this.btnRemoveFolderNameFilter.Name = "btnRemoveFolderNameFilter";
            this.btnRemoveFolderNameFilter.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveFolderNameFilter.TabIndex = 2;
            this.btnRemoveFolderNameFilter.Text = "&Remove";
            this.btnRemoveFolderNameFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFolderNameFilter.UseVisualStyleBackColor = true;
            this.btnRemoveFolderNameFilter.Click += new System.EventHandler(this.btnRemoveFolderNameFilter_Click);
            // 
            // lblFolderNameFilterBehaviour
            // 
            this.lblFolderNameFilterBehaviour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFolderNameFilterBehaviour.AutoSize = true;
            this.lblFolderNameFilterBehaviour.Location = new System.Drawing.Point(3, 238);
            this.lblFolderNameFilterBehaviour.Name = "lblFolderNameFilterBehaviour";
            this.lblFolderNameFilterBehaviour.Size = new System.Drawing.Size(40, 13);
            this.lblFolderNameFilterBehaviour.TabIndex = 3;
            this.lblFolderNameFilterBehaviour.Text = "&Action:";
            // 
            // cmbFolderNameFilterBehaviour
            // 
            this.cmbFolderNameFilterBehaviour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFolderNameFilterBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFolderNameFilterBehaviour.Location = new System.Drawing.Point(6, 254);
            this.cmbFolderNameFilterBehaviour.Name = "cmbFolderNameFilterBehaviour";
            this.cmbFolderNameFilterBehaviour.Size = new System.Drawing.Size(118, 21);
            this.cmbFolderNameFilterBehaviour.TabIndex = 4;
            // 
            // lblFolderNameFilterPatternType
            // 
            this.lblFolderNameFilterPatternType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFolderNameFilterPatternType.AutoSize = true;
            this.lblFolderNameFilterPatternType.Location = new System.Drawing.Point(130, 238);
            this.lblFolderNameFilterPatternType.Name = "lblFolderNameFilterPatternType";
            this.lblFolderNameFilterPatternType.Size = new System.Drawing.Size(70, 13);
            this.lblFolderNameFilterPatternType.TabIndex = 5;
            this.lblFolderNameFilterPatternType.Text = "Pattern &type:";
            // 
            // cmbFolderNameFilterPatternType
            // 
            this.cmbFolderNameFilterPatternType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFolderNameFilterPatternType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFolderNameFilterPatternType.Location = new System.Drawing.Point(133, 254);
            this.cmbFolderNameFilterPatternType.Name = "cmbFolderNameFilterPatternType";
            this.cmbFolderNameFilterPatternType.Size = new System.Drawing.Size(160, 21);
            this.cmbFolderNameFilterPatternType.TabIndex = 6;
            // 
            // lblFolderNameFilterExpression
            // 
            this.lblFolderNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFolderNameFilterExpression.AutoSize = true;
            this.lblFolderNameFilterExpression.Location = new System.Drawing.Point(3, 282);
            this.lblFolderNameFilterExpression.Name = "lblFolderNameFilterExpression";
            this.lblFolderNameFilterExpression.Size = new System.Drawing.Size(125, 13);
            this.lblFolderNameFilterExpression.TabIndex = 7;
            this.lblFolderNameFilterExpression.Text = "FOLDER NAME &pattern:";
            // 
            // txtFolderNameFilterExpression
            // 
            this.txtFolderNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolderNameFilterExpression.Location = new System.Drawing.Point(6, 298);
            this.txtFolderNameFilterExpression.Name = "txtFolderNameFilterExpression";
            this.txtFolderNameFilterExpression.Size = new System.Drawing.Size(228, 20);
            this.txtFolderNameFilterExpression.TabIndex = 8;
            // 
            // btnEditFolderNameFilterExpression
            // 
            this.btnEditFolderNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditFolderNameFilterExpression.Location = new System.Drawing.Point(238, 296);
            this.btnEditFolderNameFilterExpression.Name = "btnEditFolderNameFilterExpression";
            this.btnEditFolderNameFilterExpression.Size = new System.Drawing.Size(55, 23);
            this.btnEditFolderNameFilterExpression.TabIndex = 9;
            this.btnEditFolderNameFilterExpression.Text = "&Edit...";
            this.btnEditFolderNameFilterExpression.UseVisualStyleBackColor = true;
            this.btnEditFolderNameFilterExpression.Click += new System.EventHandler(this.btnEditFolderNameFilterExpression_Click);
            // 
            // btnAddFolderNameFilter
            // 
            this.btnAddFolderNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFolderNameFilter.Image = Properties.Resources.plus;
            this.btnAddFolderNameFilter.Location = new System.Drawing.Point(297, 296);
            this.btnAddFolderNameFilter.Name = "btnAddFolderNameFilter";
            this.btnAddFolderNameFilter.Size = new System.Drawing.Size(75, 23);
            this.btnAddFolderNameFilter.TabIndex = 10;
            this.btnAddFolderNameFilter.Text = "A&dd";
            this.btnAddFolderNameFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFolderNameFilter.UseVisualStyleBackColor = true;
            this.btnAddFolderNameFilter.Click += new System.EventHandler(this.btnAddFolderNameFilter_Click);
            // 
            // tabPageFileNameFilters
            // 
            this.tabPageFileNameFilters.Controls.Add(this.lblFileNameFilters);
            this.tabPageFileNameFilters.Controls.Add(this.lstFileNameFilters);
            this.tabPageFileNameFilters.Controls.Add(this.btnRemoveFileNameFilter);
            this.tabPageFileNameFilters.Controls.Add(this.lblFileNameFilterBehaviour);
            this.tabPageFileNameFilters.Controls.Add(this.cmbFileNameFilterBehaviour);
            this.tabPageFileNameFilters.Controls.Add(this.lblFileNameFilterPatternType);
            this.tabPageFileNameFilters.Controls.Add(this.cmbFileNameFilterPatternType);
            this.tabPageFileNameFilters.Controls.Add(this.lblFileNameFilterExpression);
            this.tabPageFileNameFilters.Controls.Add(this.txtFileNameFilterExpression);
            this.tabPageFileNameFilters.Controls.Add(this.btnEditFileNameFilterExpression);
            this.tabPageFileNameFilters.Controls.Add(this.btnAddFileNameFilter);
            this.tabPageFileNameFilters.Location = new System.Drawing.Point(4, 22);
            this.tabPageFileNameFilters.Name = "tabPageFileNameFilters";
            this.tabPageFileNameFilters.Size = new System.Drawing.Size(378, 342);
            this.tabPageFileNameFilters.TabIndex = 2;
            this.tabPageFileNameFilters.Text = "File names";
            this.tabPageFileNameFilters.UseVisualStyleBackColor = true;
            // 
            // lblFileNameFilters
            // 
            this.lblFileNameFilters.AutoSize = true;
            this.lblFileNameFilters.Location = new System.Drawing.Point(3, 3);
            this.lblFileNameFilters.Name = "lblFileNameFilters";
            this.lblFileNameFilters.Size = new System.Drawing.Size(105, 13);
            this.lblFileNameFilters.TabIndex = 0;
            this.lblFileNameFilters.Text = "FILE NAME filters:";
            // 
            // lstFileNameFilters
            // 
            this.lstFileNameFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstFileNameFilters.IntegralHeight = false;
            this.lstFileNameFilters.Location = new System.Drawing.Point(6, 19);
            this.lstFileNameFilters.Name = "lstFileNameFilters";
            this.lstFileNameFilters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFileNameFilters.Size = new System.Drawing.Size(287, 210);
            this.lstFileNameFilters.TabIndex = 1;
            // 
            // btnRemoveFileNameFilter
            // 
            this.btnRemoveFileNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFileNameFilter.Image = Properties.Resources.minus;
            this.btnRemoveFileNameFilter.Location = new System.Drawing.Point(297, 19);
            this.btnRemoveFileNameFilter.Name = "btnRemoveFileNameFilter";
            this.btnRemoveFileNameFilter.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveFileNameFilter.TabIndex = 2;
            this.btnRemoveFileNameFilter.Text = "&Remove";
            this.btnRemoveFileNameFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveFileNameFilter.UseVisualStyleBackColor = true;
            this.btnRemoveFileNameFilter.Click += new System.EventHandler(this.btnRemoveFileNameFilter_Click);
            // 
            // lblFileNameFilterBehaviour
            // 
            this.lblFileNameFilterBehaviour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileNameFilterBehaviour.AutoSize = true;
            this.lblFileNameFilterBehaviour.Location = new System.Drawing.Point(3, 238);
            this.lblFileNameFilterBehaviour.Name = "lblFileNameFilterBehaviour";
            this.lblFileNameFilterBehaviour.Size = new System.Drawing.Size(40, 13);
            this.lblFileNameFilterBehaviour.TabIndex = 3;
            this.lblFileNameFilterBehaviour.Text = "&Action:";
            // 
            // cmbFileNameFilterBehaviour
            // 
            this.cmbFileNameFilterBehaviour.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFileNameFilterBehaviour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileNameFilterBehaviour.Location = new System.Drawing.Point(6, 254);
            this.cmbFileNameFilterBehaviour.Name = "cmbFileNameFilterBehaviour";
            this.cmbFileNameFilterBehaviour.Size = new System.Drawing.Size(118, 21);
            this.cmbFileNameFilterBehaviour.TabIndex = 4;
            // 
            // lblFileNameFilterPatternType
            // 
            this.lblFileNameFilterPatternType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileNameFilterPatternType.AutoSize = true;
            this.lblFileNameFilterPatternType.Location = new System.Drawing.Point(130, 238);
            this.lblFileNameFilterPatternType.Name = "lblFileNameFilterPatternType";
            this.lblFileNameFilterPatternType.Size = new System.Drawing.Size(70, 13);
            this.lblFileNameFilterPatternType.TabIndex = 5;
            this.lblFileNameFilterPatternType.Text = "Pattern &type:";
            // 
            // cmbFileNameFilterPatternType
            // 
            this.cmbFileNameFilterPatternType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFileNameFilterPatternType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileNameFilterPatternType.Location = new System.Drawing.Point(133, 254);
            this.cmbFileNameFilterPatternType.Name = "cmbFileNameFilterPatternType";
            this.cmbFileNameFilterPatternType.Size = new System.Drawing.Size(160, 21);
            this.cmbFileNameFilterPatternType.TabIndex = 6;
            // 
            // lblFileNameFilterExpression
            // 
            this.lblFileNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFileNameFilterExpression.AutoSize = true;
            this.lblFileNameFilterExpression.Location = new System.Drawing.Point(3, 282);
            this.lblFileNameFilterExpression.Name = "lblFileNameFilterExpression";
            this.lblFileNameFilterExpression.Size = new System.Drawing.Size(110, 13);
            this.lblFileNameFilterExpression.TabIndex = 7;
            this.lblFileNameFilterExpression.Text = "FILE NAME &pattern:";
            // 
            // txtFileNameFilterExpression
            // 
            this.txtFileNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileNameFilterExpression.Location = new System.Drawing.Point(6, 298);
            this.txtFileNameFilterExpression.Name = "txtFileNameFilterExpression";
            this.txtFileNameFilterExpression.Size = new System.Drawing.Size(228, 20);
            this.txtFileNameFilterExpression.TabIndex = 8;
            // 
            // btnEditFileNameFilterExpression
            // 
            this.btnEditFileNameFilterExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditFileNameFilterExpression.Location = new System.Drawing.Point(238, 296);
            this.btnEditFileNameFilterExpression.Name = "btnEditFileNameFilterExpression";
            this.btnEditFileNameFilterExpression.Size = new System.Drawing.Size(55, 23);
            this.btnEditFileNameFilterExpression.TabIndex = 9;
            this.btnEditFileNameFilterExpression.Text = "&Edit...";
            this.btnEditFileNameFilterExpression.UseVisualStyleBackColor = true;
            this.btnEditFileNameFilterExpression.Click += new System.EventHandler(this.btnEditFileNameFilterExpression_Click);
            // 
            // btnAddFileNameFilter
            // 
            this.btnAddFileNameFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFileNameFilter.Image = Properties.Resources.plus;
            this.btnAddFileNameFilter.Location = new System.Drawing.Point(297, 296);
            this.btnAddFileNameFilter.Name = "btnAddFileNameFilter";
            this.btnAddFileNameFilter.Size = new System.Drawing.Size(75, 23);
            this.btnAddFileNameFilter.TabIndex = 10;
            this.btnAddFileNameFilter.Text = "A&dd";
            this.btnAddFileNameFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddFileNameFilter.UseVisualStyleBackColor = true;
            this.btnAddFileNameFilter.Click += new System.EventHandler(this.btnAddFileNameFilter_Click);
            // 
            // tabPageContent
            // 
            this.tabPageContent.Controls.Add(this.lblContentPattern);
            this.tabPageContent.Controls.Add(this.txtContentPattern);
            this.tabPageContent.Controls.Add(this.btnEditContentPattern);
            this.tabPageContent.Controls.Add(this.chkContentPatternIsRegularExpression);
            this.tabPageContent.Controls.Add(this.chkCaseSensitive);
            this.tabPageContent.Controls.Add(this.chkEntireWordsOnly);
            this.tabPageContent.Controls.Add(this.chkSkipFileAfterFirstMatch);
            this.tabPageContent.Controls.Add(this.lblFileEncoding);
            this.tabPageContent.Controls.Add(this.cmbFileEncoding);
            this.tabPageContent.Controls.Add(this.editReplacementExpressionUserControl);
            this.tabPageContent.Location = new System.Drawing.Point(4, 22);
            this.tabPageContent.Name = "tabPageContent";
            this.tabPageContent.Size = new System.Drawing.Size(378, 342);
            this.tabPageContent.TabIndex = 3;
            this.tabPageContent.Text = "Content";
            this.tabPageContent.UseVisualStyleBackColor = true;
            // 
            // lblContentPattern
            // 
            this.lblContentPattern.AutoSize = true;
            this.lblContentPattern.Location = new System.Drawing.Point(3, 3);
            this.lblContentPattern.Name = "lblContentPattern";
            this.lblContentPattern.Size = new System.Drawing.Size(145, 13);
            this.lblContentPattern.TabIndex = 0;
            this.lblContentPattern.Text = "FILE &CONTENT filter pattern:";
            // 
            // txtContentPattern
            // 
            this.txtContentPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContentPattern.Location = new System.Drawing.Point(6, 19);
            this.txtContentPattern.Name = "txtContentPattern";
            this.txtContentPattern.Size = new System.Drawing.Size(307, 20);
            this.txtContentPattern.TabIndex = 1;
            this.txtContentPattern.TextChanged += new System.EventHandler(this.UpdateUIStatus);
            // 
            // btnEditContentPattern
            // 
            this.btnEditContentPattern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditContentPattern.Location = new System.Drawing.Point(317, 17);
            this.btnEditContentPattern.Name = "btnEditContentPattern";
            this.btnEditContentPattern.Size = new System.Drawing.Size(55, 23);
            this.btnEditContentPattern.TabIndex = 2;
            this.btnEditContentPattern.Text = "&Edit...";
            this.btnEditContentPattern.UseVisualStyleBackColor = true;
            this.btnEditContentPattern.Click += new System.EventHandler(this.btnEditContentPattern_Click);
            // 
            // chkContentPatternIsRegularExpression
            // 
            this.chkContentPatternIsRegularExpression.AutoSize = true;
            this.chkContentPatternIsRegularExpression.Location = new System.Drawing.Point(6, 44);
            this.chkContentPatternIsRegularExpression.Name = "chkContentPatternIsRegularExpression";
            this.chkContentPatternIsRegularExpression.Size = new System.Drawing.Size(116, 17);
            this.chkContentPatternIsRegularExpression.TabIndex = 3;
            this.chkContentPatternIsRegularExpression.Text = "&Regular expression";
            this.chkContentPatternIsRegularExpression.UseVisualStyleBackColor = true;
            this.chkContentPatternIsRegularExpression.CheckedChanged += new System.EventHandler(this.UpdateUIStatus);
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(170, 44);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkCaseSensitive.TabIndex = 4;
            this.chkCaseSensitive.Text = "Case &sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // chkEntireWordsOnly
            // 
            this.chkEntireWordsOnly.AutoSize = true;
            this.chkEntireWordsOnly.Location = new System.Drawing.Point(6, 66);
            this.chkEntireWordsOnly.Name = "chkEntireWordsOnly";
            this.chkEntireWordsOnly.Size = new System.Drawing.Size(106, 17);
            this.chkEntireWordsOnly.TabIndex = 5;
            this.chkEntireWordsOnly.Text = "Entire &words only";
            this.chkEntireWordsOnly.UseVisualStyleBackColor = true;
            // 
            // chkSkipFileAfterFirstMatch
            // 
            this.chkSkipFileAfterFirstMatch.AutoSize = true;
            this.chkSkipFileAfterFirstMatch.Location = new System.Drawing.Point(170, 66);
            this.chkSkipFileAfterFirstMatch.Name = "chkSkipFileAfterFirstMatch";
            this.chkSkipFileAfterFirstMatch.Size = new System.Drawing.Size(150, 17);
            this.chkSkipFileAfterFirstMatch.TabIndex = 6;
            this.chkSkipFileAfterFirstMatch.Text = "Skip file after &first match";
            this.chkSkipFileAfterFirstMatch.UseVisualStyleBackColor = true;
            // 
            // lblFileEncoding
            // 
            this.lblFileEncoding.AutoSize = true;
            this.lblFileEncoding.Location = new System.Drawing.Point(3, 93);
            this.lblFileEncoding.Name = "lblFileEncoding";
            this.lblFileEncoding.Size = new System.Drawing.Size(75, 13);
            this.lblFileEncoding.TabIndex = 7;
            this.lblFileEncoding.Text = "File e&ncoding:";
            // 
            // cmbFileEncoding
            // 
            this.cmbFileEncoding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFileEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileEncoding.Location = new System.Drawing.Point(90, 89);
            this.cmbFileEncoding.Name = "cmbFileEncoding";
            this.cmbFileEncoding.Size = new System.Drawing.Size(282, 21);
            this.cmbFileEncoding.TabIndex = 8;
            // 
            // editReplacementExpressionUserControl
            // 
            this.editReplacementExpressionUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editReplacementExpressionUserControl.IsReplacementEnabled = false;
            this.editReplacementExpressionUserControl.Location = new System.Drawing.Point(6, 116);
            this.editReplacementExpressionUserControl.MinimumSize = new System.Drawing.Size(304, 161);
            this.editReplacementExpressionUserControl.Name = "editReplacementExpressionUserControl";
            this.editReplacementExpressionUserControl.ReplacementExpression = "";
            this.editReplacementExpressionUserControl.ReplacementExpressionInfoTextBackground = System.Drawing.SystemColors.Control;
            this.editReplacementExpressionUserControl.ReplacementExpressionInfoTextBorderStyle = System.Windows.Forms.BorderStyle.None;
            this.editReplacementExpressionUserControl.Size = new System.Drawing.Size(366, 220);
            this.editReplacementExpressionUserControl.TabIndex = 9;
            // 
            // EditSearchCriteriaAdvancedForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 380);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(400, 380);
            this.Name = "EditSearchCriteriaAdvancedForm";
            this.Padding = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.tabControl.ResumeLayout(false);
            this.tabPagePaths.ResumeLayout(false);
            this.tabPagePaths.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecursionDepth)).EndInit();
            this.tabPageFolderNameFilters.ResumeLayout(false);
            this.tabPageFolderNameFilters.PerformLayout();
            this.tabPageFileNameFilters.ResumeLayout(false);
            this.tabPageFileNameFilters.PerformLayout();
            this.tabPageContent.ResumeLayout(false);
            this.tabPageContent.PerformLayout();
            this.ResumeLayout(false);
        }

        private TabControl tabControl;
        private TabPage tabPagePaths;
        private Label lblPath;
        private TextBox txtPath;
        private Button btnBrowseFolder;
        private Button btnAddPath;
        private ListBox lstPaths;
        private Button btnRemovePath;
        private CheckBox chkSubfoldersRecursion;
        private CheckBox chkLimitRecursionDepth;
        private NumericUpDown nudMaxRecursionDepth;
        private CheckBox chkBacktrackAtFirstMatch;
        private TabPage tabPageFolderNameFilters;
        private Label lblFolderNameFilters;
        private ListBox lstFolderNameFilters;
        private Button btnRemoveFolderNameFilter;
        private Label lblFolderNameFilterBehaviour;
        private ComboBox cmbFolderNameFilterBehaviour;
        private Label lblFolderNameFilterPatternType;
        private ComboBox cmbFolderNameFilterPatternType;
        private Label lblFolderNameFilterExpression;
        private TextBox txtFolderNameFilterExpression;
        private Button btnEditFolderNameFilterExpression;
        private Button btnAddFolderNameFilter;
        private TabPage tabPageFileNameFilters;
        private Label lblFileNameFilters;
        private ListBox lstFileNameFilters;
        private Button btnRemoveFileNameFilter;
        private Label lblFileNameFilterBehaviour;
        private ComboBox cmbFileNameFilterBehaviour;
        private Label lblFileNameFilterPatternType;
        private ComboBox cmbFileNameFilterPatternType;
        private Label lblFileNameFilterExpression;
        private TextBox txtFileNameFilterExpression;
        private Button btnEditFileNameFilterExpression;
        private Button btnAddFileNameFilter;
        private TabPage tabPageContent;
        private Label lblContentPattern;
        private TextBox txtContentPattern;
        private Button btnEditContentPattern;
        private CheckBox chkContentPatternIsRegularExpression;
        private CheckBox chkCaseSensitive;
        private CheckBox chkEntireWordsOnly;
        private CheckBox chkSkipFileAfterFirstMatch;
        private Label lblFileEncoding;
        private ComboBox cmbFileEncoding;
        private EditReplacementExpressionUserControl editReplacementExpressionUserControl;
    }
}
