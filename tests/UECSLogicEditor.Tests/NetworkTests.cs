using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using Xunit;

namespace UECSLogicEditor.Tests
{
    /// <summary>
    /// The editor listens on 127.0.0.1 and sends to 127.0.0.2 (AppSettings.SendAddress), where a peer
    /// socket plays the UECS node. Each test closes the receive loop it started: xunit waits for it.
    /// </summary>
    public class NetworkTests
    {
        private static readonly IPAddress Node = IPAddress.Parse("127.0.0.2");
        private static readonly IPAddress Editor = IPAddress.Loopback;

        private static void Send(UdpClient peer, string xml, int port)
        {
            var bytes = Encoding.GetEncoding("SHIFT-JIS").GetBytes(xml);
            peer.Send(bytes, bytes.Length, new IPEndPoint(Editor, port));
        }

        [Fact]
        public void DataCCMsAreReceivedAndSentToTheConfiguredAddress()
        {
            new TestLogic();
            var port = TestLogic.FreePort();
            var received = new BlockingCollection<CCM>();
            using (var peer = new UdpClient(new IPEndPoint(Node, port)))
            try
            {
                // received.Add is called for each CCM the loop parses.
                CCMClient.BeginReceive(Editor.ToString(), port, received.Add);
                // A datagram that is not XML is dropped: only the DATA one arrives, and the
                // collection is empty afterwards.
                Send(peer, "not xml", port);
                Send(peer, "<?xml version=\"1.0\"?><UECS ver=\"1.00-E10\"><DATA type=\"InAirTemp.mIC\" room=\"1\" region=\"2\" order=\"3\" priority=\"15\">23.5</DATA></UECS>", port);

                Assert.True(received.TryTake(out var ccm, 5000));
                // Address holds the sender, which is the peer.
                Assert.Equal(("InAirTemp.mIC", 1, 2, 3, "23.5", "127.0.0.2"), (ccm.ID, ccm.Room, ccm.Region, ccm.Order, ccm.Value, ccm.Address));
                Assert.Empty(received);

                CCMClient.SendCCM(Editor.ToString(), port, "1.00-E10", new CCM { ID = "VenFan", Room = 1, Region = 1, Order = 4, Value = "1", Address = "127.0.0.1" });
                var data = TestLogic.ReceiveXml(peer).Element("DATA");
                Assert.Equal(("VenFan", "4", "1"), (data.Attribute("type").Value, data.Attribute("order").Value, data.Value));
            }
            finally
            {
                // Close ends the receive loop so the test run is not left waiting on it.
                CCMClient.Close();
            }
        }

        [Fact]
        public void ScanRequestsEveryPageUpToTheTotal()
        {
            new TestLogic();
            var port = TestLogic.FreePort();
            var pages = new BlockingCollection<ScanCCM>();
            using (var peer = new UdpClient(new IPEndPoint(Node, port)))
            try
            {
                // Starting the scan client sends the request for page 1 at once.
                CCMScanClient.BeginReceive(Editor.ToString(), port, "1.00-E10", pages.Add);
                for (var page = 1; page <= 2; page++)
                {
                    // Each request names the page expected next; each answer gives a total of 2.
                    Assert.Equal(page.ToString(), TestLogic.ReceiveXml(peer).Element("CCMSCAN").Attribute("page").Value);
                    Send(peer, $"<?xml version=\"1.0\"?><UECS ver=\"1.00-E10\"><CCMNUM page=\"{page}\" total=\"2\">1</CCMNUM>" +
                        $"<CCM order=\"{page}\" room=\"1\" region=\"1\" cast=\"1\" unit=\"C\" SR=\"{(page == 1 ? "S" : "R")}\" LV=\"A-1S-0\">T{page}</CCM></UECS>", port);
                    Assert.True(pages.TryTake(out var scan, 5000));
                    Assert.Equal((page, 2, "T" + page), (scan.Page, scan.Total, scan.CCMList[0].ID));
                }
                // After page 2 of 2, no further request may arrive within half a second.
                Assert.False(peer.ReceiveAsync().Wait(500), "asked past the last page");
            }
            finally
            {
                CCMScanClient.Close();
            }
        }

        [Fact]
        public void RunModeTurnsAReceivedSensorValueIntoACommand()
        {
            var logic = new TestLogic();
            logic.AddThresholdRows();
            // The CCM ID matches the type sent below, so the received value reaches the sensor.
            logic.Sensor.CCMID = "InAirTemp.mIC";
            var port = TestLogic.FreePort();
            logic.Field.UDPDataPortNo = port;
            var task = new ControlTask(null, null, false);
            using (var peer = new UdpClient(new IPEndPoint(Node, port)))
            {
                task.Start(200);
                try
                {
                    Send(peer, "<?xml version=\"1.0\"?><UECS ver=\"1.00-E10\"><DATA type=\"InAirTemp.mIC\" room=\"1\" region=\"1\" order=\"1\" priority=\"15\">30.2</DATA></UECS>", port);
                    XElement data;
                    // Keeps reading until a command carries 1, since earlier sends may carry
                    // another value.
                    do
                    {
                        data = TestLogic.ReceiveXml(peer).Element("DATA");
                    } while (data.Value != "1");
                    Assert.Equal("VenFan", data.Attribute("type").Value);
                    // The sensor stores 30 from the received 30.2, and 30 > 25 gave the command 1.
                    Assert.Equal("30", logic.Sensor.Value);
                }
                finally
                {
                    // Stop runs in finally so the task does not outlive the test.
                    task.Stop();
                }
            }
        }
    }
}
