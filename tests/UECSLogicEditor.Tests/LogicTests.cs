/*
 * Runs a function's logic in test mode against the TestLogic field in three ways: threshold rows
 * with a value typed into a tile, a hand-written script, and a script check that must fail. After
 * inputs are set, InitFlow and RunFlow are called as a pair. Results are read back from device
 * values, variables and links.
 */
using System;
using System.Windows.Forms;
using UECSLogicEditor.Controls;
using UECSLogicEditor.Manager;
using Xunit;

namespace UECSLogicEditor.Tests
{
    public class LogicTests
    {
        [Fact]
        public void TestRunSendsTheValueTheRowsChoose()
        {
            var logic = new TestLogic();
            logic.AddThresholdRows();

            // the test value is typed into the sensor's tile; a repaint before the box is left
            // keeps the typed text, and leaving the box sets the value
            using (var form = new Form())
            {
                // The tile sits in a shown form so focus changes really happen and the box's leave
                // handling runs.
                var tile = new DeviceItemControl(logic.Sensor);
                var other = new TextBox { Top = 100 };
                form.Controls.Add(tile);
                form.Controls.Add(other);
                form.Show();
                var box = TestLogic.Private<TextBox>(tile, "tbTestValue");
                box.Focus();
                box.Text = "30";
                // A repaint before leaving could redraw the box from the device; the assertion
                // proves the typed text survives it.
                tile.Refresh();
                other.Focus();
            }
            Assert.Equal("30", logic.Sensor.Value);
            LogicManager.InitFlow(logic.Field, true);
            LogicManager.RunFlow(logic.Field, true);
            // 30 > 25, so the first row sends 1; link 1, from function to actuator, carries the
            // same value.
            Assert.Equal("1", logic.Actuator.Value);
            Assert.Equal("1", logic.Field.LinkList[1].ProcessedValue);

            // 20 fails the threshold, so the second, unconditioned row sends 0.
            logic.Sensor.Value = "20";
            LogicManager.InitFlow(logic.Field, true);
            LogicManager.RunFlow(logic.Field, true);
            Assert.Equal("0", logic.Actuator.Value);
        }

        [Fact]
        public void ScriptSetsVariablesAndOutputs()
        {
            var logic = new TestLogic();
            // Leaving beginner mode makes the script text, not the rows, the logic that runs.
            logic.Function.IsBeginnerMode = false;
            logic.Function.Schedule[0].LogicCode = "va = in1 + 1;" + Environment.NewLine + "out1 = count + 5;";
            logic.Sensor.Value = "41";

            LogicManager.InitFlow(logic.Field, true);
            LogicManager.RunFlow(logic.Field, true);

            // va is the first variable: 41 + 1 = 42. out1 is the actuator, and count reads 0 on
            // this run, so 0 + 5 gives 5.
            Assert.Equal(42, logic.Field.VariableList[0].Value);
            Assert.Equal("5", logic.Actuator.Value);
        }

        [Fact]
        public void ScriptErrorsNameTheirLineAndTimeSlot()
        {
            var logic = new TestLogic();
            var schedules = logic.Function.Schedule;
            schedules[0].LogicCode = "va = 1;";
            // Enabling slot 1 brings its code into the check, and the message names it 朝.
            schedules[1].Enabled = true;
            schedules[1].LogicCode = "vb = 2;" + Environment.NewLine + "vc = 3" + Environment.NewLine + "vd = 4;";

            var ex = Assert.Throws<Exception>(() => LogicManager.CheckScript(logic.Field, logic.Function, schedules));
            Assert.Contains("時間帯[朝]の[2]行目:行末にセミコロンが必要です。", ex.Message);

            // Both slots now use statements the checker refuses, and the message lists each
            // keyword, so errors from several slots are gathered rather than stopping at the
            // first.
            schedules[1].LogicCode = "va = 1;\ndo{ va = 2; }while(false);";
            schedules[0].LogicCode = "try{ va = 1; }catch{ }";
            ex = Assert.Throws<Exception>(() => LogicManager.CheckScript(logic.Field, logic.Function, schedules));
            Assert.Contains("[try]", ex.Message);
            Assert.Contains("[do]", ex.Message);
        }
    }
}
