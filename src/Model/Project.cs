/*
 * Serializable root of a project: its fields, controller IP address and device detail mode.
 * Construction and deserialization both assign the static Current, which links, nodes and script
 * objects use to reach the active field. The most recently created or loaded project therefore
 * becomes current. IsEdit reports and broadcasts the fields' edit flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    [DataContract]
    public class Project
    {
        public Project()
        {
            Current = this;
        }

        /// <summary>
        /// 開いているプロジェクト
        /// </summary>
        public static Project Current { get; set; }

        public enum ProjectMode
        {
            Edit, Check, Run
        }

        [DataMember] public string Name { get; set; }
        [DataMember] private int CurFieldNum { get; set; }
        [DataMember] public List<Field> FieldList { get; set; } = new List<Field>();
        [DataMember] public string IPAddress { get; set; }
        [DataMember] public bool DeviceDetailMode { get; set; } = true;
        public string Path { get; set; }
        public bool IsEdit
        {
            get
            {
                // True if any field is edited.
                foreach(var f in FieldList)
                {
                    if (f.IsEdit)
                    {
                        return true;
                    }
                }
                return false;
            }
            set
            {
                // Setting the flag raises Edited on every field.
                foreach (var f in FieldList)
                {
                    f.IsEdit = value;
                }
            }
        }
        /// <summary>
        /// This throws ArgumentOutOfRangeException while FieldList is empty.
        /// </summary>
        public Field CurField => FieldList[CurFieldNum];
        public ProjectMode Mode { get; set; }

        public void AddField(Field field)
        {
            FieldList.Add(field);
            // The current field is always reset to the first one. Adding a second field therefore
            // leaves the first selected and marks the first as edited.
            CurFieldNum = 0;
            CurField.IsEdit = true;
        }

        /// <summary>
        /// 反シリアライズ
        /// </summary>
        /// <param name="sc"></param>
        [OnDeserializing]
        public void InitDeserializing(StreamingContext sc)
        {
            // Deserialize時にCurrentを設定しておく
            Current = this;
        }
    }
}
