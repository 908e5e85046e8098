using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// 制御の実行時間帯と、その時間帯の条件式またはスクリプト
    /// </summary>
    [DataContract]
    public class Schedule
    {
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// 開始時刻("HHmmss")
        /// </summary>
        [DataMember] public string FromTime { get; set; }
        /// <summary>
        /// 終了時刻("HHmmss")
        /// </summary>
        [DataMember] public string ToTime { get; set; }
        /// <summary>
        /// 優先度（99は終日の標準時間帯）
        /// </summary>
        [DataMember] public int Priority { get; set; }
        [DataMember] public bool Enabled { get; set; }
        [DataMember] public Color Color { get; set; }
        /// <summary>
        /// スクリプト
        /// </summary>
        [DataMember] public string LogicCode { get; set; } = "";
        /// <summary>
        /// 条件行（初心者モード）
        /// </summary>
        [DataMember] public List<Condition> ConditionList { get; set; } = new List<Condition>();

        /// <summary>
        /// スクリプトの行数
        /// </summary>
        public int LineCount => (LogicCode ?? "").Split('\n').Length;

        /// <summary>
        /// 条件行まで複製します
        /// </summary>
        public Schedule Clone()
        {
            // MemberwiseClone shares the list, so the list is replaced with copies of each row.
            // Color is a struct and the strings cannot change, so neither needs copying.
            var sc = (Schedule)MemberwiseClone();
            sc.ConditionList = ConditionList.Select(c => c.DeepCopy()).ToList();
            return sc;
        }

        /// <summary>
        /// 条件行を末尾に追加します
        /// </summary>
        public void AddCondition(Condition condition)
        {
            // Numbers are zero-based and dense, so the count is the next free number. With rows
            // 0–2, the new row gets 3.
            condition.LineNumber = ConditionList.Count;
            ConditionList.Add(condition);
        }

        /// <summary>
        /// 条件行を1行上へ移動します
        /// </summary>
        public void LineUpCondition(Condition condition)
        {
            // On the first row no row has number -1, so nothing moves.
            SwapLine(condition, condition.LineNumber - 1);
        }

        /// <summary>
        /// 条件行を1行下へ移動します
        /// </summary>
        public void LineDownCondition(Condition condition)
        {
            // On the last row no row has the next number, so nothing moves.
            SwapLine(condition, condition.LineNumber + 1);
        }

        private void SwapLine(Condition condition, int lineNumber)
        {
            // Finds the row by LineNumber, not by list index. The list order itself never changes.
            var other = ConditionList.FirstOrDefault(x => x.LineNumber == lineNumber);
            if (other == null)
            {
                return;
            }
            other.LineNumber = condition.LineNumber;
            condition.LineNumber = lineNumber;
        }

        /// <summary>
        /// 条件行を削除し、以降の行番号を詰めます
        /// </summary>
        public void RemoveCondition(Condition condition)
        {
            // The removed row's number closes the gap. Removing row 1 of 0–3 renumbers rows 2 and
            // 3 to 1 and 2.
            ConditionList.Remove(condition);
            foreach (var c in ConditionList.Where(x => x.LineNumber > condition.LineNumber))
            {
                c.LineNumber--;
            }
        }
    }
}
