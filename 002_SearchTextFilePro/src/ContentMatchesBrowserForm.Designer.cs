namespace SearchTextFilePro
{
    partial class ContentMatchesBrowserForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The static preferences event would otherwise keep the form alive.
            UserPreferencesHelper.UserPreferencesChanged -= UserPreferencesHelper_UserPreferencesChanged;
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentMatchesBrowserForm));
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnPrevMatch = new System.Windows.Forms.ToolStripButton();
            this.txtMatchIndex = new System.Windows.Forms.ToolStripTextBox();
            this.btnNextMatch = new System.Windows.Forms.ToolStripButton();
            this.btnHideReplacementText = new System.Windows.Forms.ToolStripButton();
            this.btnHideMatchedText = new System.Windows.Forms.ToolStripButton();
            this.btnDeselect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblCurrentMatch = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblExtendedInfos = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelFilename = new System.Windows.Forms.Panel();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.panelWebBrowser = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelFilename.SuspendLayout();
            this.panelWebBrowser.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.AllowNavigation = false;
            this.webBrowser.AllowWebBrowserDrop = false;
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Location = new System.Drawing.Point(0, 0);
            this.webBrowser.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.webBrowser.MinimumSize = new System.Drawing.Size(14, 13);
            this.webBrowser.Name = "webBrowser";
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new System.Drawing.Size(493, 269);
            this.webBrowser.TabIndex = 0;
            this.webBrowser.TabStop = false;
            this.webBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrevMatch,
            this.txtMatchIndex,
            this.btnNextMatch,
            this.btnHideReplacementText,
            this.btnHideMatchedText,
            this.btnDeselect});
            this.toolStrip.Location = new System.Drawing.Point(0, 22);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(501, 25);
            this.toolStrip.TabIndex = 1;
            // 
            // btnPrevMatch
            // 
            this.btnPrevMatch.Image = global::SearchTextFilePro.Properties.Resources.left;
            this.btnPrevMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrevMatch.Name = "btnPrevMatch";
            this.btnPrevMatch.Size = new System.Drawing.Size(23, 22);
            this.btnPrevMatch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnPrevMatch.ToolTipText = "Goto to previous match";
            this.btnPrevMatch.Click += new System.EventHandler(this.btnPrevMatch_Click);
            // 
            // txtMatchIndex
            // 
            this.txtMatchIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMatchIndex.Name = "txtMatchIndex";
            this.txtMatchIndex.Size = new System.Drawing.Size(33, 25);
            this.txtMatchIndex.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMatchIndex.ToolTipText = "Enter a match index to go directly to that match";
            this.txtMatchIndex.Leave += new System.EventHandler(this.txtMatchIndex_Leave);
            this.txtMatchIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMatchIndex_KeyDown);
            // 
            // btnNextMatch
            // 
            this.btnNextMatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNextMatch.Image = global::SearchTextFilePro.Properties.Resources.right;
            this.btnNextMatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNextMatch.Name = "btnNextMatch";
            this.btnNextMatch.Size = new System.Drawing.Size(23, 22);
            this.btnNextMatch.ToolTipText = "Go to next match";
            this.btnNextMatch.Click += new System.EventHandler(this.btnNextMatch_Click);
            // 
            // btnHideReplacementText
            // 
            this.btnHideReplacementText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHideReplacementText.CheckOnClick = true;
            this.btnHideReplacementText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHideReplacementText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHideReplacementText.Name = "btnHideReplacementText";
            this.btnHideReplacementText.Size = new System.Drawing.Size(127, 22);
            this.btnHideReplacementText.Text = "Hide replacement text";
            this.btnHideReplacementText.Click += new System.EventHandler(this.btnHideReplacementText_Click);
            // 
            // btnHideMatchedText
            // 
            this.btnHideMatchedText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnHideMatchedText.CheckOnClick = true;
            this.btnHideMatchedText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnHideMatchedText.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHideMatchedText.Name = "btnHideMatchedText";
            this.btnHideMatchedText.Size = new System.Drawing.Size(108, 22);
            this.btnHideMatchedText.Text = "Hide matched text";
            this.btnHideMatchedText.Click += new System.EventHandler(this.btnHideMatchedText_Click);
            // 
            // btnDeselect
            // 
            this.btnDeselect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDeselect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(55, 22);
            this.btnDeselect.Text = "Deselect";
            this.btnDeselect.ToolTipText = "Deselect the current match";
            this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCurrentMatch,
            this.lblExtendedInfos});
            this.statusStrip.Location = new System.Drawing.Point(0, 47);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip.Size = new System.Drawing.Size(501, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // lblCurrentMatch
            // 
            this.lblCurrentMatch.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentMatch.Name = "lblCurrentMatch";
            this.lblCurrentMatch.Size = new System.Drawing.Size(66, 17);
            this.lblCurrentMatch.Text = "Match 1/N";
            // 
            // lblExtendedInfos
            // 
            this.lblExtendedInfos.Name = "lblExtendedInfos";
            this.lblExtendedInfos.Size = new System.Drawing.Size(194, 17);
            this.lblExtendedInfos.Text = "(line number, start position, length)";
            // 
            // panelFilename
            // 
            this.panelFilename.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelFilename.Controls.Add(this.txtFileName);
            this.panelFilename.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilename.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelFilename.Location = new System.Drawing.Point(0, 0);
            this.panelFilename.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelFilename.Name = "panelFilename";
            this.panelFilename.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelFilename.Size = new System.Drawing.Size(501, 22);
            this.panelFilename.TabIndex = 0;
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFileName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.txtFileName.Location = new System.Drawing.Point(4, 4);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(493, 14);
            this.txtFileName.TabIndex = 0;
            this.txtFileName.TabStop = false;
            this.txtFileName.Text = "(filename)";
            this.txtFileName.WordWrap = false;
            // 
            // panelWebBrowser
            // 
            this.panelWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWebBrowser.Controls.Add(this.webBrowser);
            this.panelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWebBrowser.Location = new System.Drawing.Point(3, 3);
            this.panelWebBrowser.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelWebBrowser.Name = "panelWebBrowser";
            this.panelWebBrowser.Size = new System.Drawing.Size(495, 271);
            this.panelWebBrowser.TabIndex = 3;
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelWebBrowser);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 69);
            this.panelMain.Margin = new System.Windows.Forms.Padding(0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.panelMain.Size = new System.Drawing.Size(501, 277);
            this.panelMain.TabIndex = 3;
            // 
            // ContentMatchesBrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 346);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.panelFilename);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MinimumSize = new System.Drawing.Size(439, 299);
            this.Name = "ContentMatchesBrowserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Browse content matches";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelFilename.ResumeLayout(false);
            this.panelFilename.PerformLayout();
            this.panelWebBrowser.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.WebBrowser webBrowser;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnNextMatch;
        private System.Windows.Forms.ToolStripButton btnPrevMatch;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblCurrentMatch;
        private System.Windows.Forms.ToolStripStatusLabel lblExtendedInfos;
        private System.Windows.Forms.Panel panelFilename;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.ToolStripTextBox txtMatchIndex;
        private System.Windows.Forms.Panel panelWebBrowser;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ToolStripButton btnHideReplacementText;
        private System.Windows.Forms.ToolStripButton btnHideMatchedText;
        private System.Windows.Forms.ToolStripButton btnDeselect;
    }
}
