namespace SearchTextFilePro
{
    partial class AsyncTaskControllerForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lblTaskDescription;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelmain;
        private System.Windows.Forms.Label lblTimeRemaining;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the designer
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchTextFilePro.AsyncTaskControllerForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblTaskDescription = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelmain = new System.Windows.Forms.Panel();
            this.lblTimeRemaining = new System.Windows.Forms.Label();
            this.panelmain.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.progressBar.Location = new System.Drawing.Point(0, 29);
            this.progressBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(480, 26);
            this.progressBar.TabIndex = 0;
            // 
            // lblTaskDescription
            // 
            this.lblTaskDescription.AutoSize = true;
            this.lblTaskDescription.Location = new System.Drawing.Point(3, 0);
            this.lblTaskDescription.Name = "lblTaskDescription";
            this.lblTaskDescription.Size = new System.Drawing.Size(112, 17);
            this.lblTaskDescription.TabIndex = 1;
            this.lblTaskDescription.Text = "Task description";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(373, 100);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 28);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelmain
            // 
            this.panelmain.Controls.Add(this.btnCancel);
            this.panelmain.Controls.Add(this.lblTimeRemaining);
            this.panelmain.Controls.Add(this.lblTaskDescription);
            this.panelmain.Controls.Add(this.progressBar);
            this.panelmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelmain.Location = new System.Drawing.Point(13, 12);
            this.panelmain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelmain.Name = "panelmain";
            this.panelmain.Size = new System.Drawing.Size(480, 128);
            this.panelmain.TabIndex = 0;
            // 
            // lblTimeRemaining
            // 
            this.lblTimeRemaining.AutoSize = true;
            this.lblTimeRemaining.Location = new System.Drawing.Point(3, 56);
            this.lblTimeRemaining.Name = "lblTimeRemaining";
            this.lblTimeRemaining.Size = new System.Drawing.Size(176, 17);
            this.lblTimeRemaining.TabIndex = 1;
            this.lblTimeRemaining.Text = "(Estimated time remaining)";
            // 
            // AsyncTaskControllerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 152);
            this.ControlBox = false;
            this.Controls.Add(this.panelmain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(512, 158);
            this.Name = "AsyncTaskControllerForm";
            this.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AsyncTaskControllerForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AsyncTaskControllerForm_FormClosing);
            this.panelmain.ResumeLayout(false);
            this.panelmain.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
