using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// 共通変数
    /// </summary>
    [DataContract]
    public class Valiable
    {
        [DataMember] public string ID { get; set; }
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// Held as a double, so whole numbers are stored as doubles too.
        /// </summary>
        [DataMember] public double Value { get; set; }
    }
}
