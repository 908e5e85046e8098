using System;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// 送受信するCCM情報
    /// </summary>
    public class CCM
    {
        /// <summary>
        /// ID, Room, Region and Order together identify a CCM. Device.Equals matches a CCM on these
        /// four.
        /// </summary>
        public string ID { get; set; }
        public int Room { get; set; }
        public int Region { get; set; }
        public int Order { get; set; }
        public string Value { get; set; }
        public DateTime RecvTime { get; set; }
        public string Address { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// 小数点以下の桁数
        /// </summary>
        public string Cast { get; set; }
        /// <summary>
        /// S:送信（センサー） R:受信（アクチュエータ）
        /// </summary>
        public string SR { get; set; }
        public string LV { get; set; }

        public CCM()
        {
        }

        /// <summary>
        /// Copies only the key fields and the value. RecvTime, Address, Unit, Cast, SR and LV keep
        /// their defaults.
        /// </summary>
        public CCM(Device device)
        {
            ID = device.CCMID;
            Room = device.RoomNumber;
            Region = device.RegionNumber;
            Order = device.OrderNumber;
            Value = device.Value;
        }
    }
}
