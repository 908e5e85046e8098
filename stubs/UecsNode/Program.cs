// Stand-in for a UECS node (sensors and actuators) on the network, for running the editor on one machine.
// It listens on its own address on the data port (16520) and the scan port (16529), sends a DATA CCM
// for each of its sensors every second to the editor's address, answers CCMSCAN requests page by page,
// and prints every DATA CCM it receives (the editor's commands to its actuators).
//
//   mono UecsNode.exe <own-ip> <editor-ip> <ccm> [<ccm> ...]
//   ccm: S|R,type,room,region,order,unit,cast[,value]   S = sensor (sent), R = actuator (received)
//   e.g. mono UecsNode.exe 127.0.0.2 127.0.0.1 S,InAirTemp.mIC,1,1,1,℃,1,23.5 R,VenFan,1,1,1,,0
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace UecsNode
{
    static class Program
    {
        const int DataPort = 16520;
        const int ScanPort = 16529;
        const int PageSize = 2;
        static readonly Encoding ShiftJis = Encoding.GetEncoding("shift_jis");

        static void Main(string[] args)
        {
            var own = IPAddress.Parse(args[0]);
            var editor = new IPEndPoint(IPAddress.Parse(args[1]), DataPort);
            var ccms = args.Skip(2).Select(x => x.Split(',')).ToList();

            var data = new UdpClient(new IPEndPoint(own, DataPort));
            var scan = new UdpClient(new IPEndPoint(own, ScanPort));
            new Thread(() => Receive(data)) { IsBackground = true }.Start();
            new Thread(() => AnswerScan(scan, ccms)) { IsBackground = true }.Start();
            Console.WriteLine($"UECS node on {own}: {ccms.Count} CCM(s), sending to {editor}");

            while (true)
            {
                foreach (var c in ccms.Where(x => x[0] == "S"))
                {
                    var xml = new XElement("UECS", new XAttribute("ver", "1.00-E10"),
                        new XElement("DATA", new XAttribute("type", c[1]), new XAttribute("room", c[2]),
                            new XAttribute("region", c[3]), new XAttribute("order", c[4]),
                            new XAttribute("priority", "15"), c.Length > 7 ? c[7] : "0"),
                        new XElement("IP", own.ToString()));
                    Send(data, xml, editor);
                }
                Thread.Sleep(1000);
            }
        }

        static void Send(UdpClient client, XElement xml, IPEndPoint to)
        {
            var bytes = ShiftJis.GetBytes("<?xml version=\"1.0\"?>" + xml.ToString(SaveOptions.DisableFormatting));
            client.Send(bytes, bytes.Length, to);
        }

        /// <summary>
        /// Prints each DATA CCM that arrives.
        /// </summary>
        static void Receive(UdpClient client)
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                var text = Encoding.UTF8.GetString(client.Receive(ref from));
                try
                {
                    var d = XElement.Parse(text).Element("DATA");
                    if (d != null)
                    {
                        Console.WriteLine($"{DateTime.Now:HH:mm:ss} from {from.Address}: {d.Attribute("type")?.Value} " +
                            $"{d.Attribute("room")?.Value}-{d.Attribute("region")?.Value}-{d.Attribute("order")?.Value} = {d.Value}");
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"unreadable datagram from {from.Address}: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Answers CCMSCAN page n with the n-th page of this node's CCMs, to the sender.
        /// </summary>
        static void AnswerScan(UdpClient client, System.Collections.Generic.List<string[]> ccms)
        {
            var total = Math.Max(1, (ccms.Count + PageSize - 1) / PageSize);
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                var text = Encoding.UTF8.GetString(client.Receive(ref from));
                var request = XElement.Parse(text).Element("CCMSCAN");
                if (request == null || !int.TryParse(request.Attribute("page")?.Value, out var page) || page < 1 || page > total)
                {
                    continue;
                }
                var entries = ccms.Skip((page - 1) * PageSize).Take(PageSize).ToList();
                var reply = new XElement("UECS", new XAttribute("ver", "1.00-E10"),
                    new XElement("CCMNUM", new XAttribute("page", page), new XAttribute("total", total), entries.Count),
                    entries.Select(c => new XElement("CCM", new XAttribute("order", c[4]), new XAttribute("room", c[2]),
                        new XAttribute("region", c[3]), new XAttribute("LV", "A-1S-0"),
                        new XAttribute("cast", c[6]), new XAttribute("unit", c[5]), new XAttribute("SR", c[0]), c[1])));
                Send(client, reply, from);
                Console.WriteLine($"{DateTime.Now:HH:mm:ss} scan page {page}/{total} answered to {from}");
            }
        }
    }
}
