/*
 * Serializable tool settings: window size and position, startup logic path, auto-run flag, and the
 * destination for CCM and scan requests, which defaults to the IPv4 limited broadcast address.
 * Only DataMember properties are serialized.
 */
using System.Drawing;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// ツールの設定（AppSettings.xml）
    /// </summary>
    [DataContract]
    public class AppSettings
    {
        [DataMember] public Size WindowSize { get; set; }
        [DataMember] public Point Position { get; set; }
        /// <summary>
        /// 起動時読込ロジック
        /// </summary>
        [DataMember] public string AutoLoadPath { get; set; }
        /// <summary>
        /// 起動時に実行モードとする
        /// </summary>
        [DataMember] public bool AutoStartFlg { get; set; }
        /// <summary>
        /// CCM、スキャン要求の送信先アドレス
        /// </summary>
        [DataMember] public string SendAddress { get; set; } = "255.255.255.255";
    }
}
