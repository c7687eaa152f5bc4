namespace SearchTextFilePro
{
	partial class SearcherControllerForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
			System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
			System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearcherControllerForm));
			this.mainSplitContainer = new System.Windows.Forms.SplitContainer();
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.lblHint = new System.Windows.Forms.Label();
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.panelImage = new System.Windows.Forms.Panel();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.resultsListView = new System.Windows.Forms.ListView();
			this.columnHeaderResultIndex = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFolderPath = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderMatchesCounter = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFileName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFileSize = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderLastWriteTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFileEncoding = new System.Windows.Forms.ColumnHeader();
			this.resultsContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.resultsMenuItemShowContentMatchesDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuItemEditContentMatches = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuItemBrowseContentMatches = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuItemRemoveFromList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.resultsMenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuItemLocateFile = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuItemCopyFullPath = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripProcessRunning = new System.Windows.Forms.StatusStrip();
			this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.lblSpeed = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblCurrentPath = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.lblFoldersScannedCounter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFoldersMatchedCounter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFilesScannedCounter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFilesMatchedCounter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblContentMatchesCounter = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblErrors = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblTimeElapsed = new System.Windows.Forms.ToolStripStatusLabel();
			this.mainToolStrip = new System.Windows.Forms.ToolStrip();
			this.btnEditSearchCriteria = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorStartAbortCrawler = new System.Windows.Forms.ToolStripSeparator();
			this.btnStartProcess = new System.Windows.Forms.ToolStripButton();
			this.btnAbortProcess = new System.Windows.Forms.ToolStripButton();
			this.btnResetSearchCriteria = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorHideShowGroups = new System.Windows.Forms.ToolStripSeparator();
			this.btnGroupResults = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparatorItemActions = new System.Windows.Forms.ToolStripSeparator();
			this.btnShowContentMatchesDetails = new System.Windows.Forms.ToolStripButton();
			this.btnEditContentMatches = new System.Windows.Forms.ToolStripButton();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.mainMenuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuPreferences = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuSearch = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuCriteria = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemEditSearchCriteria = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemOpenSearchCriteria = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemSaveSearchCriteria = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemReset = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemShowSearchCriteriaSummary = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemStartProcess = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemAbortProcess = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemResults = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemCheckAllResults = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemUncheckAllResults = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemInvertResultsCheckState = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.mainMenuItemSelectAllCheckedResults = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemRemoveCheckedResults = new System.Windows.Forms.ToolStripMenuItem();
			this.resultsMenuSeparatorContentMatchesItems = new System.Windows.Forms.ToolStripSeparator();
			this.mainMenuItemShowContentMatchesDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemEditSelectedItemMatches = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemBrowseContentMatches = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mainMenuOpenFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuLocateFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuCopyFullPath = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemActions = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemSetReplacementExpression = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemModifyReplacementExpression = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemExecuteReplacements = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemDeleteMatchedFiles = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemExportResults = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemQuestionMark = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuUnRegister = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuShowEULA = new System.Windows.Forms.ToolStripMenuItem();
			this.mainMenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuForShortCuts = new System.Windows.Forms.ToolStripDropDownButton();
			this.preferencesMenuItemGroupResults = new System.Windows.Forms.ToolStripMenuItem();
			this.logUserControl = new LogUserControl();
			this.timeElapsedTimer = new System.Windows.Forms.Timer(this.components);
			this.startupTooltip = new System.Windows.Forms.ToolTip(this.components);
			this.mainMenuCheckForUpdates = new System.Windows.Forms.ToolStripMenuItem();
			toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
			this.mainSplitContainer.Panel1.SuspendLayout();
			this.mainSplitContainer.Panel2.SuspendLayout();
			this.mainSplitContainer.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.panelInfo.SuspendLayout();
			this.tableLayoutPanel.SuspendLayout();
			this.panelImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.resultsContextMenuStrip.SuspendLayout();
			this.statusStripProcessRunning.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.mainToolStrip.SuspendLayout();
			this.mainMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new System.Drawing.Size(152, 6);
			// 
			// toolStripSeparator4
			// 
			toolStripSeparator4.Name = "toolStripSeparator4";
			toolStripSeparator4.Size = new System.Drawing.Size(167, 6);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(167, 6);
			// 
			// mainSplitContainer
			// 
			this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.mainSplitContainer.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.mainSplitContainer.Name = "mainSplitContainer";
			this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.mainSplitContainer.Panel1.Controls.Add(this.panelMain);
			this.mainSplitContainer.Panel1.Controls.Add(this.statusStripProcessRunning);
			this.mainSplitContainer.Panel1.Controls.Add(this.statusStrip);
			this.mainSplitContainer.Panel1.Controls.Add(this.mainToolStrip);
			this.mainSplitContainer.Panel1.Controls.Add(this.mainMenu);
			this.mainSplitContainer.Panel1MinSize = 250;
			this.mainSplitContainer.Panel2.Controls.Add(this.logUserControl);
			this.mainSplitContainer.Size = new System.Drawing.Size(678, 428);
			this.mainSplitContainer.SplitterDistance = 281;
			this.mainSplitContainer.SplitterWidth = 3;
			this.mainSplitContainer.TabIndex = 1;
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.panelInfo);
			this.panelMain.Controls.Add(this.resultsListView);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(0, 49);
			this.panelMain.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(678, 179);
			this.panelMain.TabIndex = 17;
			// 
			// panelInfo
			// 
			this.panelInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelInfo.BackColor = System.Drawing.SystemColors.Control;
			this.panelInfo.Controls.Add(this.tableLayoutPanel);
			this.panelInfo.Controls.Add(this.panelImage);
			this.panelInfo.Location = new System.Drawing.Point(151, 32);
			this.panelInfo.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size(376, 117);
			this.panelInfo.TabIndex = 16;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.lblHint, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.labelProductName, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.labelVersion, 0, 1);
			this.tableLayoutPanel.Location = new System.Drawing.Point(114, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 3;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(264, 116);
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// lblHint
			// 
			this.lblHint.BackColor = System.Drawing.SystemColors.Info;
			this.lblHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblHint.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHint.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblHint.Location = new System.Drawing.Point(7, 40);
			this.lblHint.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
			this.lblHint.Name = "lblHint";
			this.lblHint.Padding = new System.Windows.Forms.Padding(20, 6, 20, 6);
			this.lblHint.Size = new System.Drawing.Size(250, 70);
			this.lblHint.TabIndex = 15;
			this.lblHint.Text = "(dynamic text)";
			this.lblHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelProductName
			// 
			this.labelProductName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelProductName.ForeColor = System.Drawing.SystemColors.WindowText;
			this.labelProductName.Location = new System.Drawing.Point(6, 0);
			this.labelProductName.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
			this.labelProductName.MaximumSize = new System.Drawing.Size(0, 17);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(255, 17);
			this.labelProductName.TabIndex = 0;
			this.labelProductName.Text = "Product name";
			this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelVersion
			// 
			this.labelVersion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelVersion.ForeColor = System.Drawing.SystemColors.WindowText;
			this.labelVersion.Location = new System.Drawing.Point(6, 17);
			this.labelVersion.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
			this.labelVersion.MaximumSize = new System.Drawing.Size(0, 17);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(255, 17);
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelImage
			// 
			this.panelImage.BackColor = System.Drawing.Color.Transparent;
			this.panelImage.Controls.Add(this.logoPictureBox);
			this.panelImage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelImage.Location = new System.Drawing.Point(0, 0);
			this.panelImage.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.panelImage.Name = "panelImage";
			this.panelImage.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
			this.panelImage.Size = new System.Drawing.Size(115, 115);
			this.panelImage.TabIndex = 14;
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logoPictureBox.Image = global::SearchTextFilePro.Properties.Resources.SearchTextFileProLogoShadowed;
			this.logoPictureBox.Location = new System.Drawing.Point(7, 8);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(101, 99);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.logoPictureBox.TabIndex = 13;
			this.logoPictureBox.TabStop = false;
			// 
			// resultsListView
			// 
			this.resultsListView.AllowColumnReorder = true;
			this.resultsListView.CheckBoxes = true;
			this.resultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderResultIndex,
            this.columnHeaderFolderPath,
            this.columnHeaderMatchesCounter,
            this.columnHeaderFileName,
            this.columnHeaderFileSize,
            this.columnHeaderLastWriteTime,
            this.columnHeaderFileEncoding});
			this.resultsListView.ContextMenuStrip = this.resultsContextMenuStrip;
			this.resultsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.resultsListView.FullRowSelect = true;
			this.resultsListView.GridLines = true;
			this.resultsListView.Location = new System.Drawing.Point(0, 0);
			this.resultsListView.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.resultsListView.Name = "resultsListView";
			this.resultsListView.ShowItemToolTips = true;
			this.resultsListView.Size = new System.Drawing.Size(678, 179);
			this.resultsListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.resultsListView.TabIndex = 2;
			this.resultsListView.UseCompatibleStateImageBehavior = false;
			this.resultsListView.View = System.Windows.Forms.View.Details;
			this.resultsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.resultsListView_ColumnClick);
			this.resultsListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.resultsListView_ItemChecked);
			this.resultsListView.SelectedIndexChanged += new System.EventHandler(this.resultsListView_SelectedIndexChanged);
			this.resultsListView.DoubleClick += new System.EventHandler(this.resultsListView_DoubleClick);
			// 
			// columnHeaderResultIndex
			// 
			this.columnHeaderResultIndex.Text = "#";
			this.columnHeaderResultIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// columnHeaderFolderPath
			// 
			this.columnHeaderFolderPath.Text = "Path";
			this.columnHeaderFolderPath.Width = 287;
			// 
			// columnHeaderMatchesCounter
			// 
			this.columnHeaderMatchesCounter.Text = "Content matches";
			this.columnHeaderMatchesCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderMatchesCounter.Width = 163;
			// 
			// columnHeaderFileName
			// 
			this.columnHeaderFileName.Text = "File";
			this.columnHeaderFileName.Width = 173;
			// 
			// columnHeaderFileSize
			// 
			this.columnHeaderFileSize.Text = "Size";
			this.columnHeaderFileSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderFileSize.Width = 128;
			// 
			// columnHeaderLastWriteTime
			// 
			this.columnHeaderLastWriteTime.Text = "Last modified on";
			this.columnHeaderLastWriteTime.Width = 154;
			// 
			// columnHeaderFileEncoding
			// 
			this.columnHeaderFileEncoding.Text = "Encoding";
			this.columnHeaderFileEncoding.Width = 73;
			// 
			// resultsContextMenuStrip
			// 
			this.resultsContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resultsMenuItemShowContentMatchesDetails,
            this.resultsMenuItemEditContentMatches,
            this.resultsMenuItemBrowseContentMatches,
            this.resultsMenuItemRemoveFromList,
            this.toolStripSeparator5,
            this.resultsMenuItemOpenFile,
            this.resultsMenuItemLocateFile,
            this.resultsMenuItemCopyFullPath});
			this.resultsContextMenuStrip.Name = "resultsContextMenuStrip";
			this.resultsContextMenuStrip.Size = new System.Drawing.Size(278, 164);
			this.resultsContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.resultsContextMenuStrip_Opening);
			// 
			// resultsMenuItemShowContentMatchesDetails
			// 
			this.resultsMenuItemShowContentMatchesDetails.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
			this.resultsMenuItemShowContentMatchesDetails.Image = global::SearchTextFilePro.Properties.Resources.zoom_in;
			this.resultsMenuItemShowContentMatchesDetails.Name = "resultsMenuItemShowContentMatchesDetails";
			this.resultsMenuItemShowContentMatchesDetails.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.resultsMenuItemShowContentMatchesDetails.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemShowContentMatchesDetails.Text = "Show matches details...";
			this.resultsMenuItemShowContentMatchesDetails.ToolTipText = "Show the content matches details";
			this.resultsMenuItemShowContentMatchesDetails.Click += new System.EventHandler(this.resultsMenuItemShowContentMatchesDetails_Click);
			// 
			// resultsMenuItemEditContentMatches
			// 
			this.resultsMenuItemEditContentMatches.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.resultsMenuItemEditContentMatches.Image = global::SearchTextFilePro.Properties.Resources.edit;
			this.resultsMenuItemEditContentMatches.Name = "resultsMenuItemEditContentMatches";
			this.resultsMenuItemEditContentMatches.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.resultsMenuItemEditContentMatches.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemEditContentMatches.Text = "Edit matches...";
			this.resultsMenuItemEditContentMatches.ToolTipText = "Edit the content matches";
			this.resultsMenuItemEditContentMatches.Click += new System.EventHandler(this.resultsMenuItemEditContentMatches_Click);
			// 
			// resultsMenuItemBrowseContentMatches
			// 
			this.resultsMenuItemBrowseContentMatches.Image = global::SearchTextFilePro.Properties.Resources.outline;
			this.resultsMenuItemBrowseContentMatches.Name = "resultsMenuItemBrowseContentMatches";
			this.resultsMenuItemBrowseContentMatches.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.resultsMenuItemBrowseContentMatches.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemBrowseContentMatches.Text = "Browse matches....";
			this.resultsMenuItemBrowseContentMatches.ToolTipText = "View the file and browse the content matches";
			this.resultsMenuItemBrowseContentMatches.Click += new System.EventHandler(this.resultsMenuItemBrowseContentMatches_Click);
			// 
			// resultsMenuItemRemoveFromList
			// 
			this.resultsMenuItemRemoveFromList.Image = global::SearchTextFilePro.Properties.Resources.cancel;
			this.resultsMenuItemRemoveFromList.Name = "resultsMenuItemRemoveFromList";
			this.resultsMenuItemRemoveFromList.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.resultsMenuItemRemoveFromList.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemRemoveFromList.Text = "Discard";
			this.resultsMenuItemRemoveFromList.ToolTipText = "Remove the selected results from the list";
			this.resultsMenuItemRemoveFromList.Click += new System.EventHandler(this.resultsMenuItemRemoveFromList_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(274, 6);
			// 
			// resultsMenuItemOpenFile
			// 
			this.resultsMenuItemOpenFile.Image = global::SearchTextFilePro.Properties.Resources.file;
			this.resultsMenuItemOpenFile.Name = "resultsMenuItemOpenFile";
			this.resultsMenuItemOpenFile.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemOpenFile.Text = "Open file...";
			this.resultsMenuItemOpenFile.ToolTipText = "Open the selected file";
			this.resultsMenuItemOpenFile.Click += new System.EventHandler(this.resultsMenuItemOpenFile_Click);
			// 
			// resultsMenuItemLocateFile
			// 
			this.resultsMenuItemLocateFile.Image = global::SearchTextFilePro.Properties.Resources.folder;
			this.resultsMenuItemLocateFile.Name = "resultsMenuItemLocateFile";
			this.resultsMenuItemLocateFile.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemLocateFile.Text = "Locate file...";
			this.resultsMenuItemLocateFile.ToolTipText = "Locate the selected file in the file system";
			this.resultsMenuItemLocateFile.Click += new System.EventHandler(this.resultsMenuItemLocateFile_Click);
			// 
			// resultsMenuItemCopyFullPath
			// 
			this.resultsMenuItemCopyFullPath.Image = global::SearchTextFilePro.Properties.Resources.copy;
			this.resultsMenuItemCopyFullPath.Name = "resultsMenuItemCopyFullPath";
			this.resultsMenuItemCopyFullPath.Size = new System.Drawing.Size(277, 22);
			this.resultsMenuItemCopyFullPath.Text = "Copy full path";
			this.resultsMenuItemCopyFullPath.ToolTipText = "Copy the full path of the selected file in the clipboard";
			this.resultsMenuItemCopyFullPath.Click += new System.EventHandler(this.resultsMenuItemCopyFullPath_Click);
			// 
			// statusStripProcessRunning
			// 
			this.statusStripProcessRunning.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar,
            this.lblSpeed,
            this.lblCurrentPath});
			this.statusStripProcessRunning.Location = new System.Drawing.Point(0, 228);
			this.statusStripProcessRunning.Name = "statusStripProcessRunning";
			this.statusStripProcessRunning.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this.statusStripProcessRunning.Size = new System.Drawing.Size(678, 29);
			this.statusStripProcessRunning.SizingGrip = false;
			this.statusStripProcessRunning.TabIndex = 3;
			// 
			// progressBar
			// 
			this.progressBar.Enabled = false;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(90, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			// 
			// lblSpeed
			// 
			this.lblSpeed.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Size = new System.Drawing.Size(58, 24);
			this.lblSpeed.Text = "Speed: ...";
			this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblCurrentPath
			// 
			this.lblCurrentPath.Name = "lblCurrentPath";
			this.lblCurrentPath.Size = new System.Drawing.Size(516, 24);
			this.lblCurrentPath.Spring = true;
			this.lblCurrentPath.Text = "(current path)";
			this.lblCurrentPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFoldersScannedCounter,
            this.lblFoldersMatchedCounter,
            this.lblFilesScannedCounter,
            this.lblFilesMatchedCounter,
            this.lblContentMatchesCounter,
            this.lblErrors,
            this.lblTimeElapsed});
			this.statusStrip.Location = new System.Drawing.Point(0, 257);
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
			this.statusStrip.Size = new System.Drawing.Size(678, 24);
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 4;
			// 
			// lblFoldersScannedCounter
			// 
			this.lblFoldersScannedCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblFoldersScannedCounter.Name = "lblFoldersScannedCounter";
			this.lblFoldersScannedCounter.Size = new System.Drawing.Size(111, 19);
			this.lblFoldersScannedCounter.Text = "Folders scanned: ...";
			// 
			// lblFoldersMatchedCounter
			// 
			this.lblFoldersMatchedCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblFoldersMatchedCounter.Name = "lblFoldersMatchedCounter";
			this.lblFoldersMatchedCounter.Size = new System.Drawing.Size(114, 19);
			this.lblFoldersMatchedCounter.Text = "Folders matched: ...";
			// 
			// lblFilesScannedCounter
			// 
			this.lblFilesScannedCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblFilesScannedCounter.Name = "lblFilesScannedCounter";
			this.lblFilesScannedCounter.Size = new System.Drawing.Size(96, 19);
			this.lblFilesScannedCounter.Text = "Files scanned: ...";
			// 
			// lblFilesMatchedCounter
			// 
			this.lblFilesMatchedCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblFilesMatchedCounter.Name = "lblFilesMatchedCounter";
			this.lblFilesMatchedCounter.Size = new System.Drawing.Size(99, 19);
			this.lblFilesMatchedCounter.Text = "Files matched: ...";
			// 
			// lblContentMatchesCounter
			// 
			this.lblContentMatchesCounter.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblContentMatchesCounter.Name = "lblContentMatchesCounter";
			this.lblContentMatchesCounter.Size = new System.Drawing.Size(117, 19);
			this.lblContentMatchesCounter.Text = "Content matches: ...";
			// 
			// lblErrors
			// 
			this.lblErrors.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.lblErrors.Name = "lblErrors";
			this.lblErrors.Size = new System.Drawing.Size(56, 19);
			this.lblErrors.Text = "Errors: ...";
			// 
			// lblTimeElapsed
			// 
			this.lblTimeElapsed.Name = "lblTimeElapsed";
			this.lblTimeElapsed.Size = new System.Drawing.Size(73, 19);
			this.lblTimeElapsed.Spring = true;
			this.lblTimeElapsed.Text = "Time elapsed: 0\"";
			this.lblTimeElapsed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mainToolStrip
			// 
			this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnEditSearchCriteria,
            this.toolStripSeparatorStartAbortCrawler,
            this.btnStartProcess,
            this.btnAbortProcess,
            this.btnResetSearchCriteria,
            this.toolStripSeparatorHideShowGroups,
            this.btnGroupResults,
            this.toolStripSeparatorItemActions,
            this.btnShowContentMatchesDetails,
            this.btnEditContentMatches});
			this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
			this.mainToolStrip.Name = "mainToolStrip";
			this.mainToolStrip.Size = new System.Drawing.Size(678, 25);
			this.mainToolStrip.TabIndex = 1;
			// 
			// btnEditSearchCriteria
			// 
			this.btnEditSearchCriteria.Image = ((System.Drawing.Image)(resources.GetObject("btnEditSearchCriteria.Image")));
			this.btnEditSearchCriteria.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditSearchCriteria.Name = "btnEditSearchCriteria";
			this.btnEditSearchCriteria.Size = new System.Drawing.Size(52, 22);
			this.btnEditSearchCriteria.Text = "&Set...";
			this.btnEditSearchCriteria.ToolTipText = "Set/edit search criteria (F2)";
			this.btnEditSearchCriteria.Click += new System.EventHandler(this.btnEditSearchCriteria_Click);
			// 
			// toolStripSeparatorStartAbortCrawler
			// 
			this.toolStripSeparatorStartAbortCrawler.Name = "toolStripSeparatorStartAbortCrawler";
			this.toolStripSeparatorStartAbortCrawler.Size = new System.Drawing.Size(6, 25);
			// 
			// btnStartProcess
			// 
			this.btnStartProcess.Enabled = false;
			this.btnStartProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnStartProcess.Image")));
			this.btnStartProcess.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnStartProcess.Name = "btnStartProcess";
			this.btnStartProcess.Size = new System.Drawing.Size(51, 22);
			this.btnStartProcess.Text = "Start";
			this.btnStartProcess.ToolTipText = "Start the search process (F3)";
			this.btnStartProcess.Click += new System.EventHandler(this.btnStartProcess_Click);
			// 
			// btnAbortProcess
			// 
			this.btnAbortProcess.Enabled = false;
			this.btnAbortProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnAbortProcess.Image")));
			this.btnAbortProcess.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAbortProcess.Name = "btnAbortProcess";
			this.btnAbortProcess.Size = new System.Drawing.Size(57, 22);
			this.btnAbortProcess.Text = "&Abort";
			this.btnAbortProcess.ToolTipText = "Abort the search process (CTRL-C)";
			this.btnAbortProcess.Click += new System.EventHandler(this.btnAbortProcess_Click);
			// 
			// btnResetSearchCriteria
			// 
			this.btnResetSearchCriteria.Image = ((System.Drawing.Image)(resources.GetObject("btnResetSearchCriteria.Image")));
			this.btnResetSearchCriteria.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnResetSearchCriteria.Name = "btnResetSearchCriteria";
			this.btnResetSearchCriteria.Size = new System.Drawing.Size(55, 22);
			this.btnResetSearchCriteria.Text = "Reset";
			this.btnResetSearchCriteria.ToolTipText = "Reset everything (CTRL-R)";
			this.btnResetSearchCriteria.Click += new System.EventHandler(this.btnResetSearchCriteria_Click);
			// 
			// toolStripSeparatorHideShowGroups
			// 
			this.toolStripSeparatorHideShowGroups.Name = "toolStripSeparatorHideShowGroups";
			this.toolStripSeparatorHideShowGroups.Size = new System.Drawing.Size(6, 25);
			// 
			// btnGroupResults
			// 
			this.btnGroupResults.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupResults.Image")));
			this.btnGroupResults.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnGroupResults.Name = "btnGroupResults";
			this.btnGroupResults.Size = new System.Drawing.Size(97, 22);
			this.btnGroupResults.Text = "&Group results";
			this.btnGroupResults.ToolTipText = "Group results by path (CTRL-G)";
			this.btnGroupResults.Click += new System.EventHandler(this.btnGroupResults_Click);
			// 
			// toolStripSeparatorItemActions
			// 
			this.toolStripSeparatorItemActions.Name = "toolStripSeparatorItemActions";
			this.toolStripSeparatorItemActions.Size = new System.Drawing.Size(6, 25);
			// 
			// btnShowContentMatchesDetails
			// 
			this.btnShowContentMatchesDetails.Image = ((System.Drawing.Image)(resources.GetObject("btnShowContentMatchesDetails.Image")));
			this.btnShowContentMatchesDetails.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnShowContentMatchesDetails.Name = "btnShowContentMatchesDetails";
			this.btnShowContentMatchesDetails.Size = new System.Drawing.Size(150, 22);
			this.btnShowContentMatchesDetails.Text = "&Show matches details...";
			this.btnShowContentMatchesDetails.ToolTipText = "Show content matches details (CTRL-D)";
			this.btnShowContentMatchesDetails.Click += new System.EventHandler(this.btnShowContentMatchesDetails_Click);
			// 
			// btnEditContentMatches
			// 
			this.btnEditContentMatches.Image = ((System.Drawing.Image)(resources.GetObject("btnEditContentMatches.Image")));
			this.btnEditContentMatches.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnEditContentMatches.Name = "btnEditContentMatches";
			this.btnEditContentMatches.Size = new System.Drawing.Size(104, 22);
			this.btnEditContentMatches.Text = "&Edit matches...";
			this.btnEditContentMatches.ToolTipText = "Edit content matches (CTRL-E)";
			this.btnEditContentMatches.Click += new System.EventHandler(this.btnEditContentMatches_Click);
			// 
			// mainMenu
			// 
			this.mainMenu.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuFile,
            this.mainMenuSearch,
            this.mainMenuItemResults,
            this.mainMenuItemActions,
            this.mainMenuItemQuestionMark,
            this.menuForShortCuts});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Padding = new System.Windows.Forms.Padding(2, 1, 0, 1);
			this.mainMenu.Size = new System.Drawing.Size(678, 24);
			this.mainMenu.TabIndex = 0;
			this.mainMenu.Text = "mainManu";
			// 
			// mainMenuFile
			// 
			this.mainMenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuPreferences,
            this.mainMenuItemQuit});
			this.mainMenuFile.Name = "mainMenuFile";
			this.mainMenuFile.Size = new System.Drawing.Size(37, 22);
			this.mainMenuFile.Text = "&File";
			// 
			// mainMenuPreferences
			// 
			this.mainMenuPreferences.Image = global::SearchTextFilePro.Properties.Resources.outline_star;
			this.mainMenuPreferences.Name = "mainMenuPreferences";
			this.mainMenuPreferences.Size = new System.Drawing.Size(145, 22);
			this.mainMenuPreferences.Text = "Preferences...";
			this.mainMenuPreferences.ToolTipText = "Set general program preferences";
			this.mainMenuPreferences.Click += new System.EventHandler(this.mainMenuPreferences_Click);
			// 
			// mainMenuItemQuit
			// 
			this.mainMenuItemQuit.Image = global::SearchTextFilePro.Properties.Resources.logout;
			this.mainMenuItemQuit.Name = "mainMenuItemQuit";
			this.mainMenuItemQuit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.mainMenuItemQuit.Size = new System.Drawing.Size(145, 22);
			this.mainMenuItemQuit.Text = "Quit";
			this.mainMenuItemQuit.Click += new System.EventHandler(this.mainMenuItemQuit_Click);
			// 
			// mainMenuSearch
			// 
			this.mainMenuSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuCriteria,
            toolStripSeparator3,
            this.mainMenuItemStartProcess,
            this.mainMenuItemAbortProcess});
			this.mainMenuSearch.Name = "mainMenuSearch";
			this.mainMenuSearch.Size = new System.Drawing.Size(54, 22);
			this.mainMenuSearch.Text = "&Search";
			// 
			// mainMenuCriteria
			// 
			this.mainMenuCriteria.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuItemEditSearchCriteria,
            toolStripSeparator1,
            this.mainMenuItemOpenSearchCriteria,
            this.mainMenuItemSaveSearchCriteria,
            toolStripSeparator4,
            this.mainMenuItemReset,
            this.mainMenuItemShowSearchCriteriaSummary});
			this.mainMenuCriteria.Name = "mainMenuCriteria";
			this.mainMenuCriteria.Size = new System.Drawing.Size(155, 22);
			this.mainMenuCriteria.Text = "Criteria";
			// 
			// mainMenuItemEditSearchCriteria
			// 
			this.mainMenuItemEditSearchCriteria.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItemEditSearchCriteria.Image")));
			this.mainMenuItemEditSearchCriteria.Name = "mainMenuItemEditSearchCriteria";
			this.mainMenuItemEditSearchCriteria.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.mainMenuItemEditSearchCriteria.Size = new System.Drawing.Size(170, 22);
			this.mainMenuItemEditSearchCriteria.Text = "Set/edit...";
			this.mainMenuItemEditSearchCriteria.ToolTipText = "Set/edit search criteria";
			this.mainMenuItemEditSearchCriteria.Click += new System.EventHandler(this.mainMenuItemEditSearchCriteria_Click);
			// 
			// mainMenuItemOpenSearchCriteria
			// 
			this.mainMenuItemOpenSearchCriteria.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItemOpenSearchCriteria.Image")));
			this.mainMenuItemOpenSearchCriteria.Name = "mainMenuItemOpenSearchCriteria";
			this.mainMenuItemOpenSearchCriteria.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.mainMenuItemOpenSearchCriteria.Size = new System.Drawing.Size(170, 22);
			this.mainMenuItemOpenSearchCriteria.Text = "&Open...";
			this.mainMenuItemOpenSearchCriteria.ToolTipText = "Open saved search criteria";
			this.mainMenuItemOpenSearchCriteria.Click += new System.EventHandler(this.mainMenuItemOpenSearchCriteria_Click);
			// 
			// mainMenuItemSaveSearchCriteria
			// 
			this.mainMenuItemSaveSearchCriteria.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItemSaveSearchCriteria.Image")));
			this.mainMenuItemSaveSearchCriteria.Name = "mainMenuItemSaveSearchCriteria";
			this.mainMenuItemSaveSearchCriteria.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mainMenuItemSaveSearchCriteria.Size = new System.Drawing.Size(170, 22);
			this.mainMenuItemSaveSearchCriteria.Text = "Save as...";
			this.mainMenuItemSaveSearchCriteria.ToolTipText = "Save current search criteria";
			this.mainMenuItemSaveSearchCriteria.Click += new System.EventHandler(this.mainMenuItemSaveSearchCriteria_Click);
			// 
			// mainMenuItemReset
			// 
			this.mainMenuItemReset.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItemReset.Image")));
			this.mainMenuItemReset.Name = "mainMenuItemReset";
			this.mainMenuItemReset.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
			this.mainMenuItemReset.Size = new System.Drawing.Size(170, 22);
			this.mainMenuItemReset.Text = "Reset";
			this.mainMenuItemReset.ToolTipText = "Reset everything";
			this.mainMenuItemReset.Click += new System.EventHandler(this.mainMenuItemReset_Click);
			// 
			// mainMenuItemShowSearchCriteriaSummary
			// 
			this.mainMenuItemShowSearchCriteriaSummary.Image = ((System.Drawing.Image)(resources.GetObject("mainMenuItemShowSearchCriteriaSummary.Image")));
			this.mainMenuItemShowSearchCriteriaSummary.Name = "mainMenuItemShowSearchCriteriaSummary";
			this.mainMenuItemShowSearchCriteriaSummary.Size = new System.Drawing.Size(170, 22);
			this.mainMenuItemShowSearchCriteriaSummary.Text = "Show summary";
			this.mainMenuItemShowSearchCriteriaSummary.ToolTipText = "Show search criteria summary";
			this.mainMenuItemShowSearchCriteriaSummary.Click += new System.EventHandler(this.mainMenuItemShowSearchCriteriaSummary_Click);
			// 
			// mainMenuItemStartProcess
			// 
			this.mainMenuItemStartProcess.Image = global::SearchTextFilePro.Properties.Resources.opera_glasses;
			this.mainMenuItemStartProcess.Name = "mainMenuItemStartProcess";
			this.mainMenuItemStartProcess.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.mainMenuItemStartProcess.Size = new System.Drawing.Size(155, 22);
			this.mainMenuItemStartProcess.Text = "Start";
			this.mainMenuItemStartProcess.ToolTipText = "Start the search process";
			this.mainMenuItemStartProcess.Click += new System.EventHandler(this.mainMenuItemStartProcess_Click);
			// 
			// mainMenuItemAbortProcess
			// 
			this.mainMenuItemAbortProcess.Image = global::SearchTextFilePro.Properties.Resources.cancel;
			this.mainMenuItemAbortProcess.Name = "mainMenuItemAbortProcess";
			this.mainMenuItemAbortProcess.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.mainMenuItemAbortProcess.Size = new System.Drawing.Size(155, 22);
			this.mainMenuItemAbortProcess.Text = "Abort";
			this.mainMenuItemAbortProcess.ToolTipText = "Abort the search process";
			this.mainMenuItemAbortProcess.Click += new System.EventHandler(this.mainMenuItemAbortProcess_Click);
			// 
			// mainMenuItemResults
			// 
			this.mainMenuItemResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuItemCheckAllResults,
            this.mainMenuItemUncheckAllResults,
            this.mainMenuItemInvertResultsCheckState,
            this.toolStripSeparator8,
            this.mainMenuItemSelectAllCheckedResults,
            this.mainMenuItemRemoveCheckedResults,
            this.resultsMenuSeparatorContentMatchesItems,
            this.mainMenuItemShowContentMatchesDetails,
            this.mainMenuItemEditSelectedItemMatches,
            this.mainMenuItemBrowseContentMatches,
            this.toolStripSeparator2,
            this.mainMenuOpenFile,
            this.mainMenuLocateFile,
            this.mainMenuCopyFullPath});
			this.mainMenuItemResults.Name = "mainMenuItemResults";
			this.mainMenuItemResults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mainMenuItemResults.Size = new System.Drawing.Size(56, 22);
			this.mainMenuItemResults.Text = "&Results";
			this.mainMenuItemResults.DropDownOpening += new System.EventHandler(this.mainMenuItemEdit_DropDownOpening);
			// 
			// mainMenuItemCheckAllResults
			// 
			this.mainMenuItemCheckAllResults.Image = global::SearchTextFilePro.Properties.Resources.checkmark;
			this.mainMenuItemCheckAllResults.Name = "mainMenuItemCheckAllResults";
			this.mainMenuItemCheckAllResults.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemCheckAllResults.Text = "Check all";
			this.mainMenuItemCheckAllResults.ToolTipText = "Check all the results";
			this.mainMenuItemCheckAllResults.Click += new System.EventHandler(this.mainMenuItemCheckAllResults_Click);
			// 
			// mainMenuItemUncheckAllResults
			// 
			this.mainMenuItemUncheckAllResults.Name = "mainMenuItemUncheckAllResults";
			this.mainMenuItemUncheckAllResults.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemUncheckAllResults.Text = "Uncheck all";
			this.mainMenuItemUncheckAllResults.ToolTipText = "Uncheck all the results";
			this.mainMenuItemUncheckAllResults.Click += new System.EventHandler(this.mainMenuItemUncheckAllResults_Click);
			// 
			// mainMenuItemInvertResultsCheckState
			// 
			this.mainMenuItemInvertResultsCheckState.Image = global::SearchTextFilePro.Properties.Resources.shuffle;
			this.mainMenuItemInvertResultsCheckState.Name = "mainMenuItemInvertResultsCheckState";
			this.mainMenuItemInvertResultsCheckState.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemInvertResultsCheckState.Text = "Invert check state";
			this.mainMenuItemInvertResultsCheckState.ToolTipText = "Invert the results check state";
			this.mainMenuItemInvertResultsCheckState.Click += new System.EventHandler(this.mainMenuItemInvertResultsCheckState_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(245, 6);
			// 
			// mainMenuItemSelectAllCheckedResults
			// 
			this.mainMenuItemSelectAllCheckedResults.Name = "mainMenuItemSelectAllCheckedResults";
			this.mainMenuItemSelectAllCheckedResults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.mainMenuItemSelectAllCheckedResults.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemSelectAllCheckedResults.Text = "Select all checked";
			this.mainMenuItemSelectAllCheckedResults.ToolTipText = "Select all the checked results";
			this.mainMenuItemSelectAllCheckedResults.Click += new System.EventHandler(this.mainMenuItemSelectAllCheckedResults_Click);
			// 
			// mainMenuItemRemoveCheckedResults
			// 
			this.mainMenuItemRemoveCheckedResults.Image = global::SearchTextFilePro.Properties.Resources.cancel;
			this.mainMenuItemRemoveCheckedResults.Name = "mainMenuItemRemoveCheckedResults";
			this.mainMenuItemRemoveCheckedResults.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.mainMenuItemRemoveCheckedResults.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemRemoveCheckedResults.Text = "Discard checked";
			this.mainMenuItemRemoveCheckedResults.ToolTipText = "Remove all the checked results from the list";
			this.mainMenuItemRemoveCheckedResults.Click += new System.EventHandler(this.mainMenuItemRemoveCheckedResults_Click);
			// 
			// resultsMenuSeparatorContentMatchesItems
			// 
			this.resultsMenuSeparatorContentMatchesItems.Name = "resultsMenuSeparatorContentMatchesItems";
			this.resultsMenuSeparatorContentMatchesItems.Size = new System.Drawing.Size(245, 6);
			// 
			// mainMenuItemShowContentMatchesDetails
			// 
			this.mainMenuItemShowContentMatchesDetails.Image = global::SearchTextFilePro.Properties.Resources.zoom_in;
			this.mainMenuItemShowContentMatchesDetails.Name = "mainMenuItemShowContentMatchesDetails";
			this.mainMenuItemShowContentMatchesDetails.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.mainMenuItemShowContentMatchesDetails.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemShowContentMatchesDetails.Text = "Show matches details...";
			this.mainMenuItemShowContentMatchesDetails.ToolTipText = "Show the content matches details";
			this.mainMenuItemShowContentMatchesDetails.Click += new System.EventHandler(this.mainMenuItemShowContentMatchesDetails_Click);
			// 
			// mainMenuItemEditSelectedItemMatches
			// 
			this.mainMenuItemEditSelectedItemMatches.Image = global::SearchTextFilePro.Properties.Resources.edit;
			this.mainMenuItemEditSelectedItemMatches.Name = "mainMenuItemEditSelectedItemMatches";
			this.mainMenuItemEditSelectedItemMatches.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
			this.mainMenuItemEditSelectedItemMatches.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemEditSelectedItemMatches.Text = "Edit matches...";
			this.mainMenuItemEditSelectedItemMatches.ToolTipText = "Edit the content matches";
			this.mainMenuItemEditSelectedItemMatches.Click += new System.EventHandler(this.mainMenuItemEditSelectedItemMatches_Click);
			// 
			// mainMenuItemBrowseContentMatches
			// 
			this.mainMenuItemBrowseContentMatches.Image = global::SearchTextFilePro.Properties.Resources.outline;
			this.mainMenuItemBrowseContentMatches.Name = "mainMenuItemBrowseContentMatches";
			this.mainMenuItemBrowseContentMatches.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.mainMenuItemBrowseContentMatches.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemBrowseContentMatches.Text = "Browse matches...";
			this.mainMenuItemBrowseContentMatches.ToolTipText = "View the file and browse the content matches";
			this.mainMenuItemBrowseContentMatches.Click += new System.EventHandler(this.mainMenuItemBrowseContentMatches_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(245, 6);
			// 
			// mainMenuOpenFile
			// 
			this.mainMenuOpenFile.Image = global::SearchTextFilePro.Properties.Resources.file;
			this.mainMenuOpenFile.Name = "mainMenuOpenFile";
			this.mainMenuOpenFile.Size = new System.Drawing.Size(248, 22);
			this.mainMenuOpenFile.Text = "Open file...";
			this.mainMenuOpenFile.ToolTipText = "Open the selected file";
			this.mainMenuOpenFile.Click += new System.EventHandler(this.mainMenuOpenFile_Click);
			// 
			// mainMenuLocateFile
			// 
			this.mainMenuLocateFile.Image = global::SearchTextFilePro.Properties.Resources.folder;
			this.mainMenuLocateFile.Name = "mainMenuLocateFile";
			this.mainMenuLocateFile.Size = new System.Drawing.Size(248, 22);
			this.mainMenuLocateFile.Text = "Locate file...";
			this.mainMenuLocateFile.ToolTipText = "Locate the selected file in the file system";
			this.mainMenuLocateFile.Click += new System.EventHandler(this.mainMenuLocateFile_Click);
			// 
			// mainMenuCopyFullPath
			// 
			this.mainMenuCopyFullPath.Image = global::SearchTextFilePro.Properties.Resources.copy;
			this.mainMenuCopyFullPath.Name = "mainMenuCopyFullPath";
			this.mainMenuCopyFullPath.Size = new System.Drawing.Size(248, 22);
			this.mainMenuCopyFullPath.Text = "Copy full path";
			this.mainMenuCopyFullPath.ToolTipText = "Copy the full path of the selected file in the clipboard";
			this.mainMenuCopyFullPath.Click += new System.EventHandler(this.mainMenuCopyFullPath_Click);
			// 
			// mainMenuItemActions
			// 
			this.mainMenuItemActions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuItemSetReplacementExpression,
            this.mainMenuItemModifyReplacementExpression,
            this.mainMenuItemExecuteReplacements,
            this.mainMenuItemDeleteMatchedFiles,
            this.mainMenuItemExportResults});
			this.mainMenuItemActions.Name = "mainMenuItemActions";
			this.mainMenuItemActions.Size = new System.Drawing.Size(59, 22);
			this.mainMenuItemActions.Text = "&Actions";
			// 
			// mainMenuItemSetReplacementExpression
			// 
			this.mainMenuItemSetReplacementExpression.Image = global::SearchTextFilePro.Properties.Resources.edit;
			this.mainMenuItemSetReplacementExpression.Name = "mainMenuItemSetReplacementExpression";
			this.mainMenuItemSetReplacementExpression.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemSetReplacementExpression.Text = "Set replacement expression...";
			this.mainMenuItemSetReplacementExpression.Click += new System.EventHandler(this.mainMenuItemSetReplacementExpression_Click);
			// 
			// mainMenuItemModifyReplacementExpression
			// 
			this.mainMenuItemModifyReplacementExpression.Image = global::SearchTextFilePro.Properties.Resources.edit;
			this.mainMenuItemModifyReplacementExpression.Name = "mainMenuItemModifyReplacementExpression";
			this.mainMenuItemModifyReplacementExpression.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemModifyReplacementExpression.Text = "Modify replacement expression...";
			this.mainMenuItemModifyReplacementExpression.Click += new System.EventHandler(this.mainMenuItemModifyReplacementExpression_Click);
			// 
			// mainMenuItemExecuteReplacements
			// 
			this.mainMenuItemExecuteReplacements.Image = global::SearchTextFilePro.Properties.Resources.settings;
			this.mainMenuItemExecuteReplacements.Name = "mainMenuItemExecuteReplacements";
			this.mainMenuItemExecuteReplacements.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemExecuteReplacements.Text = "Execute replacements...";
			this.mainMenuItemExecuteReplacements.Click += new System.EventHandler(this.mainMenuItemExecuteReplacements_Click);
			// 
			// mainMenuItemDeleteMatchedFiles
			// 
			this.mainMenuItemDeleteMatchedFiles.Image = global::SearchTextFilePro.Properties.Resources.empty_trash;
			this.mainMenuItemDeleteMatchedFiles.Name = "mainMenuItemDeleteMatchedFiles";
			this.mainMenuItemDeleteMatchedFiles.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemDeleteMatchedFiles.Text = "Delete matched files...";
			this.mainMenuItemDeleteMatchedFiles.Click += new System.EventHandler(this.mainMenuItemDeleteMatchedFiles_Click);
			// 
			// mainMenuItemExportResults
			// 
			this.mainMenuItemExportResults.Image = global::SearchTextFilePro.Properties.Resources.save_as;
			this.mainMenuItemExportResults.Name = "mainMenuItemExportResults";
			this.mainMenuItemExportResults.Size = new System.Drawing.Size(248, 22);
			this.mainMenuItemExportResults.Text = "Export results...";
			this.mainMenuItemExportResults.ToolTipText = "Save the results in a file (various formats)";
			this.mainMenuItemExportResults.Click += new System.EventHandler(this.mainMenuItemExportResults_Click);
			// 
			// mainMenuItemQuestionMark
			// 
			this.mainMenuItemQuestionMark.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainMenuRegister,
            this.mainMenuShowEULA,
            this.mainMenuCheckForUpdates,
            this.mainMenuUnRegister,
            this.mainMenuItemAbout});
			this.mainMenuItemQuestionMark.Name = "mainMenuItemQuestionMark";
			this.mainMenuItemQuestionMark.Size = new System.Drawing.Size(24, 22);
			this.mainMenuItemQuestionMark.Text = "?";
			this.mainMenuItemQuestionMark.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
			// 
			// mainMenuRegister
			// 
			this.mainMenuRegister.Image = global::SearchTextFilePro.Properties.Resources.check_book;
			this.mainMenuRegister.Name = "mainMenuRegister";
			this.mainMenuRegister.Size = new System.Drawing.Size(179, 22);
			this.mainMenuRegister.Text = "Register...";
			this.mainMenuRegister.Click += new System.EventHandler(this.mainMenuRegister_Click);
			// 
			// mainMenuUnRegister
			// 
			this.mainMenuUnRegister.Name = "mainMenuUnRegister";
			this.mainMenuUnRegister.Size = new System.Drawing.Size(179, 22);
			this.mainMenuUnRegister.Text = "Unregister...";
			this.mainMenuUnRegister.Click += new System.EventHandler(this.mainMenuUnRegister_Click);
			// 
			// mainMenuShowEULA
			// 
			this.mainMenuShowEULA.Image = global::SearchTextFilePro.Properties.Resources.paper;
			this.mainMenuShowEULA.Name = "mainMenuShowEULA";
			this.mainMenuShowEULA.Size = new System.Drawing.Size(179, 22);
			this.mainMenuShowEULA.Text = "Show EULA....";
			this.mainMenuShowEULA.Click += new System.EventHandler(this.mainMenuShowEULA_Click);
			// 
			// mainMenuItemAbout
			// 
			this.mainMenuItemAbout.Image = global::SearchTextFilePro.Properties.Resources.about;
			this.mainMenuItemAbout.Name = "mainMenuItemAbout";
			this.mainMenuItemAbout.Size = new System.Drawing.Size(179, 22);
			this.mainMenuItemAbout.Text = "About...";
			this.mainMenuItemAbout.Click += new System.EventHandler(this.mainMenuItemAbout_Click);
			// 
			// menuForShortCuts
			// 
			this.menuForShortCuts.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.menuForShortCuts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesMenuItemGroupResults});
			this.menuForShortCuts.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.menuForShortCuts.Name = "menuForShortCuts";
			this.menuForShortCuts.Size = new System.Drawing.Size(95, 19);
			this.menuForShortCuts.Text = "(for shortcuts)";
			this.menuForShortCuts.Visible = false;
			// 
			// preferencesMenuItemGroupResults
			// 
			this.preferencesMenuItemGroupResults.Name = "preferencesMenuItemGroupResults";
			this.preferencesMenuItemGroupResults.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
			this.preferencesMenuItemGroupResults.Size = new System.Drawing.Size(238, 22);
			this.preferencesMenuItemGroupResults.Text = "Group results by path";
			this.preferencesMenuItemGroupResults.Click += new System.EventHandler(this.preferencesMenuItemGroupResults_Click);
			// 
			// logUserControl
			// 
			this.logUserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.logUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.logUserControl.Location = new System.Drawing.Point(0, 0);
			this.logUserControl.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.logUserControl.Name = "logUserControl";
			this.logUserControl.Size = new System.Drawing.Size(678, 144);
			this.logUserControl.TabIndex = 0;
			// 
			// timeElapsedTimer
			// 
			this.timeElapsedTimer.Interval = 1000;
			this.timeElapsedTimer.Tick += new System.EventHandler(this.timeElapsedTimer_Tick);
			// 
			// startupTooltip
			// 
			this.startupTooltip.IsBalloon = true;
			this.startupTooltip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.startupTooltip.ToolTipTitle = "Startup tip";
			// 
			// mainMenuCheckForUpdates
			// 
			this.mainMenuCheckForUpdates.Image = global::SearchTextFilePro.Properties.Resources.download;
			this.mainMenuCheckForUpdates.Name = "mainMenuCheckForUpdates";
			this.mainMenuCheckForUpdates.Size = new System.Drawing.Size(179, 22);
			this.mainMenuCheckForUpdates.Text = "Check for updates...";
			this.mainMenuCheckForUpdates.Click += new System.EventHandler(this.mainMenuCheckForUpdates_Click);
			// 
			// SearcherControllerForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 428);
			this.Controls.Add(this.mainSplitContainer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.mainMenu;
			this.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
			this.MinimumSize = new System.Drawing.Size(588, 381);
			this.Name = "SearcherControllerForm";
			this.Text = "(product name)";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearcherControllerForm_FormClosing);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.SearcherControllerForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SearcherControllerForm_DragEnter);
			this.mainSplitContainer.Panel1.ResumeLayout(false);
			this.mainSplitContainer.Panel1.PerformLayout();
			this.mainSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
			this.mainSplitContainer.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			this.panelInfo.ResumeLayout(false);
			this.tableLayoutPanel.ResumeLayout(false);
			this.panelImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.resultsContextMenuStrip.ResumeLayout(false);
			this.statusStripProcessRunning.ResumeLayout(false);
			this.statusStripProcessRunning.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.mainToolStrip.ResumeLayout(false);
			this.mainToolStrip.PerformLayout();
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer mainSplitContainer;
		private System.Windows.Forms.ListView resultsListView;
		private System.Windows.Forms.ColumnHeader columnHeaderFileName;
		private System.Windows.Forms.ColumnHeader columnHeaderMatchesCounter;
		private System.Windows.Forms.ColumnHeader columnHeaderFolderPath;
		private System.Windows.Forms.ContextMenuStrip resultsContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemOpenFile;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemLocateFile;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemCopyFullPath;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemRemoveFromList;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemEditContentMatches;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel lblFoldersScannedCounter;
		private System.Windows.Forms.ToolStripStatusLabel lblFilesScannedCounter;
		private System.Windows.Forms.ToolStripStatusLabel lblFilesMatchedCounter;
		private System.Windows.Forms.ToolStripStatusLabel lblContentMatchesCounter;
		private System.Windows.Forms.StatusStrip statusStripProcessRunning;
		private System.Windows.Forms.ToolStripStatusLabel lblCurrentPath;
		private System.Windows.Forms.ToolStripProgressBar progressBar;
		private System.Windows.Forms.ToolStripStatusLabel lblTimeElapsed;
		private System.Windows.Forms.Timer timeElapsedTimer;
		private System.Windows.Forms.ToolStripStatusLabel lblErrors;
		private LogUserControl logUserControl;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemResults;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemCheckAllResults;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemUncheckAllResults;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemInvertResultsCheckState;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemSelectAllCheckedResults;
		private System.Windows.Forms.ToolStripSeparator resultsMenuSeparatorContentMatchesItems;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemEditSelectedItemMatches;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemRemoveCheckedResults;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemQuestionMark;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemAbout;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemActions;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemExecuteReplacements;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemDeleteMatchedFiles;
		private System.Windows.Forms.ToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton btnEditSearchCriteria;
		private System.Windows.Forms.ToolStripButton btnStartProcess;
		private System.Windows.Forms.ToolStripButton btnAbortProcess;
		private System.Windows.Forms.ToolStripButton btnGroupResults;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHideShowGroups;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorStartAbortCrawler;
		private System.Windows.Forms.ToolStripMenuItem mainMenuSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparatorItemActions;
		private System.Windows.Forms.ToolStripButton btnEditContentMatches;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemShowContentMatchesDetails;
		private System.Windows.Forms.ToolStripButton btnShowContentMatchesDetails;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemShowContentMatchesDetails;
		private System.Windows.Forms.ToolStripDropDownButton menuForShortCuts;
		private System.Windows.Forms.ToolStripMenuItem preferencesMenuItemGroupResults;
		private System.Windows.Forms.ToolStripStatusLabel lblSpeed;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemStartProcess;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemAbortProcess;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemExportResults;
		private System.Windows.Forms.ToolStripButton btnResetSearchCriteria;
		private System.Windows.Forms.ColumnHeader columnHeaderFileSize;
		private System.Windows.Forms.ColumnHeader columnHeaderLastWriteTime;
		private System.Windows.Forms.ToolStripMenuItem resultsMenuItemBrowseContentMatches;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemBrowseContentMatches;
		private System.Windows.Forms.ToolTip startupTooltip;
		private System.Windows.Forms.Panel panelInfo;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelVersion;
		private System.Windows.Forms.Panel panelImage;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.ToolStripStatusLabel lblFoldersMatchedCounter;
		private System.Windows.Forms.ToolStripMenuItem mainMenuFile;
		private System.Windows.Forms.ToolStripMenuItem mainMenuPreferences;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemQuit;
		private System.Windows.Forms.ToolStripMenuItem mainMenuCriteria;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemEditSearchCriteria;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemOpenSearchCriteria;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemSaveSearchCriteria;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemReset;
		private System.Windows.Forms.ToolStripMenuItem mainMenuRegister;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemModifyReplacementExpression;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemSetReplacementExpression;
		private System.Windows.Forms.ColumnHeader columnHeaderResultIndex;
		private System.Windows.Forms.ToolStripMenuItem mainMenuItemShowSearchCriteriaSummary;
		private System.Windows.Forms.ToolStripMenuItem mainMenuShowEULA;
		private System.Windows.Forms.ColumnHeader columnHeaderFileEncoding;
		private System.Windows.Forms.ToolStripMenuItem mainMenuUnRegister;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mainMenuOpenFile;
		private System.Windows.Forms.ToolStripMenuItem mainMenuLocateFile;
		private System.Windows.Forms.ToolStripMenuItem mainMenuCopyFullPath;
		private System.Windows.Forms.ToolStripMenuItem mainMenuCheckForUpdates;
	}
}
