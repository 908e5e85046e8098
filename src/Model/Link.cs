/*
 * Serializable edge from an output number on a start node to an input number on an end node.
 * Endpoints are looked up by ID in Project.Current.CurField, so a link only resolves against the
 * currently selected field.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    [DataContract]
    public class Link
    {
        /// <summary>
        /// スタートノードID
        /// </summary>
        [DataMember] public string StartNodeID { get; set; }
        /// <summary>
        /// スタートノードリンク番号
        /// </summary>
        [DataMember] public int StartLinkNumber { get; set; }
        /// <summary>
        /// エンドノードID
        /// </summary>
        [DataMember] public string EndNodeID { get; set; }
        /// <summary>
        /// エンドノードリンク番号
        /// </summary>
        [DataMember] public int EndLinkNumber { get; set; }
        /// <summary>
        /// リンク類型
        /// </summary>
        [DataMember] public DataTypes LinkDataType { get; set; }

        /// <summary>
        /// 処理結果（対象数値）
        /// </summary>
        public string ProcessedValue { get; set; }

        /// <summary>
        /// 処理結果（リンク類型）
        /// </summary>
        public DataTypes DataType
        {
            get
            {
                // The start node's device type wins. For example, a link from a temperature device
                // into a function reports that device's type, and the stored LinkDataType is used
                // only when neither end is a device.
                var node = GetStartNode();
                if (node.IsDevice)
                {
                    return node.GetDevice().DataType;
                }
                var eNode = GetEndNode();
                if (eNode.IsDevice)
                {
                    return eNode.GetDevice().DataType;
                }
                else
                {
                    return LinkDataType;
                }
            }
        }

        public Node GetStartNode()
        {
            // First throws InvalidOperationException when no node has this ID.
            return Project.Current.CurField.NodeList.Where(x => x.NodeID == StartNodeID).First();
        }

        public Node GetEndNode()
        {
            return Project.Current.CurField.NodeList.Where(x => x.NodeID == EndNodeID).First();
        }
    }
}
