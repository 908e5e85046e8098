/*
 * Runs a paged CCM scan over UDP: BeginReceive binds a UdpClient to the given local address and
 * port, sends the request for page 1, and starts a receive loop that never ends on its own. Each
 * reply is decoded as Shift-JIS, parsed into a ScanCCM and handed to the callback, and the loop
 * asks for the next page while the reply's total is at least the page counter. All members share
 * the static client, port, version and page counter, so only one scan runs at a time and Close
 * ends it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Manager
{
    public static class CCMScanClient
    {
        /// <summary>
        /// Set to null by Close; the receive loop treats a disposed or null client as the normal
        /// stop signal.
        /// </summary>
        private static UdpClient client { get; set; }
        private static int Port { get; set; }
        private static string IP { get; set; }
        private static string Version { get; set; }
        /// <summary>
        /// Number of the next page to request; SendScanCCM sends the current value and then
        /// increments it.
        /// </summary>
        private static int Page { get; set; }
        /// <summary>
        /// Serialises SendScanCCM so that building the request and incrementing Page happen
        /// together.
        /// </summary>
        static object lockObject = new object();
        public static void Close()
        {
            if (client != null)
            {
                client.Dispose();
                client = null;
            }
        }

        /// <summary>
        /// Any scan in progress is closed first, so its receive loop ends before the shared fields
        /// are reset for the new scan.
        /// </summary>
        public static void BeginReceive(string ip, int port, string ver, Action<ScanCCM> callback)
        {
            Close();

            Port = port;
            IP = ip;
            Page = 1;
            Version = ver;

            Logger.Trace("UDP:スキャン応答受信開始");
            client = new UdpClient(new IPEndPoint(IPAddress.Parse(IP), Port));
            SendScanCCM();
            Receive(callback);
        }
        /// <summary>
        /// Exceptions must be caught here because the method is async void. Each datagram has its
        /// own try, so one bad reply is logged and the loop keeps waiting.
        /// </summary>
        private static async void Receive(Action<ScanCCM> callback)
        {
            try
            {
                while (true)
                {
                    var result = await client.ReceiveAsync();
                    try
                    {
                        var scanCCM = parseXML(result.RemoteEndPoint.Address.ToString(), Encoding.GetEncoding("SHIFT-JIS").GetString(result.Buffer));
                        if (scanCCM != null)
                        {
                            callback(scanCCM);
                            // Page has already been advanced past the page just requested. For
                            // example, with a total of 3, the first reply sees Page 2 and requests
                            // page 2, the next sees 3 and requests page 3, and the third sees 4
                            // and sends nothing more.
                            if(scanCCM.Total >= Page)
                            {
                                SendScanCCM();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "UDP:スキャン応答受信データ解析でエラーが発生しました");
                    }
                }
            }
            catch (System.ObjectDisposedException)
            {
                // Reached when Close disposes or clears the client while a receive is pending, and
                // treated as a quiet stop.
                Logger.Trace("UDP:スキャン応答受信停止");
            }
            catch (System.NullReferenceException)
            {
                Logger.Trace("UDP:スキャン応答受信停止");
            }
            catch (Exception ex)
            {
                // Any other socket failure ends the scan and releases the client.
                Logger.Error(ex, $"UDP:スキャン応答受信待機中にエラーが発生しました");
                Close();
            }
        }

        /// <summary>
        /// Returns null when the UECS root or its CCMNUM child is missing, so the caller skips the
        /// reply without requesting another page. A missing attribute or a non-numeric value throws
        /// instead, and the receive loop logs it.
        /// </summary>
        private static ScanCCM parseXML(string address, string xmlText)
        {
            var xDoc = XDocument.Load(new System.IO.StringReader(xmlText));
            var uecs = xDoc.Element("UECS");
            if (uecs == null)
            {
                return null;
            }
            var ccmnum = uecs.Element("CCMNUM");
            if (ccmnum == null)
            {
                return null;
            }

            var scCCM = new ScanCCM();
            scCCM.Page = int.Parse(ccmnum.Attribute("page").Value);
            scCCM.Total = int.Parse(ccmnum.Attribute("total").Value);
            scCCM.CCMList = new List<CCM>();
            foreach (var ccm in uecs.Elements("CCM"))
            {
                var m = new CCM();
                m.ID = ccm.Value;
                m.Room = int.Parse(ccm.Attribute("room").Value);
                m.Region = int.Parse(ccm.Attribute("region").Value);
                m.Order = int.Parse(ccm.Attribute("order").Value);
                m.Unit = ccm.Attribute("unit").Value;
                m.Cast = ccm.Attribute("cast").Value;
                m.SR = ccm.Attribute("SR").Value;
                m.LV = ccm.Attribute("LV").Value;
                scCCM.CCMList.Add(m);
            }
            return scCCM;
        }

        /// <summary>
        /// Socket errors are logged and ignored, so a failed send just leaves the scan waiting. The
        /// request goes to the configured send address on the same port the client listens on.
        /// </summary>
        private static void SendScanCCM()
        {
            lock (lockObject)
            {
                try
                {
                    var xDecl = new XDeclaration("1.0", null, null);

                    var xDoc = new XDocument(xDecl,
                                                new XElement("UECS", new XAttribute("ver", Version),
                                                             new XElement("CCMSCAN", new XAttribute("page", Page++))
                                                )
                                            );

                    // XDocument.ToString omits the declaration, so it is prepended by hand; the
                    // replacements then remove the indentation and the space before "/>" to keep
                    // the datagram compact.
                    var data = xDoc.Declaration.ToString() + "\n" + xDoc.ToString();
                    data = data.Replace("  ", "");
                    data = data.Replace(" />", "/>");

                    Byte[] dgram = Encoding.UTF8.GetBytes(data);
                    client.Send(dgram, dgram.Length, new IPEndPoint(IPAddress.Parse(SettingManager.Settings.SendAddress), Port));
                }
                catch (SocketException ex)
                {
                    Logger.Trace("UDP:スキャン要求CCM送信失敗、処理スルー:{0}", ex.Message);
                }

            }
        }


    }
}
