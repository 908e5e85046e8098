/*
 * Shows the application title as both window caption and name label, plus the product version; the
 * labels exist only once InitializeComponent has run.
 */
using System.Windows.Forms;

namespace UECSLogicEditor
{
    /// <summary>
    /// アプリケーションについて（名称とバージョン）
    /// </summary>
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            Text = Program.Title + "について";
            lblName.Text = Program.Title;
            lblVersion.Text = "バージョン " + Application.ProductVersion;
        }
    }
}
