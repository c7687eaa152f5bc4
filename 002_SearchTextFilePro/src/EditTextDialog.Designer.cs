using System.ComponentModel;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    partial class EditTextDialog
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
            this.txtText = new System.Windows.Forms.TextBox();
            this.panelText = new System.Windows.Forms.Panel();
            this.panelDialogButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.panelText.SuspendLayout();
            this.panelDialogButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtText
            // 
            // Multi-line for visibility, but Enter is the OK button: the patterns are matched line
            // by line, so the text holds no line breaks.
            this.txtText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtText.Location = new System.Drawing.Point(7, 8);
            this.txtText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(334, 143);
            this.txtText.TabIndex = 0;
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.txtText);
            this.panelText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelText.Location = new System.Drawing.Point(0, 0);
            this.panelText.Name = "panelText";
            this.panelText.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.panelText.Size = new System.Drawing.Size(348, 159);
            this.panelText.TabIndex = 0;
            // 
            // panelDialogButtons
            // 
            this.panelDialogButtons.Controls.Add(this.btnCancel);
            this.panelDialogButtons.Controls.Add(this.btnAccept);
            this.panelDialogButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDialogButtons.Location = new System.Drawing.Point(0, 159);
            this.panelDialogButtons.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelDialogButtons.Name = "panelDialogButtons";
            this.panelDialogButtons.Size = new System.Drawing.Size(348, 36);
            this.panelDialogButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(182, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(93, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Location = new System.Drawing.Point(71, 6);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(93, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            // 
            // EditTextDialog
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 195);
            this.Controls.Add(this.panelText);
            this.Controls.Add(this.panelDialogButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(300, 160);
            this.Name = "EditTextDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit text";
            this.panelText.ResumeLayout(false);
            this.panelText.PerformLayout();
            this.panelDialogButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private TextBox txtText;
        private Panel panelText;
        private Panel panelDialogButtons;
        private Button btnCancel;
        private Button btnAccept;
    }
}
