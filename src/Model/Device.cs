using System;
using System.Runtime.Serialization;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// UECSの機器（センサー=入力、アクチュエータ=出力）
    /// </summary>
    [DataContract]
    public class Device
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        [DataMember] public string DeviceID { get; set; }
        /// <summary>
        /// 機器名
        /// </summary>
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// CCM種別
        /// </summary>
        [DataMember] public string CCMID { get; set; }
        /// <summary>
        /// Room, region and order start at 1. Together with CCMID they form the identity used by
        /// Equals and GetHashCode.
        /// </summary>
        [DataMember] public int RoomNumber { get; set; } = 1;
        [DataMember] public int RegionNumber { get; set; } = 1;
        [DataMember] public int OrderNumber { get; set; } = 1;
        /// <summary>
        /// センサー（入力）か
        /// </summary>
        [DataMember] public bool IsInput { get; set; } = true;
        [DataMember] public DataTypes DataType { get; set; }
        [DataMember] public string Unit { get; set; }
        /// <summary>
        /// アイコンID（リソース名）
        /// </summary>
        [DataMember] public string IconID { get; set; } = "機器";
        [DataMember] public ColorIDs IDColor { get; set; } = ColorIDs.SKY;
        /// <summary>
        /// 受信値の有効秒数
        /// </summary>
        [DataMember] public int AvailableSec { get; set; } = 60;

        /// <summary>
        /// 現在値
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 値の更新時刻
        /// </summary>
        public DateTime? UpdateTime { get; set; }
        /// <summary>
        /// 値が有効秒数内に更新されているか
        /// </summary>
        public bool IsValid => UpdateTime != null && (DateTime.Now - UpdateTime.Value).TotalSeconds <= AvailableSec;
        /// <summary>
        /// 有効な値、無効ならnull
        /// </summary>
        public string Value2 => IsValid ? Value : null;

        /// <summary>
        /// 種別、部屋、区画、順序が同じCCMまたは機器と等しい
        /// </summary>
        public override bool Equals(object obj)
        {
            // CCM does not override Equals, so this match holds only when called on the Device.
            if (obj is CCM ccm)
            {
                return CCMID == ccm.ID && RoomNumber == ccm.Room && RegionNumber == ccm.Region && OrderNumber == ccm.Order;
            }
            return obj is Device d && CCMID == d.CCMID && RoomNumber == d.RoomNumber && RegionNumber == d.RegionNumber && OrderNumber == d.OrderNumber;
        }

        public override int GetHashCode()
        {
            // Built from the same four keys that Equals compares, so equal devices hash alike.
            return (CCMID, RoomNumber, RegionNumber, OrderNumber).GetHashCode();
        }
    }
}
