/*
 * Dialog that edits the startup logic path and auto-run flag held in SettingManager.Settings. The
 * constructor copies the current values into the controls, the browse button can replace the path
 * text, and OK writes both values back and saves them.
 */
using System;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Util;

namespace UECSLogicEditor
{
    /// <summary>
    /// ツールの設定（起動時読込ロジック、自動実行）
    /// </summary>
    public partial class AppSettingForm : Form
    {
        public AppSettingForm()
        {
            InitializeComponent();

            txtAutoLoadPath.Text = SettingManager.Settings.AutoLoadPath;
            chkAutoStart.Checked = SettingManager.Settings.AutoStartFlg;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            var path = DialogUtil.LoadFile();
            // The text box keeps its previous content when LoadFile returns null.
            if (path != null)
            {
                txtAutoLoadPath.Text = path;
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Trimmed so that surrounding spaces are not stored; Save runs only after both
            // settings are assigned.
            SettingManager.Settings.AutoLoadPath = txtAutoLoadPath.Text.Trim();
            SettingManager.Settings.AutoStartFlg = chkAutoStart.Checked;
            SettingManager.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
