/*
 * Builds the fixture every test starts from and holds the helpers the tests share: reflection into
 * non-public members, a free UDP port, and a timed receive of one XML datagram. Its constructor
 * reloads settings and replaces the static project, so tests work on global state. Parallel runs
 * are turned off for the assembly, which keeps any two tests from touching that state at once.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UECSLogicEditor.Tests
{
    /// <summary>
    /// A new logic as MainForm opens it, with a sensor, the first function and an actuator linked
    /// sensor → function → actuator on the flow, as the drop handlers link them.
    /// </summary>
    class TestLogic
    {
        /// <summary>
        /// Read through ProjectManager on each access, so it follows whichever project was last
        /// created or loaded.
        /// </summary>
        public Field Field => ProjectManager.Field;
        public Function Function => Field.FunctionList[0];
        /// <summary>
        /// The function's node is looked up on the flow by ID rather than stored.
        /// </summary>
        public Node FunctionNode => FlowManager.GetFunctionNode(Function.FunctionID);
        public Device Sensor { get; } = new Device { Name = "内気温", CCMID = "InAirTemp", IsInput = true };
        public Device Actuator { get; } = new Device { Name = "換気扇", CCMID = "VenFan", IsInput = false };
        public Node SensorNode { get; } = new Node();
        public Node ActuatorNode { get; } = new Node();

        public TestLogic()
        {
            SettingManager.Load();
            // The send address is set after loading, so it holds whatever the stored settings
            // said.
            SettingManager.Settings.SendAddress = "127.0.0.2";
            ProjectManager.CreateProject();
            ProjectManager.Project.IPAddress = "127.0.0.1";
            // Adding the devices gives them their IDs, which the nodes then take.
            Field.AddDevice(Sensor);
            Field.AddDevice(Actuator);
            SensorNode.DeviceID = Sensor.DeviceID;
            ActuatorNode.DeviceID = Actuator.DeviceID;
            FlowManager.AddNode(SensorNode, 0, 200);
            FlowManager.AddNode(ActuatorNode, 400, 0);
            // Sensor to function becomes link 0 and function to actuator link 1, the indexes the
            // tests read.
            FlowManager.ConnectNode(SensorNode, FunctionNode);
            FlowManager.ConnectNode(FunctionNode, ActuatorNode);
        }

        /// <summary>
        /// "sensor > 25 → 1", then "no condition → 0", in the whole-day slot
        /// </summary>
        public void AddThresholdRows()
        {
            var schedule = Function.Schedule[0];
            schedule.AddCondition(new Condition { TargetFunctionID = Function.FunctionID, InputNodeID = SensorNode.NodeID, InValue = "25", OutputNodeID = ActuatorNode.NodeID, OutValue = "1" });
            schedule.AddCondition(new Condition { TargetFunctionID = Function.FunctionID, InputNodeID = Condition.UNSPECIFIED, OutputNodeID = ActuatorNode.NodeID, OutValue = "0" });
            // Check must pass before CreateScript writes the script from the rows.
            ConditionManager.Check(Function.Schedule);
            ConditionManager.CreateScript(Function, Function.Schedule);
        }

        public static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is released when the socket is
            // disposed.
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// The next datagram the peer receives, as XML; fails after the given seconds.
        /// </summary>
        public static XElement ReceiveXml(UdpClient peer, int seconds = 10)
        {
            var task = peer.ReceiveAsync();
            // A timeout fails the test with "nothing received" instead of hanging.
            Assert.True(task.Wait(TimeSpan.FromSeconds(seconds)), "nothing received");
            // Replies are decoded as UTF-8 before parsing.
            return XElement.Parse(Encoding.UTF8.GetString(task.Result.Buffer));
        }

        public static T Private<T>(object target, string name)
        {
            // Finds a non-public instance field declared on the runtime type; a wrong name yields
            // null, and GetValue then throws.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static void Invoke(object target, string name, params object[] args)
        {
            // Calls a non-public instance method; an exception it throws arrives wrapped in
            // TargetInvocationException.
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }
    }
}
