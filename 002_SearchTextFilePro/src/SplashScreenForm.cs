using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Borderless window with the logo and a message, shown while the license and the updates are
    /// checked, before the main form.
    /// </summary>
    public partial class SplashScreenForm : Form
    {
        public SplashScreenForm()
        {
            InitializeComponent();
        }

        public string MessageText
        {
            set
            {
                lblMessage.Text = value;
                // No message loop runs yet: the pending window events are processed here, so the
                // splash screen and its new message are painted at once.
                Application.DoEvents();
            }
        }
    }
}
