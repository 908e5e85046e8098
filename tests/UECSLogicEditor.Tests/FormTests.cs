/*
 * Drives three dialogs without showing them: it sets their private controls through reflection,
 * invokes their OK handlers, then checks what each left in the shared project and settings. Every
 * test starts from a fresh TestLogic, so the field already holds a sensor and an actuator before a
 * dialog adds to it, and the device indexes asserted below rest on that. The last test saves a
 * project and the settings to disk. It then starts the built program as a separate process and
 * waits on a UDP peer for the command that process sends.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using Xunit;

namespace UECSLogicEditor.Tests
{
    public class FormTests
    {
        [Fact]
        public void DeviceDialogAddsAndEditsDevices()
        {
            var logic = new TestLogic();
            using (var form = new EditDeviceForm())
            {
                // The name carries surrounding spaces, so the assertion after the dialog closes
                // shows they are trimmed off.
                TestLogic.Private<TextBox>(form, "tbName").Text = " 外気温 ";
                TestLogic.Private<TextBox>(form, "tbCCMID").Text = "WAirTemp.mOC";
                TestLogic.Private<NumericUpDown>(form, "numOrder").Value = 2;
                TestLogic.Private<RadioButton>(form, "rbOutput").Checked = true;
                TestLogic.Private<ComboBox>(form, "cmbDataType").SelectedItem = "小数値";
                // The OK handler is private, so it is invoked directly with a null sender; a
                // DialogResult of OK marks the input as accepted.
                TestLogic.Invoke(form, "btOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            // Index 2 because the sensor and actuator from TestLogic already fill places 0 and 1.
            var added = logic.Field.DeviceList[2];
            Assert.Equal(("外気温", "WAirTemp.mOC", 2, false, DataTypes.小数値, "D002"), (added.Name, added.CCMID, added.OrderNumber, added.IsInput, added.DataType, added.DeviceID));

            // The edit flag is cleared first, so the final assertion can only pass if editing the
            // sensor sets it again.
            ProjectManager.Project.IsEdit = false;
            // Passing an existing device opens the dialog in edit mode, loaded with that device's
            // values.
            using (var form = new EditDeviceForm(logic.Sensor))
            {
                Assert.Equal("内気温", TestLogic.Private<TextBox>(form, "tbName").Text);
                TestLogic.Private<TextBox>(form, "tbName").Text = "室温";
                TestLogic.Private<NumericUpDown>(form, "numAvailableSec").Value = 15;
                TestLogic.Invoke(form, "btOK_Click", null, EventArgs.Empty);
            }
            // Edit mode changes the same Device object in place: the sensor keeps IsInput and the
            // list stays at three, so nothing was added.
            Assert.Equal(("室温", 15, true), (logic.Sensor.Name, logic.Sensor.AvailableSec, logic.Sensor.IsInput));
            Assert.Equal(3, logic.Field.DeviceList.Count);
            Assert.True(ProjectManager.Project.IsEdit);
        }

        [Fact]
        public void SearchRegistersEachFoundDeviceOnceWithItsSettings()
        {
            var logic = new TestLogic();
            // Device settings are loaded so a known CCM type can take its name, unit and data
            // type; InAirHumid.mIC comes back as 内気湿度 with unit %.
            SettingManager.LoadDeviceSettings();
            using (var form = new SearchCCMForm())
            {
                // Feeds one data CCM into the form's private receive handler, as the network
                // client would.
                void Receive(string type, string value) => TestLogic.Invoke(form, "DataReceive", new CCM { ID = type, Room = 1, Region = 1, Order = 1, Value = value, RecvTime = DateTime.Now });
                Receive("InAirHumid.mIC", "70");
                Receive("Custom.X", "1.5");
                // The same type arrives twice; the form keeps one entry with the latest value, 71,
                // as the check after closing shows.
                Receive("InAirHumid.mIC", "71");
                // The scan page adds VenFan and repeats Custom.X, which data already reported, so
                // the panel ends with three entries.
                TestLogic.Invoke(form, "ScanReceive", new ScanCCM { Page = 1, Total = 1, CCMList = new System.Collections.Generic.List<CCM> {
                    new CCM { ID = "VenFan", Room = 1, Region = 1, Order = 1, Unit = "", Cast = "0", SR = "R" },
                    new CCM { ID = "Custom.X", Room = 1, Region = 1, Order = 1, Unit = "lx", Cast = "0", SR = "S" } } });
                var panel = TestLogic.Private<Panel>(form, "pnlDevice");
                Assert.Equal(3, panel.Controls.Count);
                foreach (Controls.FoundDeviceLabel label in panel.Controls)
                {
                    label.Checked = true;
                }
                // VenFan's label is already registered because the field holds a device with that
                // CCM ID; renaming that label's device shows that OK keeps the existing actuator
                // instead of adding a new one.
                var venFan = ((Controls.FoundDeviceLabel)panel.Controls[2]).TargetDevice;
                Assert.True(((Controls.FoundDeviceLabel)panel.Controls[2]).Registered);
                venFan.Name = "天窓";
                TestLogic.Invoke(form, "btOK_Click", null, EventArgs.Empty);
            }

            var devices = logic.Field.DeviceList;
            // Two devices were there before; only the two new types are added, giving four.
            Assert.Equal(4, devices.Count);
            Assert.Equal(("内気湿度", "%", DataTypes.小数値, "71", true), (devices[2].Name, devices[2].Unit, devices[2].DataType, devices[2].Value, devices[2].IsInput));
            // A type with no setting keeps its CCM ID as its name.
            Assert.Equal(("Custom.X", DataTypes.小数値), (devices[3].Name, devices[3].DataType));
            Assert.Equal("天窓", logic.Actuator.Name);
        }

        /// <summary>
        /// The settings dialog names a logic to open and run at start; the program itself, started
        /// from the build output, opens it in run mode and sends the actuator's command.
        /// </summary>
        [Fact]
        public void ProgramOpensAndRunsTheLogicSetInTheSettings()
        {
            var logic = new TestLogic();
            // A row with no input node sends 7 to the actuator unconditionally; CreateScript turns
            // the rows into the script the started program runs after loading.
            logic.Function.Schedule[0].AddCondition(new Condition { TargetFunctionID = logic.Function.FunctionID, InputNodeID = Condition.UNSPECIFIED, OutputNodeID = logic.ActuatorNode.NodeID, OutValue = "7" });
            ConditionManager.CreateScript(logic.Function, logic.Function.Schedule);
            var port = TestLogic.FreePort();
            // The project stores the port, so the started process sends to the peer bound on it
            // below.
            logic.Field.UDPDataPortNo = port;
            var path = Path.Combine(Path.GetTempPath(), "start-" + port + ".xml");
            ProjectManager.Save(path);

            using (var form = new AppSettingForm())
            {
                TestLogic.Private<TextBox>(form, "txtAutoLoadPath").Text = path;
                TestLogic.Private<CheckBox>(form, "chkAutoStart").Checked = true;
                // OK writes the settings; reloading them before the assertion checks that they
                // were stored, not just held in the form.
                TestLogic.Invoke(form, "btOK_Click", null, EventArgs.Empty);
            }
            SettingManager.Load();
            Assert.Equal((path, true), (SettingManager.Settings.AutoLoadPath, SettingManager.Settings.AutoStartFlg));

            // The peer stands at the send address TestLogic sets, on the project's port.
            using (var peer = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), port)))
            using (var program = Process.Start(new ProcessStartInfo("mono", '"' + Path.Combine(Program.ExeDir, "UECSLogicEditor.exe") + '"') { UseShellExecute = false }))
            try
            {
                // Allows up to 60 seconds, because the process must start, load the project and
                // run before its first send.
                var data = TestLogic.ReceiveXml(peer, 60).Element("DATA");
                Assert.Equal(("VenFan", "7"), (data.Attribute("type").Value, data.Value));
            }
            finally
            {
                // The process and the start settings are undone in finally, so later program runs
                // and tests do not auto-load this temporary logic.
                program.Kill();
                SettingManager.Settings.AutoLoadPath = null;
                SettingManager.Settings.AutoStartFlg = false;
                SettingManager.Save();
            }
        }
    }
}
