/*
 * Loads and saves the application settings and the device presets as DataContract XML files beside
 * the executable, kept in static properties. Load writes a default settings file when none exists.
 * When reading fails, Load resets to defaults and overwrites the file before throwing.
 * LoadDeviceSettings leaves an empty list on failure, so later code always finds a list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using UECSLogicEditor.Model;

namespace UECSLogicEditor.Manager
{
    public class SettingManager
    {
        /// <summary>
        /// This stays null until Load has run, and Save writes whatever it holds.
        /// </summary>
        public static AppSettings Settings { get; private set; }
        public static List<DeviceSetting> DeviceSettingList { get; set; }

        public static void LoadDeviceSettings()
        {
            var filePath = Path.Combine(Program.ExeDir, Constants.DEVICE_SETTING_PATH);
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(DeviceSettings));
                using (XmlReader reader = XmlReader.Create(filePath))
                {
                    DeviceSettingList = ((DeviceSettings)serializer.ReadObject(reader)).DeviceSettingList;
                }
            }
            catch (Exception)
            {
                // The list is assigned before throwing, so a caller that catches the error still
                // gets an empty list rather than a stale or null one.
                DeviceSettingList = new List<DeviceSetting>();
                throw new Exception($"機器初期設定ファイル[{filePath}]の読込に失敗しました。\n機器検索時の自動設定は利用できません。");
            }
        }

        public static void Save()
        {
            var filePath = Path.Combine(Program.ExeDir, Constants.SETTING_FILE);
            DataContractSerializer serializer = new DataContractSerializer(typeof(AppSettings));
            using (XmlWriter writer = XmlWriter.Create(filePath))
            {
                serializer.WriteObject(writer, Settings);
            }
        }

        public static void Load()
        {
            var filePath = Path.Combine(Program.ExeDir, Constants.SETTING_FILE);
            if (File.Exists(filePath) == false)
            {
                Settings = new AppSettings();
                Save();
                return;
            }
            try
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(AppSettings));
                using (XmlReader reader = XmlReader.Create(filePath))
                {
                    Settings = (AppSettings)serializer.ReadObject(reader);
                }
            }
            catch (Exception)
            {
                Settings = new AppSettings();
                // The unreadable file is replaced by defaults before the error reaches the caller,
                // so its previous contents are lost.
                Save();
                throw new Exception("設定ファイルの読込に失敗しました。\n設定をクリアします。ツールの設定画面を確認して下さい。");
            }
        }
    }
}
