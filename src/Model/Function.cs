/*
 * Serializable definition of a logic function: name, description, icon, colour, run interval,
 * beginner mode and a list of time slots whose conditions drive it. The constructor seeds one
 * always-on slot and seven disabled slots that divide the day. The compiled script, count,
 * processing time and flags carry no DataMember, so they hold run-time state only and are not
 * persisted.
 */
using Microsoft.CodeAnalysis.Scripting;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Model
{
    [DataContract]
    public class Function
    {
        /// <summary>
        /// 機能ID
        /// </summary>
        [DataMember] public string FunctionID { get; set; }
        /// <summary>
        /// 機能名
        /// </summary>
        [DataMember] public string Name { get; set; }
        /// <summary>
        /// 説明
        /// </summary>
        [DataMember] public string Description { get; set; }
        /// <summary>
        /// アイコンID
        /// </summary>
        [DataMember] public string IconID { get; set; }
        /// <summary>
        /// 全ての時間帯に対応
        /// </summary>
        [DataMember] public bool IsAllAvailable { get; set; }
        /// <summary>
        /// 時間帯
        /// </summary>
        [DataMember] public List<Schedule> Schedule { get; set; }
        /// <summary>
        /// 時間帯を使用
        /// </summary>
        [DataMember] public bool UseSchedule { get; set; }
        /// <summary>
        /// 色ID
        /// </summary>
        [DataMember] public ColorIDs IDColor { get; set; } = ColorIDs.CLAY;
        /// <summary>
        /// インターバル時間
        /// </summary>
        [DataMember] public int IntervalSec { get; set; } = 1;
        /// <summary>
        /// 初心者モード（指定数値を無効、df_if_chgまで有効化）
        /// </summary>
        [DataMember] public bool IsBeginnerMode { get; set; } = true;        

        /// <summary>
        /// Constructors do not run during DataContract deserialization, so after a load the
        /// non-persisted members keep their type defaults. ProcessingTime and CScript are null, and
        /// IsProcessed is false.
        /// </summary>
        public Function()
        {
            IconID = "関数";       
            ProcessingTime = null;
            IsProcessed = false;

            this.Schedule = new List<Schedule>();

            // Times are HHmmss strings, the same layout ScriptObject.IntTime produces. This slot
            // spans the whole day and is the only one enabled by default.
            this.Schedule.Add(new Schedule()
            {
                Name = "標準",
                FromTime = "000000",
                ToTime = "235959",
                Priority = 99,
                Enabled = true,
                Color = Color.LightGray
            });
            // From 050000 onward, each slot starts one second after the previous one ends, so the
            // seven slots tile the day with no gap.
            this.Schedule.Add(new Schedule()
            {
                Name = "朝",
                FromTime = "050000",
                ToTime = "085959",
                Priority = 1,
                Enabled = false,
                Color = Color.SkyBlue
            });
            this.Schedule.Add(new Schedule()
            {
                Name = "午前",
                FromTime = "090000",
                ToTime = "115959",
                Priority = 2,
                Enabled = false,
                Color = Color.Aquamarine
            });
            this.Schedule.Add(new Schedule()
            {
                Name = "昼",
                FromTime = "120000",
                ToTime = "125959",
                Priority = 3,
                Enabled = false,
                Color = Color.Gold
            });
            this.Schedule.Add(new Schedule()
            {
                Name = "午後1",
                FromTime = "130000",
                ToTime = "145959",
                Priority = 4,
                Enabled = false,
                Color = Color.MistyRose
            });
            this.Schedule.Add(new Schedule()
            {
                Name = "午後2",
                FromTime = "150000",
                ToTime = "165959",
                Priority = 5,
                Enabled = false,
                Color = Color.GreenYellow
            });
            this.Schedule.Add(new Schedule()
            {
                Name = "夕方",
                FromTime = "170000",
                ToTime = "185959",
                Priority = 6,
                Enabled = false,
                Color = Color.SandyBrown
            });
            // This slot wraps past midnight: FromTime 190000 is greater than ToTime 045959, so any
            // range test on it must allow From > To.
            this.Schedule.Add(new Schedule()
            {
                Name = "夜間",
                FromTime = "190000",
                ToTime = "045959",
                Priority = 7,
                Enabled = false,
                Color = Color.Plum
            });
        }

        /// <summary>
        /// コンパイル済みスクリプト
        /// </summary>
        public Script CScript { get; set; }
        /// <summary>
        /// カウント
        /// </summary>
        public int Count { get; set; }
        /// <summary>
        /// 処理時刻
        /// </summary>
        public DateTime? ProcessingTime { get; set; }
        /// <summary>
        /// 処理されたことを示す
        /// </summary>
        public bool IsProcessed { get; set; }
        /// <summary>
        /// IsChecked
        /// </summary>
        public bool IsChecked { get; set; }
    }
}
