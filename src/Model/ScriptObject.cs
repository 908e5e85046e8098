/*
 * Globals object exposed to generated scripts. Values and availability flags are kept in
 * dictionaries keyed by name, Get<T> converts a stored value to int, double or string, and the
 * variable accessors read and write the current field's VariableList.
 */
using System;
using System.Collections.Generic;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// スクリプトに公開するオブジェクト
    /// </summary>
    public class ScriptObject
    {
        public int _Count { get; set; }
        public Dictionary<string, object> ValueList { get; set; } = new Dictionary<string, object>();
        public Dictionary<string, bool> AvailableList { get; set; } = new Dictionary<string, bool>();
        public T Get<T>(string name)
        {
            // The indexer throws KeyNotFoundException for a name that was never set.
            var value = ValueList[name];
            if (typeof(T) == typeof(int))
            {                
                // Null or empty gives 0. Otherwise "12" gives 12, while "3.5" throws
                // FormatException from int.Parse.
                if (value == null || value.ToString() == "")
                {
                    return (T)(object)0;
                }
                else
                {
                    return (T)(object)int.Parse(value.ToString());
                }
            }
            else if(typeof(T) == typeof(double))
            {
                if (value == null || value.ToString() == "")
                {
                    return (T)(object)0.0;
                }
                else
                {
                    return (T)(object)double.Parse(value.ToString());
                }
            }
            else
            {
                // Any other T receives a string. For a T other than string, this cast throws
                // InvalidCastException.
                if (value == null)
                {
                    return (T)(object)"";
                }
                else
                {
                    return (T)(object)value.ToString();
                }
            }
        }
        public int ToInt(System.Double value)
        {
            // The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
            return (int)value;
        }
        public int ToInt(System.Double? value)
        {
            if(value == null)
            {
                return 0;
            }
            return (int)value;
        }
        public void Set<T>(string name, T value)
        {
            // Remove followed by Add overwrites an existing entry or creates a new one.
            ValueList.Remove(name);
            ValueList.Add(name, value);
        }
        public bool GetAvailable(string name)
        {
            return AvailableList[name];
        }
        public double GetVariable(int index)
        {
            // The index is into VariableList. On a new field, 0 through 9 correspond to va through
            // vj.
            return Project.Current.CurField.VariableList[index].Value;
        }
        public void SetVariable(int index, double value)
        {
            Project.Current.CurField.VariableList[index].Value = value;
        }
        public int IntTime()
        {
            // At 13:05:09 this returns 130509, which is directly comparable with the HHmmss slot
            // times.
            return int.Parse(System.DateTime.Now.ToString("HHmmss"));
        }
    }
}
