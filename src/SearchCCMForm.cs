/*
 * Finds UECS devices on the network in one of two exclusive modes, passive reception of data CCMs
 * or an active scan request with responses, and registers the chosen devices into the project.
 * Each start method disables the other mode's button, OK and check-all, clears the device panel,
 * then passes a callback to the static CCMClient or CCMScanClient; each stop method closes that
 * client and restores the controls. Callbacks flash the indicator and either refresh a matching
 * FoundDeviceLabel or append a new one. OK closes both clients and copies checked devices into the
 * field's device list.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using UECSLogicEditor.Controls;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor
{
    /// <summary>
    /// UECS機器検索投げやりクソコードのドン
    /// </summary>
    public partial class SearchCCMForm : Form
    {
        /// <summary>
        /// 新しい検索画面を初期化します
        /// </summary>
        public SearchCCMForm()
        {
            // The two stop calls put the form into its idle state: clients closed, idle button
            // texts, grey indicator and OK enabled, so the first button press starts a search.
            InitializeComponent();
            this.StopReceive();
            this.StopScan();
        }

        /// <summary>
        /// CCM受信ボタンクリック
        /// </summary>
        private void btnReceive_Click(object sender, EventArgs e)
        {
            // btOK is disabled only while a search runs, so its Enabled state is the toggle flag:
            // enabled means idle, so start; otherwise stop the running search.
            if (this.btOK.Enabled) this.StartReceive();
            else this.StopReceive();
        }
        /// <summary>
        /// スキャンボタンクリック
        /// </summary>
        private void btnCCMScan_Click(object sender, EventArgs e)
        {
            if (this.btOK.Enabled) this.StartScan();
            else this.StopScan();
        }

        /// <summary>
        /// CCM受信開始処理
        /// </summary>
        private void StartReceive()
        {
            //ボタン変更
            this.btnReceive.Text = "検索停止(&R)";
            //説明は上澄
            this.lblStatus.Text = "データCCM受信中…\n" +
                "機器の選択、登録は検索を停止してから行ってください";

            // Green marks an active search; each received packet flashes it crimson briefly.
            this.lblSign.BackColor = Color.LightGreen;

            //登録ボタンを無効化する
            this.btOK.Enabled = false;
            //全員強制登録ボタンを無効化する
            this.chkCheckAll.Enabled = false;
            //スキャンによる検索ボタンを無効化する
            this.btnCCMScan.Enabled = false;

            //子コントロール全破壊
            foreach (Control label in this.pnlDevice.Controls.Cast<Control>().ToArray()) label.Dispose();
            // The ToArray snapshot lets the loop dispose every old label without enumerating the
            // live collection, so each search starts from an empty list.
            this.pnlDevice.Controls.Clear();

            try
            {
                // The project's IP address and the field's data port are used, and DataReceive is
                // the callback for each received CCM.
                CCMClient.BeginReceive(
                    ProjectManager.Project.IPAddress,
                    ProjectManager.Field.UDPDataPortNo,
                    DataReceive);
            }
            catch (Exception ex)
            {
                // On a start failure the message is shown and StopReceive rolls the UI back,
                // re-enabling the controls disabled above.
                DialogUtil.Alert(ex.Message);
                this.StopReceive();
            }
        }
        /// <summary>
        /// CCM受信終了処理
        /// </summary>
        private void StopReceive()
        {
            //UDPクライアント解放
            CCMClient.Close();

            //ボタン変更
            this.btnReceive.Text = "データ受信による検索開始(&R)";
            // Clears the two-line status text that the start method set.
            this.lblStatus.Text = "";

            this.lblSign.BackColor = Color.DimGray;

            //登録ボタンを有効化する
            this.btOK.Enabled = true;
            //全員強制登録ボタンを有効化する
            this.chkCheckAll.Enabled = true;
            //スキャンによる検索ボタンを有効化する
            this.btnCCMScan.Enabled = true;
        }

        /// <summary>
        /// CCMデータ受信時に呼ばれる
        /// </summary>
        private void DataReceive(CCM ccm)
        {
            //受信サイン
            new Task(() =>
            {
                // The task is scheduled on the synchronization context current when the callback
                // runs, and Refresh forces the crimson paint before the 30 ms sleep blocks that
                // thread and the colour returns to green.
                this.lblSign.BackColor = Color.Crimson;
                this.lblSign.Refresh();
                System.Threading.Thread.Sleep(30);
                this.lblSign.BackColor = Color.LightGreen;
            }).Start(TaskScheduler.FromCurrentSynchronizationContext());

            //既に同名のものがあるか探す
            foreach (Control ctrl in this.pnlDevice.Controls)
            {
                // Children that are not device labels are skipped.
                if (ctrl is FoundDeviceLabel lbl)
                {
                    // Matching uses the CCM's Equals; on a match only the value and receive time
                    // are refreshed and the method returns, so one device never gets two labels.
                    if (lbl.TargetDevice.Equals(ccm))
                    {
                        lbl.TargetDevice.Value = ccm.Value;
                        lbl.TargetDevice.UpdateTime = ccm.RecvTime;
                        return;
                    }
                }
            }
            //見つからなかったらコントロール追加
            var cont = new FoundDeviceLabel(ccm);
            cont.Width = this.pnlDevice.Width - 30;
            this.pnlDevice.Controls.Add(cont);
            return;
        }

        /// <summary>
        /// スキャン開始処理
        /// </summary>
        private void StartScan()
        {
            //ボタン変更
            this.btnCCMScan.Text = "検索停止(&S)";
            //説明は上澄
            this.lblStatus.Text = "スキャン要求＆応答受信中…\n" +
                "機器の選択、登録は検索を停止してから行ってください";

            this.lblSign.BackColor = Color.LightGreen;

            //登録ボタンを無効化する
            this.btOK.Enabled = false;
            //全員強制登録ボタンを無効化する
            this.chkCheckAll.Enabled = false;
            //データ受信による検索ボタンを無効化する
            this.btnReceive.Enabled = false;

            //子コントロール全破壊
            foreach (Control label in this.pnlDevice.Controls.Cast<Control>().ToArray()) label.Dispose();
            this.pnlDevice.Controls.Clear();

            try
            {
                // Besides the address and scan port, the scan client also gets the field's UECS
                // version.
                CCMScanClient.BeginReceive(
                    ProjectManager.Project.IPAddress,
                    ProjectManager.Field.UDPScanPortNo,
                    ProjectManager.Field.UECSVersion,
                    ScanReceive);
            }
            catch (Exception ex)
            {
                DialogUtil.Alert(ex.Message);
                // As with reception, a failed start resets the UI through the matching stop
                // method.
                this.StopScan();
            }
        }
        /// <summary>
        /// スキャン終了処理
        /// </summary>
        private void StopScan()
        {
            //UDPクライアント解放
            CCMScanClient.Close();

            //ボタン変更
            this.btnCCMScan.Text = "スキャンによる検索開始(&S)";
            this.lblStatus.Text = "";

            this.lblSign.BackColor = Color.DimGray;

            //登録ボタンを有効化する
            this.btOK.Enabled = true;
            //全員強制登録ボタンを有効化する
            this.chkCheckAll.Enabled = true;
            //データ受信による検索ボタンを有効化する
            this.btnReceive.Enabled = true;
        }

        /// <summary>
        /// スキャン応答受信時に呼ばれる
        /// </summary>
        private void ScanReceive(ScanCCM scanCCM)
        {
            //受信サイン
            new Task(() =>
            {
                this.lblSign.BackColor = Color.Crimson;
                this.lblSign.Refresh();
                System.Threading.Thread.Sleep(30);
                this.lblSign.BackColor = Color.LightGreen;
            }).Start(TaskScheduler.FromCurrentSynchronizationContext());

            // One scan response can carry several CCMs, and each is merged into the panel
            // separately.
            foreach (var ccm in scanCCM.CCMList)
            {
                bool found = false;
                //既に同名のものがあるか探す
                foreach (Control ctrl in this.pnlDevice.Controls)
                {
                    if (ctrl is FoundDeviceLabel lbl)
                    {
                        // Unlike DataReceive this search does not stop at the first match, so
                        // every matching label is refreshed.
                        if (lbl.TargetDevice.Equals(ccm))
                        {
                            lbl.TargetDevice.Value = ccm.Value;
                            lbl.TargetDevice.UpdateTime = ccm.RecvTime;
                            found = true;
                        }
                    }
                }
                // A CCM already shown is not added again.
                if (found) continue;
                //見つからなかったらコントロール追加
                var cont = new FoundDeviceLabel(ccm);
                cont.Width = this.pnlDevice.Width - 30;
                this.pnlDevice.Controls.Add(cont);
            }
        }

        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            //UDPクライアント解放
            CCMClient.Close();
            // Both clients are closed before the panel is read, so no search keeps running once
            // registration starts.
            CCMScanClient.Close();

            //台無し
            this.DialogResult = DialogResult.None;

            foreach (Control ctrl in this.pnlDevice.Controls)
            {
                // Only labels the user has checked are registered.
                if (ctrl is FoundDeviceLabel dev && dev.Checked)
                {
                    // Already registered devices overwrite the existing entry found by Equals;
                    // others are added to the current field as new devices.
                    if (dev.Registered)
                    {
                        //上書きするパターン デフォルトの挙動
                        var cur = ProjectManager.Field.DeviceList.FirstOrDefault(d => d.Equals(dev.TargetDevice));
                        // When no entry matches, nothing is copied, yet the project is still
                        // marked as edited below.
                        if (cur is object)
                        {
                            //DataType、IDColorも上書きしていい
                            cur.Name = dev.TargetDevice.Name;
                            // Unit, colour, valid seconds and data type are copied along with the
                            // name; the live value and update time are not.
                            cur.Unit = dev.TargetDevice.Unit;
                            cur.IDColor = dev.TargetDevice.IDColor;
                            cur.AvailableSec = dev.TargetDevice.AvailableSec;
                            cur.DataType = dev.TargetDevice.DataType;
                        }

                        // Marks the project as edited so that the change is tracked.
                        ProjectManager.Project.IsEdit = true;
                    }
                    else
                    {
                        ProjectManager.Project.CurField.AddDevice(dev.TargetDevice);
                    }
                }
            }
            // OK is set only after every checked label has been processed.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// フォーム閉じた
        /// </summary>
        private void SearchCCMForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //UDPクライアント解放
            CCMClient.Close();
            // Both clients are released however the form closes, including cancel or closing the
            // window mid-search.
            CCMScanClient.Close();
        }

        /// <summary>
        /// 全員チェック操作
        /// </summary>
        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.pnlDevice.Controls)
            {
                if (ctrl is FoundDeviceLabel cl)
                {
                    // Every label currently in the panel follows the check-all box; labels added
                    // later keep their own state.
                    cl.Checked = chkCheckAll.Checked;
                }
            }
        }

      
    }
}
