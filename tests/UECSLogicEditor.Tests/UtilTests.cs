/*
 * Checks the conversion helpers the condition rows rely on: value parsing per data type, operator
 * and type names in C#, and a six-digit time turned into a date today.
 */
using System;
using System.Linq;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;
using Xunit;

namespace UECSLogicEditor.Tests
{
    public class UtilTests
    {
        [Fact]
        public void CanParseFollowsTheDataType()
        {
            Assert.True(ConvertUtil.CanParse(DataTypes.整数値, "-12"));
            Assert.False(ConvertUtil.CanParse(DataTypes.整数値, "1.5"));
            Assert.True(ConvertUtil.CanParse(DataTypes.小数値, "1.5"));
            Assert.False(ConvertUtil.CanParse(DataTypes.小数値, "abc"));
            Assert.True(ConvertUtil.CanParse(DataTypes.文字列, "abc"));
        }

        [Fact]
        public void OperatorsAndTypesBecomeCSharp()
        {
            Assert.Equal(new[] { ">", ">=", "==", "!=", "<=", "<" }, new[] { Operators.より大きい, Operators.以上の, Operators.と等しい, Operators.と異なる, Operators.以下の, Operators.より小さい }.Select(ConvertUtil.OperatorToString));
            Assert.Equal(new[] { "int", "double", "string" }, new[] { DataTypes.整数値, DataTypes.小数値, DataTypes.文字列 }.Select(ConvertUtil.TypeToString));
        }

        [Fact]
        public void ToDatetimeIsTodayAtThatTime()
        {
            // 190559 reads as hour 19, minute 05, second 59 on today's date.
            Assert.Equal(DateTime.Today.AddHours(19).AddMinutes(5).AddSeconds(59), ConvertUtil.ToDatetime("190559"));
        }
    }
}
