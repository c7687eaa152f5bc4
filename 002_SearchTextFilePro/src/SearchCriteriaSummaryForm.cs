using System.Windows.Forms;

namespace SearchTextFilePro
{
    /// <summary>
    /// Shows the HTML summary of search criteria in a modal dialog.
    /// </summary>
    public partial class SearchCriteriaSummaryForm : Form
    {
        public SearchCriteriaSummaryForm(string html)
        {
            InitializeComponent();

            Text = UIHelpers.NormalizeCaption(Text);

            webBrowser.DocumentText = html;
        }
    }
}
