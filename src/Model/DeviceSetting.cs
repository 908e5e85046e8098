using System.Collections.Generic;
using System.Runtime.Serialization;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// 機器検索時の自動設定（DeviceSettings.xml）
    /// </summary>
    [DataContract]
    public class DeviceSettings
    {
        /// <summary>
        /// Has no initializer, so it is null until it is set or read from the file.
        /// </summary>
        [DataMember] public List<DeviceSetting> DeviceSettingList { get; set; }
    }

    /// <summary>
    /// CCM種別ごとの機器初期設定
    /// </summary>
    [DataContract]
    public class DeviceSetting
    {
        /// <summary>
        /// Key of the setting. The other members share their names with fields of Device.
        /// </summary>
        [DataMember] public string CCMID { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Unit { get; set; }
        [DataMember] public DataTypes DataType { get; set; }
        [DataMember] public ColorIDs IDColor { get; set; }
        [DataMember] public string IconID { get; set; }
        [DataMember] public int AvailableSec { get; set; }
    }
}
