using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    partial class EditRegularExpressionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRegularExpressionDialog));
            this.txtExpression = new System.Windows.Forms.TextBox();
            this.lblExpression = new System.Windows.Forms.Label();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelExpression = new System.Windows.Forms.Panel();
            this.chkCaseSensitive = new System.Windows.Forms.CheckBox();
            this.lnkShowExpressionSyntax = new System.Windows.Forms.LinkLabel();
            this.panelReplacementExpression = new System.Windows.Forms.Panel();
            this.lblReplacementExpression = new System.Windows.Forms.Label();
            this.txtReplacementExpression = new System.Windows.Forms.TextBox();
            this.lnkShowReplacementSyntax = new System.Windows.Forms.LinkLabel();
            this.panelTestInput = new System.Windows.Forms.Panel();
            this.lblTestResultPlaceHolder = new System.Windows.Forms.Label();
            this.btnTryMatch = new System.Windows.Forms.Button();
            this.lblTestInput = new System.Windows.Forms.Label();
            this.txtTestInput = new System.Windows.Forms.TextBox();
            this.panelReplacementResult = new System.Windows.Forms.Panel();
            this.lblReplacementResult = new System.Windows.Forms.Label();
            this.txtReplacementResult = new System.Windows.Forms.TextBox();
            this.panelDialogButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAccept = new System.Windows.Forms.Button();
            this.tableLayoutPanel.SuspendLayout();
            this.panelExpression.SuspendLayout();
            this.panelReplacementExpression.SuspendLayout();
            this.panelTestInput.SuspendLayout();
            this.panelReplacementResult.SuspendLayout();
            this.panelDialogButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtExpression
            // 
            this.txtExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExpression.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtExpression.Location = new System.Drawing.Point(2, 20);
            this.txtExpression.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtExpression.Multiline = true;
            this.txtExpression.Name = "txtExpression";
            this.txtExpression.Size = new System.Drawing.Size(331, 41);
            this.txtExpression.TabIndex = 1;
            // 
            // lblExpression
            // 
            this.lblExpression.AutoSize = true;
            this.lblExpression.Location = new System.Drawing.Point(2, 4);
            this.lblExpression.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.Size = new System.Drawing.Size(61, 13);
            this.lblExpression.TabIndex = 0;
            this.lblExpression.Text = "&Expression:";
            this.lblExpression.Click += new System.EventHandler(this.lblExpression_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.panelExpression, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelReplacementExpression, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelTestInput, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.panelReplacementResult, 0, 3);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(348, 309);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // panelExpression
            // 
            this.panelExpression.BackColor = System.Drawing.Color.Transparent;
            this.panelExpression.Controls.Add(this.lblExpression);
            this.panelExpression.Controls.Add(this.chkCaseSensitive);
            this.panelExpression.Controls.Add(this.txtExpression);
            this.panelExpression.Controls.Add(this.lnkShowExpressionSyntax);
            this.panelExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExpression.Location = new System.Drawing.Point(7, 8);
            this.panelExpression.Margin = new System.Windows.Forms.Padding(0);
            this.panelExpression.Name = "panelExpression";
            this.panelExpression.Size = new System.Drawing.Size(334, 87);
            this.panelExpression.TabIndex = 0;
            // 
            // chkCaseSensitive
            // 
            this.chkCaseSensitive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkCaseSensitive.AutoSize = true;
            this.chkCaseSensitive.Location = new System.Drawing.Point(2, 67);
            this.chkCaseSensitive.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.chkCaseSensitive.Name = "chkCaseSensitive";
            this.chkCaseSensitive.Size = new System.Drawing.Size(94, 17);
            this.chkCaseSensitive.TabIndex = 3;
            this.chkCaseSensitive.Text = "Ca&se sensitive";
            this.chkCaseSensitive.UseVisualStyleBackColor = true;
            // 
            // lnkShowExpressionSyntax
            // 
            this.lnkShowExpressionSyntax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkShowExpressionSyntax.AutoSize = true;
            this.lnkShowExpressionSyntax.Location = new System.Drawing.Point(188, 4);
            this.lnkShowExpressionSyntax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkShowExpressionSyntax.Name = "lnkShowExpressionSyntax";
            this.lnkShowExpressionSyntax.Size = new System.Drawing.Size(146, 13);
            this.lnkShowExpressionSyntax.TabIndex = 2;
            this.lnkShowExpressionSyntax.TabStop = true;
            this.lnkShowExpressionSyntax.Text = "(Show syntax documentation)";
            this.lnkShowExpressionSyntax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowExpressionSyntax_LinkClicked);
            // 
            // panelReplacementExpression
            // 
            this.panelReplacementExpression.BackColor = System.Drawing.Color.Transparent;
            this.panelReplacementExpression.Controls.Add(this.lblReplacementExpression);
            this.panelReplacementExpression.Controls.Add(this.txtReplacementExpression);
            this.panelReplacementExpression.Controls.Add(this.lnkShowReplacementSyntax);
            this.panelReplacementExpression.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReplacementExpression.Location = new System.Drawing.Point(7, 95);
            this.panelReplacementExpression.Margin = new System.Windows.Forms.Padding(0);
            this.panelReplacementExpression.Name = "panelReplacementExpression";
            this.panelReplacementExpression.Size = new System.Drawing.Size(334, 58);
            this.panelReplacementExpression.TabIndex = 1;
            // 
            // lblReplacementExpression
            // 
            this.lblReplacementExpression.AutoSize = true;
            this.lblReplacementExpression.Location = new System.Drawing.Point(1, 3);
            this.lblReplacementExpression.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReplacementExpression.Name = "lblReplacementExpression";
            this.lblReplacementExpression.Size = new System.Drawing.Size(126, 13);
            this.lblReplacementExpression.TabIndex = 0;
            this.lblReplacementExpression.Text = "&Replacement expression:";
            this.lblReplacementExpression.Click += new System.EventHandler(this.lblReplacementExpression_Click);
            // 
            // txtReplacementExpression
            // 
            this.txtReplacementExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplacementExpression.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtReplacementExpression.Location = new System.Drawing.Point(2, 19);
            this.txtReplacementExpression.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtReplacementExpression.Multiline = true;
            this.txtReplacementExpression.Name = "txtReplacementExpression";
            this.txtReplacementExpression.Size = new System.Drawing.Size(331, 38);
            this.txtReplacementExpression.TabIndex = 1;
            // 
            // lnkShowReplacementSyntax
            // 
            this.lnkShowReplacementSyntax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkShowReplacementSyntax.AutoSize = true;
            this.lnkShowReplacementSyntax.Location = new System.Drawing.Point(189, 3);
            this.lnkShowReplacementSyntax.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lnkShowReplacementSyntax.Name = "lnkShowReplacementSyntax";
            this.lnkShowReplacementSyntax.Size = new System.Drawing.Size(146, 13);
            this.lnkShowReplacementSyntax.TabIndex = 2;
            this.lnkShowReplacementSyntax.TabStop = true;
            this.lnkShowReplacementSyntax.Text = "(Show syntax documentation)";
            this.lnkShowReplacementSyntax.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkShowReplacementSyntax_LinkClicked);
            // 
            // panelTestInput
            // 
            this.panelTestInput.BackColor = System.Drawing.Color.Transparent;
            this.panelTestInput.Controls.Add(this.lblTestResultPlaceHolder);
            this.panelTestInput.Controls.Add(this.btnTryMatch);
            this.panelTestInput.Controls.Add(this.lblTestInput);
            this.panelTestInput.Controls.Add(this.txtTestInput);
            this.panelTestInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTestInput.Location = new System.Drawing.Point(7, 153);
            this.panelTestInput.Margin = new System.Windows.Forms.Padding(0);
            this.panelTestInput.Name = "panelTestInput";
            this.panelTestInput.Size = new System.Drawing.Size(334, 87);
            this.panelTestInput.TabIndex = 2;
            // 
            // lblTestResultPlaceHolder
            // 
            this.lblTestResultPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTestResultPlaceHolder.AutoSize = true;
            this.lblTestResultPlaceHolder.BackColor = System.Drawing.Color.Transparent;
            this.lblTestResultPlaceHolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTestResultPlaceHolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTestResultPlaceHolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTestResultPlaceHolder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTestResultPlaceHolder.Location = new System.Drawing.Point(85, 61);
            this.lblTestResultPlaceHolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTestResultPlaceHolder.Name = "lblTestResultPlaceHolder";
            this.lblTestResultPlaceHolder.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lblTestResultPlaceHolder.Size = new System.Drawing.Size(77, 21);
            this.lblTestResultPlaceHolder.TabIndex = 3;
            this.lblTestResultPlaceHolder.Text = "(test result)";
            // Mono draws no text in a bordered AutoSize label through TextRenderer.
            this.lblTestResultPlaceHolder.UseCompatibleTextRendering = true;
            // 
            // btnTryMatch
            // 
            this.btnTryMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTryMatch.Location = new System.Drawing.Point(5, 59);
            this.btnTryMatch.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnTryMatch.Name = "btnTryMatch";
            this.btnTryMatch.Size = new System.Drawing.Size(77, 23);
            this.btnTryMatch.TabIndex = 2;
            this.btnTryMatch.Text = "&Test";
            this.btnTryMatch.UseVisualStyleBackColor = true;
            this.btnTryMatch.Click += new System.EventHandler(this.btnTryMatch_Click);
            // 
            // lblTestInput
            // 
            this.lblTestInput.AutoSize = true;
            this.lblTestInput.Location = new System.Drawing.Point(2, 3);
            this.lblTestInput.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTestInput.Name = "lblTestInput";
            this.lblTestInput.Size = new System.Drawing.Size(71, 13);
            this.lblTestInput.TabIndex = 0;
            this.lblTestInput.Text = "Sa&mple input:";
            this.lblTestInput.Click += new System.EventHandler(this.lblTestInput_Click);
            // 
            // txtTestInput
            // 
            this.txtTestInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTestInput.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.txtTestInput.Location = new System.Drawing.Point(2, 19);
            this.txtTestInput.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtTestInput.Multiline = true;
            this.txtTestInput.Name = "txtTestInput";
            this.txtTestInput.Size = new System.Drawing.Size(331, 39);
            this.txtTestInput.TabIndex = 1;
            // 
            // panelReplacementResult
            // 
            this.panelReplacementResult.BackColor = System.Drawing.Color.Transparent;
            this.panelReplacementResult.Controls.Add(this.lblReplacementResult);
            this.panelReplacementResult.Controls.Add(this.txtReplacementResult);
            this.panelReplacementResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReplacementResult.Location = new System.Drawing.Point(7, 240);
            this.panelReplacementResult.Margin = new System.Windows.Forms.Padding(0);
            this.panelReplacementResult.Name = "panelReplacementResult";
            this.panelReplacementResult.Size = new System.Drawing.Size(334, 61);
            this.panelReplacementResult.TabIndex = 3;
            // 
            // lblReplacementResult
            // 
            this.lblReplacementResult.AutoSize = true;
            this.lblReplacementResult.Location = new System.Drawing.Point(2, 0);
            this.lblReplacementResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReplacementResult.Name = "lblReplacementResult";
            this.lblReplacementResult.Size = new System.Drawing.Size(101, 13);
            this.lblReplacementResult.TabIndex = 0;
            this.lblReplacementResult.Text = "Replacement result:";
            // 
            // txtReplacementResult
            // 
            this.txtReplacementResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplacementResult.BackColor = System.Drawing.SystemColors.Info;
            this.txtReplacementResult.Location = new System.Drawing.Point(2, 16);
            this.txtReplacementResult.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txtReplacementResult.Multiline = true;
            this.txtReplacementResult.Name = "txtReplacementResult";
            this.txtReplacementResult.ReadOnly = true;
            this.txtReplacementResult.Size = new System.Drawing.Size(331, 44);
            this.txtReplacementResult.TabIndex = 1;
            this.txtReplacementResult.TabStop = false;
            // 
            // panelDialogButtons
            // 
            this.panelDialogButtons.Controls.Add(this.btnCancel);
            this.panelDialogButtons.Controls.Add(this.btnAccept);
            this.panelDialogButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDialogButtons.Location = new System.Drawing.Point(0, 309);
            this.panelDialogButtons.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.panelDialogButtons.Name = "panelDialogButtons";
            this.panelDialogButtons.Size = new System.Drawing.Size(348, 36);
            this.panelDialogButtons.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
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
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
            this.btnAccept.Location = new System.Drawing.Point(71, 6);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(93, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "OK";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // EditRegularExpressionDialog
            // 
            this.AcceptButton = this.btnTryMatch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 345);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.panelDialogButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MinimumSize = new System.Drawing.Size(359, 379);
            this.Name = "EditRegularExpressionDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Regular expression editor/tester";
            this.Shown += new System.EventHandler(this.RegularExpressionTesterForm_Shown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.panelExpression.ResumeLayout(false);
            this.panelExpression.PerformLayout();
            this.panelReplacementExpression.ResumeLayout(false);
            this.panelReplacementExpression.PerformLayout();
            this.panelTestInput.ResumeLayout(false);
            this.panelTestInput.PerformLayout();
            this.panelReplacementResult.ResumeLayout(false);
            this.panelReplacementResult.PerformLayout();
            this.panelDialogButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private TextBox txtExpression;
        private Label lblExpression;
        private TableLayoutPanel tableLayoutPanel;
        private Panel panelReplacementResult;
        private Label lblReplacementResult;
        private TextBox txtReplacementResult;
        private Panel panelReplacementExpression;
        private LinkLabel lnkShowReplacementSyntax;
        private Label lblReplacementExpression;
        private TextBox txtReplacementExpression;
        private Panel panelExpression;
        private LinkLabel lnkShowExpressionSyntax;
        private CheckBox chkCaseSensitive;
        private Label lblTestResultPlaceHolder;
        private Button btnTryMatch;
        private Panel panelDialogButtons;
        private Button btnCancel;
        private Button btnAccept;
        private Panel panelTestInput;
        private Label lblTestInput;
        private TextBox txtTestInput;
    }
}
