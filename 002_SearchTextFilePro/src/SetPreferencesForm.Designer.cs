namespace SearchTextFilePro {
  partial class SetPreferencesForm {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPreferencesForm));
      this.chkShowButtonsLabels = new System.Windows.Forms.CheckBox();
      this.chkGroupResults = new System.Windows.Forms.CheckBox();
      this.chkGroupContentMatches = new System.Windows.Forms.CheckBox();
      this.chkContentMatchesGroupByLineShowWholeLine = new System.Windows.Forms.CheckBox();
      this.cmbGroupContentMatchesBy = new System.Windows.Forms.ComboBox();
      this.lblGroupContentMatchesBy = new System.Windows.Forms.Label();
      this.panelDialogButtons = new System.Windows.Forms.Panel();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.panelMain = new System.Windows.Forms.Panel();
      this.mainToolStrip = new System.Windows.Forms.ToolStrip();
      this.btnSaveAsStartupDefaults = new System.Windows.Forms.ToolStripButton();
      this.btnRestoreOriginals = new System.Windows.Forms.ToolStripButton();
      toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.panelDialogButtons.SuspendLayout();
      this.panelMain.SuspendLayout();
      this.mainToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripSeparator1
      // 
      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // chkShowButtonsLabels
      // 
      this.chkShowButtonsLabels.AutoSize = true;
      this.chkShowButtonsLabels.Location = new System.Drawing.Point(12, 13);
      this.chkShowButtonsLabels.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.chkShowButtonsLabels.Name = "chkShowButtonsLabels";
      this.chkShowButtonsLabels.Size = new System.Drawing.Size(121, 17);
      this.chkShowButtonsLabels.TabIndex = 0;
      this.chkShowButtonsLabels.Text = "Show buttons &labels";
      this.chkShowButtonsLabels.UseVisualStyleBackColor = true;
      // 
      // chkGroupResults
      // 
      this.chkGroupResults.AutoSize = true;
      this.chkGroupResults.Location = new System.Drawing.Point(12, 42);
      this.chkGroupResults.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.chkGroupResults.Name = "chkGroupResults";
      this.chkGroupResults.Size = new System.Drawing.Size(126, 17);
      this.chkGroupResults.TabIndex = 0;
      this.chkGroupResults.Text = "&Group results by path";
      this.chkGroupResults.UseVisualStyleBackColor = true;
      // 
      // chkGroupContentMatches
      // 
      this.chkGroupContentMatches.AutoSize = true;
      this.chkGroupContentMatches.Location = new System.Drawing.Point(12, 71);
      this.chkGroupContentMatches.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.chkGroupContentMatches.Name = "chkGroupContentMatches";
      this.chkGroupContentMatches.Size = new System.Drawing.Size(137, 17);
      this.chkGroupContentMatches.TabIndex = 0;
      this.chkGroupContentMatches.Text = "Group &content matches";
      this.chkGroupContentMatches.UseVisualStyleBackColor = true;
      this.chkGroupContentMatches.CheckedChanged += new System.EventHandler(this.chkGroupContentMatches_CheckedChanged);
      // 
      // chkContentMatchesGroupByLineShowWholeLine
      // 
      this.chkContentMatchesGroupByLineShowWholeLine.AutoSize = true;
      this.chkContentMatchesGroupByLineShowWholeLine.Location = new System.Drawing.Point(86, 123);
      this.chkContentMatchesGroupByLineShowWholeLine.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.chkContentMatchesGroupByLineShowWholeLine.Name = "chkContentMatchesGroupByLineShowWholeLine";
      this.chkContentMatchesGroupByLineShowWholeLine.Size = new System.Drawing.Size(103, 17);
      this.chkContentMatchesGroupByLineShowWholeLine.TabIndex = 0;
      this.chkContentMatchesGroupByLineShowWholeLine.Text = "Show &whole line";
      this.chkContentMatchesGroupByLineShowWholeLine.UseVisualStyleBackColor = true;
      // 
      // cmbGroupContentMatchesBy
      // 
      this.cmbGroupContentMatchesBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbGroupContentMatchesBy.FormattingEnabled = true;
      this.cmbGroupContentMatchesBy.Location = new System.Drawing.Point(86, 98);
      this.cmbGroupContentMatchesBy.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.cmbGroupContentMatchesBy.Name = "cmbGroupContentMatchesBy";
      this.cmbGroupContentMatchesBy.Size = new System.Drawing.Size(149, 21);
      this.cmbGroupContentMatchesBy.TabIndex = 1;
      this.cmbGroupContentMatchesBy.SelectedIndexChanged += new System.EventHandler(this.cmbGroupContentMatchesBy_SelectedIndexChanged);
      // 
      // lblGroupContentMatchesBy
      // 
      this.lblGroupContentMatchesBy.AutoSize = true;
      this.lblGroupContentMatchesBy.Location = new System.Drawing.Point(29, 101);
      this.lblGroupContentMatchesBy.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblGroupContentMatchesBy.Name = "lblGroupContentMatchesBy";
      this.lblGroupContentMatchesBy.Size = new System.Drawing.Size(53, 13);
      this.lblGroupContentMatchesBy.TabIndex = 2;
      this.lblGroupContentMatchesBy.Text = "Group &by:";
      this.lblGroupContentMatchesBy.Click += new System.EventHandler(this.lblGroupContentMatchesBy_Click);
      // 
      // panelDialogButtons
      // 
      this.panelDialogButtons.Controls.Add(this.btnCancel);
      this.panelDialogButtons.Controls.Add(this.btnOK);
      this.panelDialogButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDialogButtons.Location = new System.Drawing.Point(0, 185);
      this.panelDialogButtons.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.panelDialogButtons.Name = "panelDialogButtons";
      this.panelDialogButtons.Size = new System.Drawing.Size(341, 36);
      this.panelDialogButtons.TabIndex = 4;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(180, 6);
      this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(93, 23);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btnOK.Location = new System.Drawing.Point(68, 6);
      this.btnOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(93, 23);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.chkContentMatchesGroupByLineShowWholeLine);
      this.panelMain.Controls.Add(this.cmbGroupContentMatchesBy);
      this.panelMain.Controls.Add(this.lblGroupContentMatchesBy);
      this.panelMain.Controls.Add(this.chkGroupResults);
      this.panelMain.Controls.Add(this.chkShowButtonsLabels);
      this.panelMain.Controls.Add(this.chkGroupContentMatches);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 25);
      this.panelMain.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.panelMain.Name = "panelMain";
      this.panelMain.Padding = new System.Windows.Forms.Padding(10);
      this.panelMain.Size = new System.Drawing.Size(341, 160);
      this.panelMain.TabIndex = 5;
      // 
      // mainToolStrip
      // 
      this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveAsStartupDefaults,
            toolStripSeparator1,
            this.btnRestoreOriginals});
      this.mainToolStrip.Location = new System.Drawing.Point(0, 0);
      this.mainToolStrip.Name = "mainToolStrip";
      this.mainToolStrip.Size = new System.Drawing.Size(341, 25);
      this.mainToolStrip.TabIndex = 6;
      this.mainToolStrip.Text = "toolStrip1";
      // 
      // btnSaveAsStartupDefaults
      // 
      this.btnSaveAsStartupDefaults.Image = global::SearchTextFilePro.Properties.Resources.save_as;
      this.btnSaveAsStartupDefaults.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnSaveAsStartupDefaults.Name = "btnSaveAsStartupDefaults";
      this.btnSaveAsStartupDefaults.Size = new System.Drawing.Size(150, 22);
      this.btnSaveAsStartupDefaults.Text = "Save as startup defaults";
      this.btnSaveAsStartupDefaults.ToolTipText = "Save these settings as startup defaults";
      this.btnSaveAsStartupDefaults.Click += new System.EventHandler(this.btnSaveAsStartupDefaults_Click);
      // 
      // btnRestoreOriginals
      // 
      this.btnRestoreOriginals.Image = global::SearchTextFilePro.Properties.Resources.sinchronize;
      this.btnRestoreOriginals.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnRestoreOriginals.Name = "btnRestoreOriginals";
      this.btnRestoreOriginals.Size = new System.Drawing.Size(114, 22);
      this.btnRestoreOriginals.Text = "Restore originals";
      this.btnRestoreOriginals.ToolTipText = "Restore the settings to the factory values";
      this.btnRestoreOriginals.Click += new System.EventHandler(this.btnRestoreOriginals_Click);
      // 
      // SetPreferencesForm
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(341, 221);
      this.Controls.Add(this.panelMain);
      this.Controls.Add(this.mainToolStrip);
      this.Controls.Add(this.panelDialogButtons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetPreferencesForm";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "General program preferences";
      this.panelDialogButtons.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.panelMain.PerformLayout();
      this.mainToolStrip.ResumeLayout(false);
      this.mainToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.CheckBox chkShowButtonsLabels;
    private System.Windows.Forms.CheckBox chkGroupResults;
    private System.Windows.Forms.CheckBox chkGroupContentMatches;
    private System.Windows.Forms.CheckBox chkContentMatchesGroupByLineShowWholeLine;
    private System.Windows.Forms.ComboBox cmbGroupContentMatchesBy;
    private System.Windows.Forms.Label lblGroupContentMatchesBy;
    private System.Windows.Forms.Panel panelDialogButtons;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Panel panelMain;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripButton btnSaveAsStartupDefaults;
    private System.Windows.Forms.ToolStripButton btnRestoreOriginals;
  }
}
