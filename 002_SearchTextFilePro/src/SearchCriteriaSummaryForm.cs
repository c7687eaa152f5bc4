using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Shows the HTML summary of search criteria in a modal dialog.
    /// </summary>
    public partial class SearchCriteriaSummaryForm : Form
    {
        // Kept by the form: a WebBrowser without an engine (Mono) drops its DocumentText.
        private readonly string _html;

        public SearchCriteriaSummaryForm(string html)
        {
            InitializeComponent();

            Text = UIHelpers.NormalizeCaption(Text);

            _html = html;
            webBrowser.DocumentText = _html;
        }
    }
}
