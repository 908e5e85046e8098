/*
 * Keeps the current project in static state and offers project creation, save and load, and device
 * lookup and removal. Field is a shortcut to the project's current field, so the device members
 * need a project to exist. Save and Load use a DataContractSerializer that lists Function as a
 * known type. Load also normalises logic line breaks and picks a local IP address for the loaded
 * project.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Runtime.Serialization;
using UECSLogicEditor.Model;

namespace UECSLogicEditor.Manager
{
    static class ProjectManager
    {
        public static Project Project { get; private set; }
        public static Field Field { get { return Project.CurField; } }

        #region project
        public static void CreateProject()
        {
            Project = new Project();
            Project.Name = "制御ロジック1";
            Project.Path = null;

            //フィールド生成
            Field field = new Field();
            field.Name = "ハウス1";
            Project.AddField(field);

            //初期フローを作成
            var sFunc = new Function();
            sFunc.Name = "制御1";
            FlowManager.AddNode(sFunc);
            // Cleared after the initial node is added, so the new field starts out unedited.
            field.IsEdit = false;
        }
        public static void Save(string projectPath)
        {
            Type[] types = { typeof(Function) };
            var textSerializer = new DataContractSerializer(typeof(Project), types);

            using (var writer = XmlWriter.Create(projectPath))
            {
                textSerializer.WriteObject(writer, Project);
            }
            // Path and IsEdit change only after the write has finished without throwing.
            Project.Path = projectPath;
            Project.IsEdit = false;
        }
        public static void Load(string projectPath)
        {
            Type[] types = { typeof(Function) };
            var textSerializer = new DataContractSerializer(typeof(Project), types);

            try
            {
                using (var reader = XmlReader.Create(projectPath))
                {
                    Project = (Project)textSerializer.ReadObject(reader);
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                throw new System.Exception($"指定ファイル[{projectPath}]の読込に失敗しました。\nファイルが壊れているか、本アプリケーションの保存ファイルではありません。");
            }

            // Each "\n" in logic code becomes Environment.NewLine before it is edited.
            foreach (var func in Project.FieldList.SelectMany(x => x.FunctionList))
            {
                foreach (var sc in func.Schedule)
                {
                    if (sc.LogicCode != null)
                    {
                        sc.LogicCode = sc.LogicCode.Replace("\n", System.Environment.NewLine);
                    }
                }
            }

            Project.Path = projectPath;
            Project.IsEdit = false;

            // The saved address is kept if it is one of the local addresses. Otherwise the first
            // local address that shares everything up to the last dot is used; for example,
            // a.b.c.50 becomes a.b.c.7 when that is local. If neither applies, the first local
            // address is used, so IpList needs at least one entry.
            if (!string.IsNullOrWhiteSpace(Project.IPAddress))
            {

                if (Program.IpList.Count(x => x == Project.IPAddress) > 0)
                {
                    return;
                }
                else
                {
                    string uIP = Project.IPAddress.Substring(0, Project.IPAddress.LastIndexOf('.') + 1);
                    var ipStr = Program.IpList.FirstOrDefault(x => x.StartsWith(uIP));
                    if(ipStr != null)
                    {
                        Project.IPAddress = ipStr;
                        return;
                    }
                }
            }
            Project.IPAddress = Program.IpList[0];
        }
        #endregion
        #region device
        public static Device SearchDeviceFromCCM(CCM ccm)
        {
            return SearchDevice(ccm.ID, ccm.Room, ccm.Region, ccm.Order);
        }

        /// <summary>
        /// Only input devices match, on all four keys; returns null when none does.
        /// </summary>
        public static Device SearchDevice(string id, int room, int region, int order)
        {
            return Field.DeviceList.Where(device =>
                    device.IsInput &&
                    device.CCMID == id &&
                    device.RoomNumber == room &&
                    device.RegionNumber == region &&
                    device.OrderNumber == order).FirstOrDefault();
        }
        /// <summary>
        /// Removes every flow node bound to the device, then the device itself, and marks the
        /// project edited. Returns the sum of the counts that RemoveNode reports.
        /// </summary>
        public static int RemoveDevice(Device device)
        {
            int count = 0;
            var delNodes = FlowManager.GetDeviceNodes(device.DeviceID);
            foreach (var node in delNodes)
            {
                count += FlowManager.RemoveNode(node);
            }
            Field.DeviceList.Remove(device);
            Project.IsEdit = true;
            return count;
        }
        #endregion
    }
}
