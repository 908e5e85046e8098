/*
 * Flow-chart node with a canvas position that refers to either a device or a function by ID. Its
 * kind comes from whichever ID is non-blank. Name, GetDevice and GetFunction resolve against
 * Project.Current.CurField.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    [DataContract]
    public class Node
    {
        /// <summary>
        /// ノードID
        /// </summary>
        [DataMember] public string NodeID { get; set; }
        /// <summary>
        /// 名前
        /// </summary>
        public string Name
        {
            get
            {
                if (IsDevice)
                {
                    return GetDevice().Name;
                }
                else
                {
                    return GetFunction().Name;
                }
            }
        }
        /// <summary>
        /// フローチャートX位置
        /// </summary>
        [DataMember] public int X { get; set; }
        /// <summary>
        /// フローチャートY位置
        /// </summary>
        [DataMember] public int Y { get; set; }
        /// <summary>
        /// 機器ID
        /// </summary>
        [DataMember] public string DeviceID { get; set; }
        /// <summary>
        /// 機能ID
        /// </summary>
        [DataMember] public string FunctionID { get; set; }
        /// <summary>
        /// 機器ノードか
        /// </summary>
        public bool IsDevice => !string.IsNullOrWhiteSpace(DeviceID);
        /// <summary>
        /// 機能ノードか
        /// </summary>
        public bool IsFunction => !string.IsNullOrWhiteSpace(FunctionID);

        /// <summary>
        /// This static counter is per process and not serialized. Field.AddNode overwrites the ID
        /// it produces.
        /// </summary>
        private static int NodeIDCount = 0;

        public Node()
        {
            NodeIDCount++;
            // For example, the third node constructed in a process gets "N003".
            NodeID = string.Format("N{0:D3}", NodeIDCount);
        }

        public Device GetDevice()
        {
            // If both IDs are set, this getter and GetFunction both return null.
            if (IsFunction)
            {
                return null;
            }
            // This returns null for an unknown DeviceID, whereas GetFunction uses First and throws
            // for an unknown FunctionID.
            return Project.Current.CurField.DeviceList.Where(x => x.DeviceID == DeviceID).FirstOrDefault();
        }

        public Function GetFunction()
        {
            if (IsDevice)
            {
                return null;
            }
            return Project.Current.CurField.FunctionList.Where(x => x.FunctionID == FunctionID).First();
        }

        /// <summary>
        /// Copies the position and references but not NodeID, which stays null because this
        /// constructor does not chain to the counting one.
        /// </summary>
        protected Node(Node src)
        {
            X = src.X;
            Y = src.Y;
            DeviceID = src.DeviceID;
            FunctionID = src.FunctionID;
        }
    }
}
