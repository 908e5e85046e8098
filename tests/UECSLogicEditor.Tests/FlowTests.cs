using System;
using System.Linq;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using Xunit;

namespace UECSLogicEditor.Tests
{
    public class FlowTests
    {
        [Fact]
        public void LinksFollowTheFlowRules()
        {
            var logic = new TestLogic();
            var second = new Function { Name = "制御2" };
            FlowManager.AddNode(second);
            var secondNode = FlowManager.GetFunctionNode(second.FunctionID);
            // Expects the new function node in grid cell (1, 0).
            Assert.Equal(new System.Drawing.Point(1, 0), new System.Drawing.Point(secondNode.X, secondNode.Y));

            FlowManager.ConnectNode(logic.SensorNode, secondNode);
            FlowManager.ConnectNode(logic.FunctionNode, secondNode);
            var link = logic.Field.LinkList.Last();
            // Expects link number 2 at both ends for this second link between the nodes' sides.
            Assert.Equal(2, link.StartLinkNumber);
            Assert.Equal(2, link.EndLinkNumber);

            // Each rejected connection throws and adds no link, which keeps the count at 4.
            Assert.Throws<Exception>(() => FlowManager.ConnectNode(logic.SensorNode, logic.ActuatorNode));
            Assert.Throws<Exception>(() => FlowManager.ConnectNode(secondNode, logic.FunctionNode));
            Assert.Throws<Exception>(() => FlowManager.ConnectNode(secondNode, logic.ActuatorNode));
            Assert.Throws<Exception>(() => FlowManager.ConnectNode(logic.SensorNode, secondNode));
            Assert.Equal(4, logic.Field.LinkList.Count);

            // a node may move to a free cell, not onto another node
            FlowManager.MoveNode(secondNode, 330, 120);
            // Pixel position (330, 120) is expected to land in column 2.
            Assert.Equal(2, secondNode.X);
            Assert.Throws<Exception>(() => FlowManager.MoveNode(secondNode, 0, 0));
        }

        [Fact]
        public void RemovingANodeDropsItsLinksAndTheRowsThatUsedThem()
        {
            var logic = new TestLogic();
            logic.AddThresholdRows();
            // Cleared so the assertion below shows that RemoveDevice marks the project as edited.
            ProjectManager.Project.IsEdit = false;

            Assert.Equal(2, ProjectManager.RemoveDevice(logic.Actuator));
            Assert.Single(logic.Field.LinkList);
            Assert.Empty(logic.Function.Schedule[0].ConditionList);
            Assert.DoesNotContain(logic.Actuator, logic.Field.DeviceList);
            Assert.True(ProjectManager.Project.IsEdit);

            // Removing the function node also removes its function from the field.
            Assert.Equal(0, FlowManager.RemoveNode(logic.FunctionNode));
            Assert.Empty(logic.Field.FunctionList);
            Assert.Empty(logic.Field.LinkList);
        }
    }
}
