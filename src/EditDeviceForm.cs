/*
 * Dialog for adding a device to the current field or editing an existing one. The parameterless
 * constructor fills the enum drop-downs, shows a blank Device and locks input when the project is
 * not in edit mode; the update constructor chains to it, then swaps in the given device and shows
 * it. OK checks the required fields, copies every input back into the device, and either adds it
 * to the field or, for an update, only marks the project as edited because the caller's own
 * instance was changed.
 */
using System;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor
{
    /// <summary>
    /// 機器の追加・編集画面
    /// </summary>
    public partial class EditDeviceForm : Form
    {
        /// <summary>編集対象の機器</summary>
        private Device TargetDevice { get; set; }

        /// <summary>更新か否か</summary>
        private bool IsUpdate { get; set; }

        /// <summary>
        /// 新規追加時のフォーム初期化処理
        /// </summary>
        public EditDeviceForm()
        {
            InitializeComponent();

            // Items are enum names, so ShowDevice can select by ToString and OK can turn the
            // selected text back with Enum.Parse.
            cmbDataType.Items.AddRange(Enum.GetNames(typeof(DataTypes)));
            cmbColor.Items.AddRange(Enum.GetNames(typeof(ColorIDs)));

            // A fresh Device shows its default values; NumericUpDown throws if a default lies
            // outside 0 to 127, or 1 to 86400 for valid seconds.
            TargetDevice = new Device();
            ShowDevice();

            //ロジック実行中はフォームの内容の編集を不可にする
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                btOK.Enabled = false;
                foreach (Control c in pnlFields.Controls)
                {
                    // Labels stay enabled and every input in the panel is disabled; Cancel lies
                    // outside the panel and stays usable.
                    c.Enabled = c is Label;
                }
            }
        }

        /// <summary>
        /// 更新時のコンストラクタ
        /// </summary>
        /// <param name="device">機器情報</param>
        public EditDeviceForm(Device device) : this()
        {
            IsUpdate = true;
            // The chained constructor already showed a blank device; this second ShowDevice
            // overwrites the inputs with the real values, and the read-only lock still applies.
            TargetDevice = device;
            ShowDevice();
            btOK.Text = "更新(&U)";
        }

        /// <summary>
        /// 機器の情報を入力欄に表示する
        /// </summary>
        private void ShowDevice()
        {
            tbName.Text = TargetDevice.Name;
            tbCCMID.Text = TargetDevice.CCMID;
            numRoom.Value = TargetDevice.RoomNumber;
            numRegion.Value = TargetDevice.RegionNumber;
            numOrder.Value = TargetDevice.OrderNumber;
            rbInput.Checked = TargetDevice.IsInput;
            rbOutput.Checked = !TargetDevice.IsInput;
            cmbDataType.SelectedItem = TargetDevice.DataType.ToString();
            tbUnit.Text = TargetDevice.Unit;
            cmbColor.SelectedItem = TargetDevice.IDColor.ToString();
            numAvailableSec.Value = TargetDevice.AvailableSec;
        }

        /// <summary>
        ///  登録ボタン
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from these checks is shown as an alert and the form stays open
                // with the device unchanged.
                ValidationUtil.Required("機器名", tbName.Text);
                ValidationUtil.Required("CCM種別", tbCCMID.Text);
            }
            catch (Exception ex)
            {
                DialogUtil.Alert(ex.Message);
                return;
            }

            TargetDevice.Name = tbName.Text.Trim();
            TargetDevice.CCMID = tbCCMID.Text.Trim();
            // The int casts cannot overflow because the controls cap values at 127 and 86400.
            TargetDevice.RoomNumber = (int)numRoom.Value;
            TargetDevice.RegionNumber = (int)numRegion.Value;
            TargetDevice.OrderNumber = (int)numOrder.Value;
            TargetDevice.IsInput = rbInput.Checked;
            TargetDevice.DataType = (DataTypes)Enum.Parse(typeof(DataTypes), cmbDataType.SelectedItem.ToString());
            TargetDevice.Unit = tbUnit.Text.Trim();
            TargetDevice.IDColor = (ColorIDs)Enum.Parse(typeof(ColorIDs), cmbColor.SelectedItem.ToString());
            TargetDevice.AvailableSec = (int)numAvailableSec.Value;

            // On update the device was edited in place, so only the edited flag is set; a new
            // device must be added to the field.
            if (IsUpdate)
            {
                ProjectManager.Project.IsEdit = true;
            }
            else
            {
                ProjectManager.Field.AddDevice(TargetDevice);
            }

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
