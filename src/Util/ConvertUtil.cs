using System;
using System.Globalization;
using UECSLogicEditor.Model;

namespace UECSLogicEditor.Util
{
    public static class ConvertUtil
    {
        /// <summary>
        /// 値がデータ型として解釈できるかを調べます
        /// </summary>
        public static bool CanParse(DataTypes type, string value)
        {
            switch (type)
            {
                case DataTypes.整数値:
                    // Uses the current culture. "1,000" fails for int, and a double may need a
                    // comma as the decimal separator in some cultures.
                    return int.TryParse(value, out _);
                case DataTypes.小数値:
                    return double.TryParse(value, out _);
                default:
                    // Any other type accepts any text, including null.
                    return true;
            }
        }

        /// <summary>
        /// 比較演算子をC#の演算子に変換します
        /// </summary>
        public static string OperatorToString(Operators ops)
        {
            switch (ops)
            {
                case Operators.より大きい: return ">";
                case Operators.以上の: return ">=";
                case Operators.と等しい: return "==";
                case Operators.と異なる: return "!=";
                case Operators.以下の: return "<=";
                case Operators.より小さい: return "<";
                // 通信途絶の and any other operator without a case throw here.
                default: throw new ArgumentException($"比較演算子[{ops}]は変換できません。");
            }
        }

        /// <summary>
        /// データ型をスクリプトの型名に変換します
        /// </summary>
        public static string TypeToString(DataTypes type)
        {
            switch (type)
            {
                case DataTypes.整数値: return "int";
                case DataTypes.小数値: return "double";
                default: return "string";
            }
        }

        /// <summary>
        /// "HHmmss"形式の時刻を本日の日時に変換します
        /// </summary>
        public static DateTime ToDatetime(string time)
        {
            // The date part is today, so "073000" gives 07:30:00 today. Text in any other shape
            // throws FormatException.
            return DateTime.ParseExact(time, "HHmmss", CultureInfo.InvariantCulture);
        }
    }
}
