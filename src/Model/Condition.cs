using System;
using System.Linq;
using System.Runtime.Serialization;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// 初心者モードの条件行（「入力が比較値より～の時、出力先に送信値を送信」）
    /// </summary>
    [DataContract]
    public class Condition
    {
        /// <summary>
        /// ノードを指定しないことを表す値（入力は「無条件」、比較値と送信値は「固定値」）
        /// </summary>
        public const string UNSPECIFIED = "*";

        /// <summary>
        /// Zero-based position in the schedule's ConditionList. Schedule keeps these numbers dense
        /// when rows are added, moved or removed.
        /// </summary>
        [DataMember] public int LineNumber { get; set; }
        /// <summary>
        /// 条件を持つ制御の機能ID
        /// </summary>
        [DataMember] public string TargetFunctionID { get; set; }
        [DataMember] public string InputNodeID { get; set; }
        /// <summary>
        /// The default means InValue holds a fixed comparison value instead of a node.
        /// </summary>
        [DataMember] public string ComparisonNodeID { get; set; } = UNSPECIFIED;
        [DataMember] public Operators ConditionOpt { get; set; }
        [DataMember] public string InValue { get; set; } = "0";
        /// <summary>
        /// When not null, Check does not validate this row's output or send value.
        /// </summary>
        [DataMember] public LogicalOperators? LogicalOps { get; set; }
        [DataMember] public string OutputNodeID { get; set; }
        [DataMember] public string OutValueNodeID { get; set; } = UNSPECIFIED;
        [DataMember] public string OutValue { get; set; } = "0";
        /// <summary>
        /// 送信値に出力先の前回送信値を使う
        /// </summary>
        [DataMember] public bool UsePastValue { get; set; }

        public Node GetInNode() => GetNode(InputNodeID);
        public Node GetCompNode() => GetNode(ComparisonNodeID);
        public Node GetOutNode() => GetNode(OutputNodeID);
        public Node GetOutValueNode() => GetNode(OutValueNodeID);

        /// <summary>
        /// Requires a link between the node and the target function. With no link, this throws.
        /// </summary>
        public DataTypes GetInNodeDataType() => GetInLink(InputNodeID).DataType;
        public DataTypes GetOutNodeDataType() => GetOutLink(OutputNodeID).DataType;

        private Node GetNode(string nodeID)
        {
            // Searches the current field only. An ID not found there, including UNSPECIFIED or
            // null, gives null.
            return Project.Current.CurField.NodeList.FirstOrDefault(x => x.NodeID == nodeID);
        }

        /// <summary>
        /// First throws InvalidOperationException when no node in the current field carries
        /// TargetFunctionID.
        /// </summary>
        private string FunctionNodeID => Project.Current.CurField.NodeList.First(x => x.FunctionID == TargetFunctionID).NodeID;

        /// <summary>
        /// 指定ノードから対象制御への入力リンク、無ければnull
        /// </summary>
        private Link GetInLink(string nodeID)
        {
            var functionNodeID = FunctionNodeID;
            return Project.Current.CurField.LinkList.FirstOrDefault(x => x.StartNodeID == nodeID && x.EndNodeID == functionNodeID);
        }

        /// <summary>
        /// 対象制御から指定ノードへの出力リンク、無ければnull
        /// </summary>
        private Link GetOutLink(string nodeID)
        {
            var functionNodeID = FunctionNodeID;
            return Project.Current.CurField.LinkList.FirstOrDefault(x => x.StartNodeID == functionNodeID && x.EndNodeID == nodeID);
        }

        private Link GetOutValueLink()
        {
            // A past value is read over the output link (function to node). Otherwise the send
            // value comes over an input link into the function.
            return UsePastValue ? GetOutLink(OutValueNodeID) : GetInLink(OutValueNodeID);
        }

        /// <summary>
        /// スクリプトに変換できる条件行かを検査し、不正があれば例外を投げます
        /// </summary>
        public void Check()
        {
            // An unspecified input means unconditional, so no comparison is checked.
            if (InputNodeID != UNSPECIFIED)
            {
                if (GetInLink(InputNodeID) == null)
                {
                    throw new Exception("条件のセンサー機器が選択されていません。");
                }
                // With 通信途絶の, the comparison side is not checked.
                if (ConditionOpt != Operators.通信途絶の)
                {
                    if (ComparisonNodeID != UNSPECIFIED && GetInLink(ComparisonNodeID) == null)
                    {
                        throw new Exception("比較対象の機器が選択されていません。");
                    }
                    // A fixed comparison value must parse as the input's data type, so "1.5" fails
                    // for 整数値.
                    if (ComparisonNodeID == UNSPECIFIED && !ConvertUtil.CanParse(GetInNodeDataType(), InValue))
                    {
                        throw new Exception($"比較値[{InValue}]は{GetInNodeDataType()}ではありません。");
                    }
                }
            }

            // A row joined by a logical operator ends here, with no output checks.
            if (LogicalOps != null)
            {
                return;
            }
            if (GetOutLink(OutputNodeID) == null)
            {
                throw new Exception("かつ/または、または制御対象機器が選択されていません。");
            }
            if (OutValueNodeID != UNSPECIFIED && GetOutValueLink() == null)
            {
                throw new Exception("送信値の機器が選択されていません。");
            }
            if (OutValueNodeID == UNSPECIFIED && !ConvertUtil.CanParse(GetOutNodeDataType(), OutValue))
            {
                throw new Exception($"送信値[{OutValue}]は{GetOutNodeDataType()}ではありません。");
            }
        }

        public Condition DeepCopy()
        {
            // A shallow copy is enough because every member is a string, number, enum or bool.
            return (Condition)MemberwiseClone();
        }

        /// <summary>
        /// 対象制御に接続されていないノードの指定を解除します（貼り付け後）
        /// </summary>
        /// <returns>解除した指定があればtrue</returns>
        public bool Adjust()
        {
            var cleared = false;
            // Keeps null, UNSPECIFIED and any ID that is still linked. Any other ID is cleared to
            // null and the change is recorded.
            string Clear(string id, Link link)
            {
                if (id == null || id == UNSPECIFIED || link != null)
                {
                    return id;
                }
                cleared = true;
                return null;
            }
            InputNodeID = Clear(InputNodeID, GetInLink(InputNodeID));
            ComparisonNodeID = Clear(ComparisonNodeID, GetInLink(ComparisonNodeID));
            OutputNodeID = Clear(OutputNodeID, GetOutLink(OutputNodeID));
            OutValueNodeID = Clear(OutValueNodeID, GetOutValueLink());
            return cleared;
        }
    }
}
