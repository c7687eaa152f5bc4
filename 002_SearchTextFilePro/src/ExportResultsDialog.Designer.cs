namespace SearchTextFilePro
{
    partial class ExportResultsDialog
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

        private void InitializeComponent()
        {
            this.lblSelectOutputFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.lblExportingTo = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblConfirmFilenameExtension = new System.Windows.Forms.Label();
            this.grpContentMatches = new System.Windows.Forms.GroupBox();
            this.chkIncludeContentMatches = new System.Windows.Forms.CheckBox();
            this.chkShowContentMatchesTable = new System.Windows.Forms.CheckBox();
            this.chkShowContentMatchesGraphically = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpContentMatches.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectOutputFormat
            // 
            this.lblSelectOutputFormat.AutoSize = true;
            this.lblSelectOutputFormat.Location = new System.Drawing.Point(12, 15);
            this.lblSelectOutputFormat.Name = "lblSelectOutputFormat";
            this.lblSelectOutputFormat.Size = new System.Drawing.Size(72, 13);
            this.lblSelectOutputFormat.TabIndex = 0;
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.Location = new System.Drawing.Point(100, 12);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(200, 21);
            this.cmbFormat.TabIndex = 1;
            this.cmbFormat.SelectedIndexChanged += new System.EventHandler(this.cmbFormat_SelectedIndexChanged);
            // 
            // lblExportingTo
            // 
            this.lblExportingTo.AutoSize = true;
            this.lblExportingTo.Location = new System.Drawing.Point(12, 44);
            this.lblExportingTo.Name = "lblExportingTo";
            this.lblExportingTo.Size = new System.Drawing.Size(40, 13);
            this.lblExportingTo.TabIndex = 2;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.Location = new System.Drawing.Point(100, 41);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(318, 20);
            this.txtFileName.TabIndex = 3;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(424, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(28, 22);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblConfirmFilenameExtension
            // 
            this.lblConfirmFilenameExtension.AutoSize = true;
            this.lblConfirmFilenameExtension.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblConfirmFilenameExtension.Location = new System.Drawing.Point(97, 66);
            this.lblConfirmFilenameExtension.Name = "lblConfirmFilenameExtension";
            this.lblConfirmFilenameExtension.Size = new System.Drawing.Size(340, 13);
            this.lblConfirmFilenameExtension.TabIndex = 5;
            // 
            // grpContentMatches
            // 
            this.grpContentMatches.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpContentMatches.Controls.Add(this.chkIncludeContentMatches);
            this.grpContentMatches.Controls.Add(this.chkShowContentMatchesTable);
            this.grpContentMatches.Controls.Add(this.chkShowContentMatchesGraphically);
            this.grpContentMatches.Location = new System.Drawing.Point(12, 90);
            this.grpContentMatches.Name = "grpContentMatches";
            this.grpContentMatches.Size = new System.Drawing.Size(440, 96);
            this.grpContentMatches.TabIndex = 6;
            this.grpContentMatches.TabStop = false;
            this.grpContentMatches.Text = "Content matches";
            // 
            // chkIncludeContentMatches
            // 
            this.chkIncludeContentMatches.AutoSize = true;
            this.chkIncludeContentMatches.Checked = true;
            this.chkIncludeContentMatches.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIncludeContentMatches.Location = new System.Drawing.Point(12, 20);
            this.chkIncludeContentMatches.Name = "chkIncludeContentMatches";
            this.chkIncludeContentMatches.Size = new System.Drawing.Size(200, 17);
            this.chkIncludeContentMatches.TabIndex = 0;
            this.chkIncludeContentMatches.Text = "&Include the content matches (Txt, Csv)";
            this.chkIncludeContentMatches.UseVisualStyleBackColor = true;
            // 
            // chkShowContentMatchesTable
            // 
            this.chkShowContentMatchesTable.AutoSize = true;
            this.chkShowContentMatchesTable.Checked = true;
            this.chkShowContentMatchesTable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowContentMatchesTable.Location = new System.Drawing.Point(12, 44);
            this.chkShowContentMatchesTable.Name = "chkShowContentMatchesTable";
            this.chkShowContentMatchesTable.Size = new System.Drawing.Size(230, 17);
            this.chkShowContentMatchesTable.TabIndex = 1;
            this.chkShowContentMatchesTable.Text = "Show the content matches as a &table (Xml, Html)";
            this.chkShowContentMatchesTable.UseVisualStyleBackColor = true;
            // 
            // chkShowContentMatchesGraphically
            // 
            this.chkShowContentMatchesGraphically.AutoSize = true;
            this.chkShowContentMatchesGraphically.Checked = true;
            this.chkShowContentMatchesGraphically.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowContentMatchesGraphically.Location = new System.Drawing.Point(12, 68);
            this.chkShowContentMatchesGraphically.Name = "chkShowContentMatchesGraphically";
            this.chkShowContentMatchesGraphically.Size = new System.Drawing.Size(260, 17);
            this.chkShowContentMatchesGraphically.TabIndex = 2;
            this.chkShowContentMatchesGraphically.Text = "Show the content matches &graphically in their lines (Xml, Html)";
            this.chkShowContentMatchesGraphically.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Image = global::SearchTextFilePro.Properties.Resources.save_as;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(266, 200);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(90, 23);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "&Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(362, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ExportResultsDialog
            // 
            this.AcceptButton = this.btnExport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 235);
            this.Controls.Add(this.lblSelectOutputFormat);
            this.Controls.Add(this.cmbFormat);
            this.Controls.Add(this.lblExportingTo);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblConfirmFilenameExtension);
            this.Controls.Add(this.grpContentMatches);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportResultsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export results";
            this.grpContentMatches.ResumeLayout(false);
            this.grpContentMatches.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSelectOutputFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.Label lblExportingTo;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblConfirmFilenameExtension;
        private System.Windows.Forms.GroupBox grpContentMatches;
        private System.Windows.Forms.CheckBox chkIncludeContentMatches;
        private System.Windows.Forms.CheckBox chkShowContentMatchesTable;
        private System.Windows.Forms.CheckBox chkShowContentMatchesGraphically;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnCancel;
    }
}
