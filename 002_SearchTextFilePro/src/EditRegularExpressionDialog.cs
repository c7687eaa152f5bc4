/*
 * Lets the user edit a regular expression and an optional replacement expression, try them on
 * sample input, and hand both back through the properties. Callers set the properties and may call
 * HideCaseSensitive, HideReplacementExpression or DisableExpressionTextBox before showing the
 * dialog. The Shown handler then picks which box gets focus. The Test button (also the form's
 * AcceptButton, so Enter runs it) compiles the pattern, reports whether it matches, and fills the
 * replacement result. OK closes with DialogResult.OK; Cancel gets its result from the designer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using SearchTextFilePro.Resources;
using SearchTextFilePro.Properties;

namespace SearchTextFilePro
{
    public partial class EditRegularExpressionDialog : Form
    {
        /// <summary>
        /// Set only by the second constructor and read once in the Shown handler.
        /// </summary>
        private bool _setFocusOnReplacementExpression;

        public EditRegularExpressionDialog()
        {
            InitializeComponent();
            // The result label stays hidden until the first successful test gives it text and a
            // colour.
            lblTestResultPlaceHolder.Visible = false;
        }

        public override string Text
        {
            get { return base.Text; }
            // Every caption assignment goes through NormalizeCaption, including the designer's,
            // because Text is overridden.
            set { base.Text = value.NormalizeCaption(); }
        }

        public EditRegularExpressionDialog(bool setFocusOnReplacementExpression)
            : this()
        {
            // Chaining to this() runs InitializeComponent before the flag is stored.
            _setFocusOnReplacementExpression = setFocusOnReplacementExpression;
        }

        public string ExpressionLabel
        {
            get { return lblExpression.Text; }
            set { lblExpression.Text = value; }
        }

        public string RegularExpression
        {
            get { return txtExpression.Text; }
            set { txtExpression.Text = value; }
        }

        public string ReplacementExpression
        {
            get { return txtReplacementExpression.Text; }
            set { txtReplacementExpression.Text = value; }
        }

        public bool CaseSensitive
        {
            get { return chkCaseSensitive.Checked; }
            set { chkCaseSensitive.Checked = value; }
        }

        public void HideCaseSensitive()
        {
            chkCaseSensitive.Visible = false;
        }

        public void HideReplacementExpression()
        {
            // Setting the percent height of both replacement rows to 0 collapses them, so the
            // remaining 30% rows share the space. Rows are looked up by cell position, not by a
            // fixed index.
            tableLayoutPanel.RowStyles[tableLayoutPanel.GetCellPosition(panelReplacementExpression).Row].Height = 0;
            tableLayoutPanel.RowStyles[tableLayoutPanel.GetCellPosition(panelReplacementResult).Row].Height = 0;

            //Resize explicitly after the above as doing it by anchoring appar didn't work
            this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height * 3 / 4);
            // The height shrinks by a quarter with integer division: 379 * 3 / 4 = 284, and the
            // width stays 359. A second call would shrink it again.
            this.Size = this.MinimumSize;
        }

        public RegexOptions CurrentRegExOptions
        {
            get
            {
                // Matching is case-insensitive unless the box is both checked and visible, so
                // after HideCaseSensitive it is always IgnoreCase.
                return
                  chkCaseSensitive.Checked && chkCaseSensitive.Visible ?
                    RegexOptions.None : RegexOptions.IgnoreCase;
            }
        }

        private void btnTryMatch_Click(object sender, EventArgs e)
        {
            Regex rxInput = null;
            try
            {
                // Compiling first lets a syntax error be reported against the expression box
                // before any test runs.
                rxInput = new Regex(txtExpression.Text, this.CurrentRegExOptions);
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(txtExpression, string.Format(RegularExpressionTesterFormStrings.strInvalidExpression, ex.Message));
                return;
            }

            bool isMatch = false;
            try
            {
                isMatch = Regex.IsMatch(txtTestInput.Text, txtExpression.Text, this.CurrentRegExOptions);
                lblTestResultPlaceHolder.Text = isMatch ? RegularExpressionTesterFormStrings.strTestInputMatches : RegularExpressionTesterFormStrings.strTestInputDoesntMatch;
                lblTestResultPlaceHolder.ForeColor = isMatch ? Color.Green : Color.Crimson;
                lblTestResultPlaceHolder.Visible = true;
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(txtReplacementExpression, string.Format(RegularExpressionTesterFormStrings.strErrorWhileTesting, ex.Message));
                return;
            }

            // The result box changes only when the input matched and the replacement is not blank;
            // otherwise it keeps its previous text. Example: pattern a(b), replacement $1 and
            // input xab give xb.
            if (isMatch && !string.IsNullOrWhiteSpace(txtReplacementExpression.Text))
            {
                // replacement is OK

                try
                {
                    txtReplacementResult.Text = rxInput.Replace(txtTestInput.Text, txtReplacementExpression.Text);
                }
                catch (Exception ex)
                {
                    UIHelpers.ShowErrorMessageBox(txtReplacementExpression, string.Format(RegularExpressionTesterFormStrings.strInvalidReplacementExpression, ex.Message));
                }
            }
        }

        private void lblExpression_Click(object sender, EventArgs e)
        {
            // Clicking a label moves focus to the box it names.
            txtExpression.Focus();
        }

        private void lblReplacementExpression_Click(object sender, EventArgs e)
        {
            txtReplacementExpression.Focus();
        }

        private void lblTestInput_Click(object sender, EventArgs e)
        {
            txtTestInput.Focus();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Setting DialogResult ends a modal ShowDialog; Close covers a dialog shown without
            // it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void lnkShowExpressionSyntax_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The wait cursor lasts only as long as the using block around the launch. Any
                // failure to open the address is shown in a message box.
                using (CursorHelper.Set(Cursors.WaitCursor, this))
                {
                    Process.Start(Properties.Resources.strUrlRegularExpressionSyntax);
                }
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(this, ex);
            }
        }

        private void lnkShowReplacementSyntax_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                using (CursorHelper.Set(Cursors.WaitCursor, this))
                {
                    Process.Start(Properties.Resources.strUrlReplacementExpressionSyntax);
                }
            }
            catch (Exception ex)
            {
                UIHelpers.ShowErrorMessageBox(this, ex);
            }
        }

        private void RegularExpressionTesterForm_Shown(object sender, EventArgs e)
        {
            // Focus goes to the replacement box only when it was requested and the box is visible;
            // otherwise the expression box gets it.
            if (_setFocusOnReplacementExpression && txtReplacementExpression.Visible)
                txtReplacementExpression.Focus();
            else
                txtExpression.Focus();
        }

        public void DisableExpressionTextBox()
        {
            // Only the pattern side is locked. The sample input and replacement stay editable, so
            // testing still works.
            this.txtExpression.ReadOnly = true;
            this.chkCaseSensitive.Enabled = false;
            this.lnkShowExpressionSyntax.Visible = false;
        }
    }
}
