using System.Drawing;
using System.Windows.Forms;

namespace UECSLogicEditor
{
    /// <summary>
    /// アプリケーションについて（名称とバージョン）
    /// </summary>
    public class AboutForm : Form
    {
        public AboutForm()
        {
            Text = Program.Title + "について";
            Font = new Font("メイリオ", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(320, 120);

            var lblName = new Label { Text = Program.Title, Location = new Point(16, 16), AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
            var lblVersion = new Label { Text = "バージョン " + Application.ProductVersion, Location = new Point(16, 44), AutoSize = true };
            var btOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(224, 80), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblName, lblVersion, btOK });
            AcceptButton = btOK;
        }
    }
}
