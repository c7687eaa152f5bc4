namespace SearchTextFilePro
{
    partial class RegistrationForm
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
            this.lblLicenseeEmail = new System.Windows.Forms.Label();
            this.txtLicenseeEmail = new System.Windows.Forms.TextBox();
            this.lblRegistrationKey = new System.Windows.Forms.Label();
            this.txtRegistrationKey = new System.Windows.Forms.TextBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLicenseeEmail
            // 
            this.lblLicenseeEmail.AutoSize = true;
            this.lblLicenseeEmail.Location = new System.Drawing.Point(12, 15);
            this.lblLicenseeEmail.Name = "lblLicenseeEmail";
            this.lblLicenseeEmail.TabIndex = 0;
            this.lblLicenseeEmail.Text = "Licensee &e-mail:";
            // 
            // txtLicenseeEmail
            // 
            this.txtLicenseeEmail.Location = new System.Drawing.Point(120, 12);
            this.txtLicenseeEmail.Name = "txtLicenseeEmail";
            this.txtLicenseeEmail.Size = new System.Drawing.Size(232, 20);
            this.txtLicenseeEmail.TabIndex = 1;
            // 
            // lblRegistrationKey
            // 
            this.lblRegistrationKey.AutoSize = true;
            this.lblRegistrationKey.Location = new System.Drawing.Point(12, 45);
            this.lblRegistrationKey.Name = "lblRegistrationKey";
            this.lblRegistrationKey.TabIndex = 2;
            this.lblRegistrationKey.Text = "Registration &key:";
            // 
            // txtRegistrationKey
            // 
            this.txtRegistrationKey.Location = new System.Drawing.Point(120, 42);
            this.txtRegistrationKey.Name = "txtRegistrationKey";
            this.txtRegistrationKey.Size = new System.Drawing.Size(232, 20);
            this.txtRegistrationKey.TabIndex = 3;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(196, 80);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(75, 23);
            this.btnRegister.TabIndex = 4;
            this.btnRegister.Text = "&Register";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(277, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // RegistrationForm
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 115);
            this.Controls.Add(this.lblLicenseeEmail);
            this.Controls.Add(this.txtLicenseeEmail);
            this.Controls.Add(this.lblRegistrationKey);
            this.Controls.Add(this.txtRegistrationKey);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblLicenseeEmail;
        private System.Windows.Forms.TextBox txtLicenseeEmail;
        private System.Windows.Forms.Label lblRegistrationKey;
        private System.Windows.Forms.TextBox txtRegistrationKey;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnCancel;
    }
}
