/*
 * Wraps the replacement part of a search criteria editor: a check box at the top enables or
 * disables a panel holding the replacement text box, its label and an Edit button, while a
 * read-only info text below stays visible. The host form must call Init to hand over its own
 * content pattern controls, because the Edit button reads them to decide how the replacement is
 * edited. If Init has not run, the regular-expression check box is null and Edit always opens the
 * plain text editor. The public properties read and write the inner controls directly, so nothing
 * is cached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SearchTextFilePro.Resources;

namespace SearchTextFilePro
{
    public class EditReplacementExpressionUserControl : UserControl
    {
        #region Private fields

        /// <summary>
        /// Controls owned by the host form, null until Init runs; only stored and passed on, never
        /// changed here.
        /// </summary>
        private Label _lblContentPatternExpression = null;
        private TextBox _txtContentPatternExpression = null;
        private CheckBox _chkContentPatternIsRegularExpression = null;
        private CheckBox _chkContentPatternCaseSensitive = null;

        #endregion

        #region Protected overrides

        /// <summary>
        /// Disposes the designer's component container before the base class disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public properties

        [Category("Data")]
        public bool IsReplacementEnabled
        {
            get { return chkEnableReplacement.Checked; }
            set { chkEnableReplacement.Checked = value; }
        }

        [Category("Data")]
        public string ReplacementExpression
        {
            get { return txtReplacementExpression.Text; }
            set { txtReplacementExpression.Text = value; }
        }

        [Category("Appearance")]
        public Color ReplacementExpressionInfoTextBackground
        {
            get { return txtReplacementExpressionInfo.BackColor; }
            set { txtReplacementExpressionInfo.BackColor = value; }
        }

        [Category("Appearance")]
        public BorderStyle ReplacementExpressionInfoTextBorderStyle
        {
            get { return txtReplacementExpressionInfo.BorderStyle; }
            set { txtReplacementExpressionInfo.BorderStyle = value; }
        }

        #endregion

        #region Public methods
        /// <summary>
        /// Returns the inner text box instance itself, not its text.
        /// </summary>
        public TextBox GetReplacementExpressionTextBox()
        {
            return txtReplacementExpression;
        }
        #endregion

        #region Constructors

        public EditReplacementExpressionUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Private event handlers

        /// <summary>
        /// Besides storing the host controls, this brings the panel in line with the check box.
        /// Setting IsReplacementEnabled to the value it already has raises no CheckedChanged, so
        /// without this call the panel could stay enabled while the box is unchecked, which is the
        /// designer's initial state.
        /// </summary>
        public void Init(Label lblContentPatternExpression, TextBox txtContentPatternExpression,
            CheckBox chkContentPatternIsRegularExpression, CheckBox chkContentPatternCaseSensitive)
        {
            _lblContentPatternExpression = lblContentPatternExpression;
            _txtContentPatternExpression = txtContentPatternExpression;
            _chkContentPatternIsRegularExpression = chkContentPatternIsRegularExpression;
            _chkContentPatternCaseSensitive = chkContentPatternCaseSensitive;

            UpdateUIState();
        }

        /// <summary>
        /// Disabling the panel disables the label, text box and Edit button together, and the info
        /// text outside it stays readable.
        /// </summary>
        private void UpdateUIState()
        {
            panelReplacementExpression.Enabled = chkEnableReplacement.Checked;
        }

        #endregion

        #region Private eventhandler

        private void chkEnableReplacement_CheckedChanged(object sender, EventArgs e)
        {
            UpdateUIState();
        }

        /// <summary>
        /// A regular-expression content pattern routes editing through the regex editor with the
        /// host's pattern label, text and case check box. Otherwise, including when Init was never
        /// called, the replacement is edited as plain text with a localized caption.
        /// </summary>
        private void btnEditReplacementExpression_Click(object sender, EventArgs e)
        {
            if (_chkContentPatternIsRegularExpression != null && _chkContentPatternIsRegularExpression.Checked)
            {
                UIHelpers.EditRegularExpression(_lblContentPatternExpression, _txtContentPatternExpression,
                    _chkContentPatternCaseSensitive, txtReplacementExpression, true);
            }
            else
            {
                UIHelpers.EditText(txtReplacementExpression, EditSearchCriteriaFormStrings.strEditReplacementExpression);
            }
        }

        /// <summary>
        /// Clicking the label moves the focus into the text box it describes.
        /// </summary>
        private void lblReplacementExpression_Click(object sender, EventArgs e)
        {
            txtReplacementExpression.Focus();
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelReplacement;
        private System.Windows.Forms.TextBox txtReplacementExpressionInfo;
        private System.Windows.Forms.Panel panelReplacementExpression;
        private System.Windows.Forms.Button btnEditReplacementExpression;
        private System.Windows.Forms.TextBox txtReplacementExpression;
        private System.Windows.Forms.Label lblReplacementExpression;
        private System.Windows.Forms.CheckBox chkEnableReplacement;
        private System.Windows.Forms.Panel panelReplacementExpressionInfo;

        /// <summary>
        /// Layout: the check box is docked at the top. The expression panel is docked at the top of
        /// the filling panel, and the info panel takes the rest. The info text is loaded from the
        /// control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditReplacementExpressionUserControl));
            this.panelReplacement = new System.Windows.Forms.Panel();
            this.panelReplacementExpressionInfo = new System.Windows.Forms.Panel();
            this.txtReplacementExpressionInfo = new System.Windows.Forms.TextBox();
            this.panelReplacementExpression = new System.Windows.Forms.Panel();
            this.btnEditReplacementExpression = new System.Windows.Forms.Button();
            this.txtReplacementExpression = new System.Windows.Forms.TextBox();
            this.lblReplacementExpression = new System.Windows.Forms.Label();
            this.chkEnableReplacement = new System.Windows.Forms.CheckBox();
            this.panelReplacement.SuspendLayout();
            this.panelReplacementExpressionInfo.SuspendLayout();
            this.panelReplacementExpression.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReplacement
            // 
            this.panelReplacement.Controls.Add(this.panelReplacementExpressionInfo);
            this.panelReplacement.Controls.Add(this.panelReplacementExpression);
            this.panelReplacement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReplacement.Location = new System.Drawing.Point(0, 17);
            this.panelReplacement.Margin = new System.Windows.Forms.Padding(2);
            this.panelReplacement.Name = "panelReplacement";
            this.panelReplacement.Size = new System.Drawing.Size(304, 144);
            this.panelReplacement.TabIndex = 8;
            // 
            // panelReplacementExpressionInfo
            // 
            this.panelReplacementExpressionInfo.Controls.Add(this.txtReplacementExpressionInfo);
            this.panelReplacementExpressionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelReplacementExpressionInfo.Location = new System.Drawing.Point(0, 47);
            this.panelReplacementExpressionInfo.Name = "panelReplacementExpressionInfo";
            this.panelReplacementExpressionInfo.Size = new System.Drawing.Size(304, 97);
            this.panelReplacementExpressionInfo.TabIndex = 2;
            // 
            // txtReplacementExpressionInfo
            // 
            this.txtReplacementExpressionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplacementExpressionInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtReplacementExpressionInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtReplacementExpressionInfo.Location = new System.Drawing.Point(21, 6);
            this.txtReplacementExpressionInfo.Margin = new System.Windows.Forms.Padding(2);
            this.txtReplacementExpressionInfo.Multiline = true;
            this.txtReplacementExpressionInfo.Name = "txtReplacementExpressionInfo";
            this.txtReplacementExpressionInfo.ReadOnly = true;
            this.txtReplacementExpressionInfo.Size = new System.Drawing.Size(279, 89);
            this.txtReplacementExpressionInfo.TabIndex = 1;
            this.txtReplacementExpressionInfo.TabStop = false;
            this.txtReplacementExpressionInfo.Text = resources.GetString("txtReplacementExpressionInfo.Text");
            // 
            // panelReplacementExpression
            // 
            this.panelReplacementExpression.Controls.Add(this.btnEditReplacementExpression);
            this.panelReplacementExpression.Controls.Add(this.txtReplacementExpression);
            this.panelReplacementExpression.Controls.Add(this.lblReplacementExpression);
            this.panelReplacementExpression.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReplacementExpression.Location = new System.Drawing.Point(0, 0);
            this.panelReplacementExpression.Margin = new System.Windows.Forms.Padding(2);
            this.panelReplacementExpression.Name = "panelReplacementExpression";
            this.panelReplacementExpression.Size = new System.Drawing.Size(304, 47);
            this.panelReplacementExpression.TabIndex = 0;
            // 
            // btnEditReplacementExpression
            // 
            this.btnEditReplacementExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditReplacementExpression.Location = new System.Drawing.Point(244, 16);
            this.btnEditReplacementExpression.Margin = new System.Windows.Forms.Padding(2);
            this.btnEditReplacementExpression.Name = "btnEditReplacementExpression";
            this.btnEditReplacementExpression.Size = new System.Drawing.Size(56, 23);
            this.btnEditReplacementExpression.TabIndex = 2;
            this.btnEditReplacementExpression.Text = "&Edit...";
            this.btnEditReplacementExpression.UseVisualStyleBackColor = true;
            this.btnEditReplacementExpression.Click += new System.EventHandler(this.btnEditReplacementExpression_Click);
            // 
            // txtReplacementExpression
            // 
            this.txtReplacementExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReplacementExpression.Location = new System.Drawing.Point(21, 19);
            this.txtReplacementExpression.Margin = new System.Windows.Forms.Padding(2);
            this.txtReplacementExpression.Name = "txtReplacementExpression";
            this.txtReplacementExpression.Size = new System.Drawing.Size(221, 20);
            this.txtReplacementExpression.TabIndex = 1;
            // 
            // lblReplacementExpression
            // 
            this.lblReplacementExpression.AutoSize = true;
            this.lblReplacementExpression.Location = new System.Drawing.Point(18, 4);
            this.lblReplacementExpression.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblReplacementExpression.Name = "lblReplacementExpression";
            this.lblReplacementExpression.Size = new System.Drawing.Size(126, 13);
            this.lblReplacementExpression.TabIndex = 0;
            this.lblReplacementExpression.Text = "Re&placement expression:";
            this.lblReplacementExpression.Click += new System.EventHandler(this.lblReplacementExpression_Click);
            // 
            // chkEnableReplacement
            // 
            this.chkEnableReplacement.AutoSize = true;
            this.chkEnableReplacement.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkEnableReplacement.Location = new System.Drawing.Point(0, 0);
            this.chkEnableReplacement.Margin = new System.Windows.Forms.Padding(2);
            this.chkEnableReplacement.Name = "chkEnableReplacement";
            this.chkEnableReplacement.Size = new System.Drawing.Size(304, 17);
            this.chkEnableReplacement.TabIndex = 7;
            this.chkEnableReplacement.Text = "Enable &REPLACEMENT";
            this.chkEnableReplacement.UseVisualStyleBackColor = true;
            this.chkEnableReplacement.CheckedChanged += new System.EventHandler(this.chkEnableReplacement_CheckedChanged);
            // 
            // EditReplacementExpressionUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelReplacement);
            this.Controls.Add(this.chkEnableReplacement);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(304, 161);
            this.Name = "EditReplacementExpressionUserControl";
            this.Size = new System.Drawing.Size(304, 161);
            this.panelReplacement.ResumeLayout(false);
            this.panelReplacementExpressionInfo.ResumeLayout(false);
            this.panelReplacementExpressionInfo.PerformLayout();
            this.panelReplacementExpression.ResumeLayout(false);
            this.panelReplacementExpression.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
