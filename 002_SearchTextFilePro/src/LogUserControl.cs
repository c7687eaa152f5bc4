using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Read-only activity log, with its own tool strip to save the log to a file and to clear it.
    /// </summary>
    public class LogUserControl : UserControl, IHasToolStrip
    {
        public LogUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the log's own strip is exposed.
        /// </summary>
        public IEnumerable<ToolStrip> EnumerateToolStrips()
        {
            yield return this.logToolStrip;
        }

        /// <summary>
        /// Appends one line to the log. The search calls this from its worker thread, so once the
        /// handle exists the append is posted to the UI thread, which keeps the entries in order.
        /// </summary>
        public void AddLogEntry(string entry)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so the worker thread is never held up by the UI; the
                // re-entered call then finds InvokeRequired false and appends directly.
                this.BeginInvoke(new Action<string>(this.AddLogEntry), entry);
                return;
            }
            // Each entry ends with a line break, so the saved log keeps one entry per line.
            this.txtLog.AppendText(entry + Environment.NewLine);
        }

        /// <summary>
        /// Also called before the window has a handle.
        /// </summary>
        public void ClearLog()
        {
            this.txtLog.Clear();
        }

        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            UIHelpers.SaveLogFile(this.FindForm(), this.txtLog.Text);
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            this.ClearLog();
        }

        #region Component Designer generated code

        private System.Windows.Forms.ToolStrip logToolStrip;
        private System.Windows.Forms.ToolStripButton btnSaveLog;
        private System.Windows.Forms.ToolStripButton btnClearLog;
        private System.Windows.Forms.TextBox txtLog;

        private void InitializeComponent()
        {
            this.logToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnSaveLog = new System.Windows.Forms.ToolStripButton();
            this.btnClearLog = new System.Windows.Forms.ToolStripButton();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.logToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // logToolStrip
            // 
            this.logToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.logToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveLog,
            this.btnClearLog});
            this.logToolStrip.Location = new System.Drawing.Point(0, 0);
            this.logToolStrip.Name = "logToolStrip";
            this.logToolStrip.Size = new System.Drawing.Size(678, 25);
            this.logToolStrip.TabIndex = 0;
            // 
            // btnSaveLog
            // 
            this.btnSaveLog.Image = global::SearchTextFilePro.Properties.Resources.save_as;
            this.btnSaveLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveLog.Name = "btnSaveLog";
            this.btnSaveLog.Size = new System.Drawing.Size(80, 22);
            this.btnSaveLog.Text = "Save log...";
            this.btnSaveLog.ToolTipText = "Save the log to a file";
            this.btnSaveLog.Click += new System.EventHandler(this.btnSaveLog_Click);
            // 
            // btnClearLog
            // 
            this.btnClearLog.Image = global::SearchTextFilePro.Properties.Resources.erase;
            this.btnClearLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnClearLog.Name = "btnClearLog";
            this.btnClearLog.Size = new System.Drawing.Size(54, 22);
            this.btnClearLog.Text = "Clear";
            this.btnClearLog.ToolTipText = "Clear the log";
            this.btnClearLog.Click += new System.EventHandler(this.btnClearLog_Click);
            // 
            // txtLog
            // 
            this.txtLog.BackColor = System.Drawing.SystemColors.Window;
            this.txtLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLog.Location = new System.Drawing.Point(0, 25);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLog.Size = new System.Drawing.Size(678, 119);
            this.txtLog.TabIndex = 1;
            this.txtLog.WordWrap = false;
            // 
            // LogUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.logToolStrip);
            this.Name = "LogUserControl";
            this.Size = new System.Drawing.Size(678, 144);
            this.logToolStrip.ResumeLayout(false);
            this.logToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
