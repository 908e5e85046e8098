/*
 * Choices for logic conditions: logical joins, value data types and comparison operators.
 */
namespace UECSLogicEditor.Model
{
    public enum LogicalOperators
    {
        かつ,
        または,
    }

    public enum DataTypes
    {
        整数値,
        小数値,
        文字列,
    }

    public enum Operators
    {
        より大きい,
        以上の,
        と等しい,
        と異なる,
        以下の,
        より小さい,
        通信途絶の,
    }
}
