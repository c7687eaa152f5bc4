namespace SearchTextFilePro
{
    partial class FilesDeleterControllerForm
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
            this.lblCheckedFiles = new System.Windows.Forms.Label();
            this.lblNoFileChecked = new System.Windows.Forms.Label();
            this.lstCheckedFiles = new System.Windows.Forms.ListBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCheckedFiles
            // 
            this.lblCheckedFiles.AutoSize = true;
            this.lblCheckedFiles.Location = new System.Drawing.Point(12, 9);
            this.lblCheckedFiles.Name = "lblCheckedFiles";
            this.lblCheckedFiles.Size = new System.Drawing.Size(75, 13);
            this.lblCheckedFiles.TabIndex = 0;
            this.lblCheckedFiles.Text = "Checked files:";
            // 
            // lblNoFileChecked
            // 
            this.lblNoFileChecked.AutoSize = true;
            this.lblNoFileChecked.BackColor = System.Drawing.SystemColors.Window;
            this.lblNoFileChecked.Location = new System.Drawing.Point(20, 33);
            this.lblNoFileChecked.Name = "lblNoFileChecked";
            this.lblNoFileChecked.Size = new System.Drawing.Size(300, 13);
            this.lblNoFileChecked.TabIndex = 1;
            this.lblNoFileChecked.Text = "No file is checked: check the files in the results list first.";
            this.lblNoFileChecked.Visible = false;
            // 
            // lstCheckedFiles
            // 
            this.lstCheckedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCheckedFiles.HorizontalScrollbar = true;
            this.lstCheckedFiles.IntegralHeight = false;
            this.lstCheckedFiles.Location = new System.Drawing.Point(12, 25);
            this.lstCheckedFiles.Name = "lstCheckedFiles";
            this.lstCheckedFiles.Size = new System.Drawing.Size(440, 190);
            this.lstCheckedFiles.TabIndex = 2;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Image = global::SearchTextFilePro.Properties.Resources.empty_trash;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(266, 227);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(362, 227);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // FilesDeleterControllerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(464, 262);
            this.Controls.Add(this.lblNoFileChecked);
            this.Controls.Add(this.lstCheckedFiles);
            this.Controls.Add(this.lblCheckedFiles);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 220);
            this.Name = "FilesDeleterControllerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete matched files";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCheckedFiles;
        private System.Windows.Forms.Label lblNoFileChecked;
        private System.Windows.Forms.ListBox lstCheckedFiles;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
