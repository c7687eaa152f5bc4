using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Shows a read-only RTF document, such as the EULA, in a modal window.
    /// </summary>
    public partial class RtfViewerForm : Form
    {
        public RtfViewerForm()
        {
            InitializeComponent();
        }

        public static void Show(string rtf, string caption, IWin32Window owner)
        {
            using (RtfViewerForm rtfViewerForm = new RtfViewerForm())
            {
                rtfViewerForm.Text = UIHelpers.NormalizeCaption(caption);
                rtfViewerForm.rtbDocument.Rtf = rtf;
                rtfViewerForm.ShowDialog(owner);
            }
        }
    }
}
