/*
 * Checkbox row for one CCM found by a device search, holding a Device built from that CCM as a
 * registration candidate. A saved device setting with the same CCM ID overrides name, unit, data
 * type, colour, icon and valid seconds; otherwise the name is the CCM ID and the data type comes
 * from the cast or from the value text. A 500 ms timer rebuilds the text so value updates and the
 * registered marker appear, and is disposed with the control.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// 機器検索で見つかったCCM 1件の行（チェックで登録対象）
    /// </summary>
    public class FoundDeviceLabel : CheckBox
    {
        /// <summary>
        /// CCMから作った登録候補の機器
        /// </summary>
        public Device TargetDevice { get; }

        /// <summary>
        /// 現在のフィールドに同じ機器が登録済みか
        /// </summary>
        public bool Registered => ProjectManager.Field.DeviceList.Any(x => x.Equals(TargetDevice));

        /// <summary>
        /// Started in the constructor; its Tick handler only rebuilds the text.
        /// </summary>
        private readonly Timer RefreshTimer = new Timer { Interval = 500 };

        public FoundDeviceLabel(CCM ccm)
        {
            // Any SR other than "R", null included, marks the device as an input.
            TargetDevice = new Device
            {
                CCMID = ccm.ID,
                RoomNumber = ccm.Room,
                RegionNumber = ccm.Region,
                OrderNumber = ccm.Order,
                Unit = ccm.Unit,
                Value = ccm.Value,
                UpdateTime = ccm.RecvTime,
                IsInput = ccm.SR != "R",
            };
            // When DeviceSettingList is null the null-conditional yields null and the CCM-based
            // defaults below are used.
            var setting = SettingManager.DeviceSettingList?.FirstOrDefault(x => x.CCMID == ccm.ID);
            if (setting != null)
            {
                TargetDevice.Name = setting.Name;
                TargetDevice.Unit = setting.Unit;
                TargetDevice.DataType = setting.DataType;
                TargetDevice.IDColor = setting.IDColor;
                TargetDevice.IconID = setting.IconID;
                TargetDevice.AvailableSec = setting.AvailableSec;
            }
            else
            {
                TargetDevice.Name = ccm.ID;
                if (ccm.Cast != null)
                {
                    // A cast of "0" gives integer; any other non-null cast gives decimal.
                    TargetDevice.DataType = ccm.Cast == "0" ? DataTypes.整数値 : DataTypes.小数値;
                }
                else
                {
                    // Without a cast the value text decides: integer is tried first, then decimal,
                    // and anything parsable as neither becomes string.
                    TargetDevice.DataType = ConvertUtil.CanParse(DataTypes.整数値, ccm.Value) ? DataTypes.整数値
                        : ConvertUtil.CanParse(DataTypes.小数値, ccm.Value) ? DataTypes.小数値 : DataTypes.文字列;
                }
            }

            Height = 26;
            BackColor = Color.White;
            UpdateText();
            // 受信で更新される値を表示に反映する
            RefreshTimer.Tick += (s, e) => UpdateText();
            RefreshTimer.Start();
        }

        private void UpdateText()
        {
            var d = TargetDevice;
            // Registered scans the whole field device list on every refresh, so the marker shows
            // up once an equal device has been added.
            Text = $"{d.CCMID}  [{d.RoomNumber}-{d.RegionNumber}-{d.OrderNumber}]  {d.Name}  {d.Value}{d.Unit}" + (Registered ? "  (登録済)" : "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RefreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
