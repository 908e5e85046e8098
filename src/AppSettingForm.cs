using System;
using System.Drawing;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Util;

namespace UECSLogicEditor
{
    /// <summary>
    /// ツールの設定（起動時読込ロジック、自動実行）
    /// </summary>
    public class AppSettingForm : Form
    {
        private readonly TextBox txtAutoLoadPath = new TextBox { Location = new Point(16, 36), Size = new Size(330, 25) };
        private readonly CheckBox chkAutoStart = new CheckBox { Text = "起動時にロジックを実行する", Location = new Point(16, 72), AutoSize = true };

        public AppSettingForm()
        {
            Text = "ツールの設定";
            Font = new Font("メイリオ", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(440, 150);

            var lblPath = new Label { Text = "起動時読込ロジック", Location = new Point(16, 12), AutoSize = true };
            var btnBrowse = new Button { Text = "参照...", Location = new Point(352, 34), Size = new Size(72, 28) };
            btnBrowse.Click += btnBrowse_Click;
            var btOK = new Button { Text = "OK", Location = new Point(256, 108), Size = new Size(80, 28) };
            btOK.Click += btOK_Click;
            var btCancel = new Button { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(344, 108), Size = new Size(80, 28) };
            Controls.AddRange(new Control[] { lblPath, txtAutoLoadPath, btnBrowse, chkAutoStart, btOK, btCancel });
            AcceptButton = btOK;
            CancelButton = btCancel;

            txtAutoLoadPath.Text = SettingManager.Settings.AutoLoadPath;
            chkAutoStart.Checked = SettingManager.Settings.AutoStartFlg;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var path = DialogUtil.LoadFile();
            if (path != null)
            {
                txtAutoLoadPath.Text = path;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            SettingManager.Settings.AutoLoadPath = txtAutoLoadPath.Text.Trim();
            SettingManager.Settings.AutoStartFlg = chkAutoStart.Checked;
            SettingManager.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
