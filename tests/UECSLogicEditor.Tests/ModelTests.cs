/*
 * Checks the project model on its own across five areas. These are the defaults of a new project,
 * a save and load round trip, the rules a condition row must meet before it becomes code, row
 * ordering and cloning in a time slot, and how a copied row is trimmed to a new function. Three
 * tests build on TestLogic, which replaces the static ProjectManager project. Those tests
 * therefore read the field through ProjectManager or TestLogic's getters rather than keeping an
 * old reference.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using Xunit;

namespace UECSLogicEditor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void NewLogicHasOneFunctionAndIsNotEdited()
        {
            ProjectManager.CreateProject();
            Assert.Equal("制御ロジック1", ProjectManager.Project.Name);
            Assert.Equal("ハウス1", ProjectManager.Field.Name);
            Assert.Equal("制御1", ProjectManager.Field.NodeList.Single().Name);
            // Each new field comes with ten variables; the script tests read the first one as va.
            Assert.Equal(10, ProjectManager.Field.VariableList.Count);
            Assert.False(ProjectManager.Project.IsEdit);
        }

        [Fact]
        public void SavedLogicLoadsBackAsItWas()
        {
            var logic = new TestLogic();
            logic.AddThresholdRows();
            // Slot 1 is changed in each aspect it stores, so any field lost on save shows up as a
            // mismatch.
            var schedule = logic.Function.Schedule[1];
            schedule.Enabled = true;
            schedule.FromTime = "061500";
            schedule.LogicCode = "va = 1;\nvb = 2;";
            schedule.Color = Color.Tomato;
            logic.Sensor.AvailableSec = 30;
            logic.Field.VariableList[2].Value = 1.5;
            var path = Path.GetTempFileName() + ".xml";

            // The old field is kept to show that Load builds a new one rather than refilling it.
            var before = logic.Field;
            ProjectManager.Save(path);
            ProjectManager.Load(path);

            var field = ProjectManager.Field;
            Assert.NotSame(before, field);
            Assert.False(ProjectManager.Project.IsEdit);
            Assert.Equal(path, ProjectManager.Project.Path);
            Assert.Equal(new[] { "内気温", "換気扇" }, field.DeviceList.Select(d => d.Name));
            Assert.Equal(30, field.DeviceList[0].AvailableSec);
            Assert.False(field.DeviceList[1].IsInput);
            // Three nodes, for sensor, function and actuator, joined by two links.
            Assert.Equal(3, field.NodeList.Count);
            Assert.Equal(2, field.LinkList.Count);
            Assert.Equal(1.5, field.VariableList[2].Value);
            var loaded = field.FunctionList.Single().Schedule;
            // All eight time slots come back, though only two hold data.
            Assert.Equal(8, loaded.Count);
            Assert.True(loaded[1].Enabled);
            Assert.Equal("061500", loaded[1].FromTime);
            Assert.Equal(Color.Tomato.ToArgb(), loaded[1].Color.ToArgb());
            // Code saved with a bare \n comes back joined by Environment.NewLine.
            Assert.Equal("va = 1;" + Environment.NewLine + "vb = 2;", loaded[1].LogicCode);
            // The generated script is compared with line endings folded, so only its content is
            // checked.
            Assert.Equal(logic.Function.Schedule[0].LogicCode.Replace("\r\n", "\n"), loaded[0].LogicCode.Replace("\r\n", "\n"));
            // The second row was never given a value and holds the default 0.
            Assert.Equal(new[] { "25", "0" }, loaded[0].ConditionList.Select(c => c.InValue));
            Assert.Equal(Condition.UNSPECIFIED, loaded[0].ConditionList[1].InputNodeID);
            // The first row was given no logical operator and loads with null.
            Assert.Null(loaded[0].ConditionList[0].LogicalOps);

            // A file with a different root element must fail with the load-failure message.
            File.WriteAllText(path, "<Other />");
            var ex = Assert.Throws<Exception>(() => ProjectManager.Load(path));
            Assert.Contains("読込に失敗", ex.Message);
        }

        [Fact]
        public void ConditionCheckRefusesRowsThatCannotBecomeCode()
        {
            var logic = new TestLogic();
            // Builds a row that passes: function, input and output set, and everything else left
            // at defaults.
            Condition Row() => new Condition { TargetFunctionID = logic.Function.FunctionID, InputNodeID = logic.SensorNode.NodeID, OutputNodeID = logic.ActuatorNode.NodeID };

            Row().Check();
            // A row with a logical operator and no output node passes as well.
            new Condition { TargetFunctionID = logic.Function.FunctionID, InputNodeID = logic.SensorNode.NodeID, LogicalOps = LogicalOperators.かつ }.Check();
            // Each variant below changes one field of the passing row, and each one must make
            // Check throw.
            var noInput = Row(); noInput.InputNodeID = null;
            var badValue = Row(); badValue.InValue = "1.5";
            var noComparison = Row(); noComparison.ComparisonNodeID = null;
            var noTarget = Row(); noTarget.OutputNodeID = null;
            // Taking the send value from a node is refused here, because past values are off.
            var noSendValue = Row(); noSendValue.OutValueNodeID = logic.ActuatorNode.NodeID;
            var badSendValue = Row(); badSendValue.OutValue = "";
            foreach (var row in new[] { noInput, badValue, noComparison, noTarget, noSendValue, badSendValue })
            {
                Assert.Throws<Exception>(() => row.Check());
            }

            // lost-connection rows need no value; past values come from the output link
            var lost = Row(); lost.ConditionOpt = Operators.通信途絶の; lost.InValue = "";
            // A lost-connection row passes with an empty input value.
            lost.Check();
            var past = Row(); past.UsePastValue = true; past.OutValueNodeID = logic.ActuatorNode.NodeID;
            // With past values on, the same send-value node that failed above passes.
            past.Check();

            var schedule = logic.Function.Schedule[0];
            // Row 1 passes and row 2 fails, so the message names only the second, counting from 1.
            schedule.AddCondition(Row());
            schedule.AddCondition(badValue);
            var message = Assert.Throws<Exception>(() => ConditionManager.Check(logic.Function.Schedule)).Message;
            Assert.Contains("条件[2行目]", message);
            Assert.DoesNotContain("条件[1行目]", message);

            // a row's value box takes digits and a minus, and drops a letter typed between them
            using (var form = new System.Windows.Forms.Form())
            {
                // PermitMinus lets the minus through; each key is sent to WndProc as a key-down
                // message followed by its character message.
                var box = new Controls.NumericBox { PermitMinus = true };
                form.Controls.Add(box);
                form.Show();
                foreach (var (key, c) in new[] { (189, '-'), ('1', '1'), ('Z', 'z'), ('2', '2') })
                {
                    TestLogic.Invoke(box, "WndProc", System.Windows.Forms.Message.Create(box.Handle, 0x0100, (IntPtr)key, IntPtr.Zero));
                    TestLogic.Invoke(box, "WndProc", System.Windows.Forms.Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero));
                }
                // The letter typed between the digits is dropped.
                Assert.Equal("-12", box.Text);
            }
        }

        [Fact]
        public void RowsMoveAndAreRemovedKeepingTheirNumbers()
        {
            var schedule = new Schedule();
            var a = new Condition(); var b = new Condition(); var c = new Condition();
            schedule.AddCondition(a); schedule.AddCondition(b); schedule.AddCondition(c);
            // Reads the rows in LineNumber order as letters, so moves are seen through the numbers
            // they assign.
            string Order() => string.Concat(schedule.ConditionList.OrderBy(x => x.LineNumber).Select(x => x == a ? "a" : x == b ? "b" : "c"));

            schedule.LineDownCondition(a);
            Assert.Equal("bac", Order());
            schedule.LineUpCondition(c);
            Assert.Equal("bca", Order());
            // Moving the top row up leaves the order unchanged.
            schedule.LineUpCondition(b);
            Assert.Equal("bca", Order());
            // Removing c renumbers the rest to 0 and 1, leaving no gap.
            schedule.RemoveCondition(c);
            Assert.Equal("ba", Order());
            Assert.Equal(new[] { 0, 1 }, schedule.ConditionList.Select(x => x.LineNumber).OrderBy(x => x));

            // the edit dialog works on clones: its changes leave the function's rows alone
            var clone = schedule.Clone();
            clone.ConditionList[0].InValue = "99";
            clone.RemoveCondition(clone.ConditionList[1]);
            Assert.Equal(2, schedule.ConditionList.Count);
            Assert.Equal("0", schedule.ConditionList[0].InValue);
        }

        [Fact]
        public void PastedRowLosesNodesNotLinkedToItsFunction()
        {
            var logic = new TestLogic();
            var row = new Condition { TargetFunctionID = logic.Function.FunctionID, InputNodeID = logic.SensorNode.NodeID, OutputNodeID = logic.ActuatorNode.NodeID };
            // Within its own function every node of the row is linked, so Adjust returns false and
            // changes nothing.
            Assert.False(row.DeepCopy().Adjust());

            var other = new Function { Name = "制御2" };
            FlowManager.AddNode(other);
            // The second function is linked only from the sensor, not to the actuator.
            FlowManager.ConnectNode(logic.SensorNode, FlowManager.GetFunctionNode(other.FunctionID));
            var pasted = row.DeepCopy();
            pasted.TargetFunctionID = other.FunctionID;

            // Adjust returns true when it changed the row: the input stays, the output is cleared,
            // and the send-value node becomes UNSPECIFIED.
            Assert.True(pasted.Adjust());
            Assert.Equal(logic.SensorNode.NodeID, pasted.InputNodeID);
            Assert.Null(pasted.OutputNodeID);
            Assert.Equal(Condition.UNSPECIFIED, pasted.OutValueNodeID);
            // The original row keeps its output, so the copy did not share its data.
            Assert.Equal(logic.ActuatorNode.NodeID, row.OutputNodeID);
        }
    }
}
