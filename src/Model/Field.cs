/*
 * Serializable model of one field: its devices, variables, functions, nodes, links, UECS version
 * and UDP ports. The Add methods assign sequential IDs from counters that are serialized with the
 * field, so numbering continues after a reload. Each addition sets IsEdit, which raises Edited.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace UECSLogicEditor.Model
{
    [DataContract]
    public class Field
    {
        public event System.EventHandler Edited;

        /// <summary>
        /// DataContractSerializer does not run constructors, so these ten default variables only
        /// appear on fields created in code.
        /// </summary>
        public Field()
        {
            // デフォルトの変数追加
            var s = 'a';
            for (var i = 0; i < 10; i++)
            {
                // s++ runs after the name is built, so the first pass gives ID "va" and name
                // "変数a", and the run ends at "vj".
                var variable = new Valiable
                {
                    ID = "v" + s,
                    Name = "変数" + s++,
                    Value = 0
                };
                VariableList.Add(variable);
            }
        }

        private bool isEdit;
        [DataMember] public string Name { get; set; }
        [DataMember] private int DeviceCount { get; set;}
        [DataMember] private int FunctionCount { get; set;}
        [DataMember] private int NodeCount { get; set;}
        [DataMember] public List<Device> DeviceList { get; set; } = new List<Device>();
        [DataMember] public List<Valiable> VariableList { get; set; } = new List<Valiable>();
        [DataMember] public List<Function> FunctionList { get; set; } = new List<Function>();
        [DataMember] public List<Node> NodeList { get; set; } = new List<Node>();
        [DataMember] public List<Link> LinkList { get; set; } = new List<Link>();
        public bool IsEdit
        {
            get
            {
                return isEdit;
            }
            set
            {
                isEdit = value;
                // Edited fires on every assignment, even when the value is unchanged, with this as
                // sender and null args.
                Edited?.Invoke(this, null);
            }
        }
        [DataMember] public string UECSVersion { get; set; } = "1.00-E10";
        [DataMember] public int UDPDataPortNo { get; set; } = 16520;
        [DataMember] public int UDPScanPortNo { get; set; } = 16529;

        public void AddFunction(Function function)
        {
            // Post-increment: when FunctionCount is 7, the ID is "F007" and the counter becomes 8.
            function.FunctionID = string.Format("F{0:D3}", FunctionCount++);
            FunctionList.Add(function);
            IsEdit = true;
        }

        public void AddDevice(Device device)
        {
            device.DeviceID = string.Format("D{0:D3}", DeviceCount++);
            DeviceList.Add(device);
            IsEdit = true;
        }

        public void AddNode(Node node)
        {
            // This replaces the "N"+3-digit ID set by the Node constructor with a 4-digit one from
            // this field's own counter.
            node.NodeID = string.Format("N{0:D4}", NodeCount++);
            NodeList.Add(node);
            IsEdit = true;
        }
    }
}
