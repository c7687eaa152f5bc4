using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// A larger editor for one plain-text value: a pattern, a content filter or a replacement
    /// text. OK returns the edited text through DisplayedText; Cancel leaves the caller's value
    /// unchanged.
    /// </summary>
    public partial class EditTextDialog : Form
    {
        public EditTextDialog()
        {
            InitializeComponent();
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value.NormalizeCaption(); }
        }

        public string DisplayedText
        {
            get { return txtText.Text; }
            set { txtText.Text = value; }
        }
    }
}
