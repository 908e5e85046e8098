/*
 * Exchanges CCM messages, which are small XML documents with a UECS root, over UDP. BeginReceive
 * binds one shared UdpClient and starts an endless asynchronous loop. The loop decodes each
 * datagram, parses its first data element into a CCM and passes it to the caller's callback.
 * SendCCM serializes a CCM into the same XML shape and sends it from that same client, creating
 * and binding one if none exists. The client, IP and Port are static and shared by both
 * directions, and Close disposes the client, which ends the receive loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Manager
{
    public static class CCMClient
    {
        /// <summary>
        /// Serializes SendCCM calls only; BeginReceive and Close do not take this lock.
        /// </summary>
        private static object lockObject = new object();
        private static UdpClient client { get; set; }
        private static int Port { get; set; }
        private static string IP { get; set; }

        /// <summary>
        /// CCM受信通信を解除します。
        /// </summary>
        public static void Close()
        {
            if (client != null)
            {
                client.Dispose();
                client = null;
            }
        }

        /// <summary>
        /// CCM受信通信を開始します。
        /// </summary>
        /// <param name="port">ポート番号</param>
        /// <param name="callback">ターゲット処理</param>
        public static void BeginReceive(string ip, int port, Action<CCM> callback)
        {
            // Any earlier client is disposed first so its port is released before rebinding; a
            // loop still waiting on the old client then ends through its ObjectDisposedException
            // handler.
            Close();
            Port = port;
            IP = ip;

            Logger.Trace("UDP:データCCM受信開始");
            // IPAddress.Parse throws FormatException on a malformed address, and binding throws
            // SocketException when the port is taken; neither is caught here, so they reach the
            // BeginReceive caller.
            client = new UdpClient(new IPEndPoint(IPAddress.Parse(IP), Port));
            Receive(callback);
        }

        /// <summary>
        /// 受信を非同期で行います。
        /// </summary>
        /// <param name="callback">ターゲット処理</param>
        private static async void Receive(Action<CCM> callback)
        {
            // As an async void method it returns to BeginReceive at the first await, so later
            // exceptions never reach the caller and are handled only by the catches below.
            try
            {
                while (true)
                {
                    var receiveData = await client.ReceiveAsync();
                    // A failure on one datagram is logged, and the loop goes on listening.
                    try
                    {
                        // Incoming bytes are decoded as Shift-JIS, and the sender's address is
                        // passed in as the fallback when the message carries no IP element.
                        CCM ccm = parseXML(receiveData.RemoteEndPoint.Address.ToString(), Encoding.GetEncoding("SHIFT-JIS").GetString(receiveData.Buffer));
                        if (ccm != null) callback(ccm);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex, "UDP:データCCM受信解析でエラーが発生しました");
                    }
                }
            }
            catch (ObjectDisposedException)
            {
                Logger.Trace("UDP:データCCM受信停止");
            }
            catch (NullReferenceException)
            {
                // Closeで解除された場合
                Logger.Trace("UDP:データCCM受信停止");
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "UDP:データCCM受信待機中にエラーが発生しました");
                // Any other receive error stops listening for good; BeginReceive must be called
                // again to resume.
                Close();
            }
        }

        /// <summary>
        /// CCM情報のXML解析を行います。
        /// </summary>
        /// <param name="xmlText">XMLテキスト</param>
        /// <returns>CCM情報</returns>
        private static CCM parseXML(string address, string xmlText)
        {
            // XElement.Load throws on text that is not well-formed XML, which Receive logs.
            var uecs = XElement.Load(new StringReader(xmlText));
            if (uecs.Name != "UECS") return null;
            // Only the first child of the root becomes the CCM, whatever its name. First throws
            // when the root has no children, and a missing attribute or a non-numeric room, region
            // or order throws as well.
            var ccm = uecs.Elements().Select(xml => new CCM
            {
                RecvTime = DateTime.Now,
                ID = xml.Attribute("type").Value,
                Room = int.Parse(xml.Attribute("room").Value),
                Region = int.Parse(xml.Attribute("region").Value),
                Order = int.Parse(xml.Attribute("order").Value),
                Value = xml.Value
            }).First();
            // An IP element inside the message takes precedence over the datagram's source
            // address.
            ccm.Address = uecs.Element("IP")?.Value;
            if (ccm.Address == null) ccm.Address = address;
            return ccm;
        }

        /// <summary>
        /// CCM送信を行います。。
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="ver">CCMバージョン</param>
        /// <param name="ccm">CCM情報</param>
        public static void SendCCM(string ip, int port, string ver, CCM ccm)
        {
            lock (lockObject)
            {
                try
                {
                    // These overwrite the shared IP and Port; Port is also used as the destination
                    // port below.
                    Port = port;
                    IP = ip;

                    // 未接続の場合、新規生成
                    if (client == null)
                    {
                        // A new socket is bound to the given ip and port only when no receive
                        // client exists; otherwise the receive client is reused for sending.
                        client = new UdpClient(new IPEndPoint(IPAddress.Parse(IP), Port));
                        client.EnableBroadcast = true;
                    }

                    // XML生成
                    var xml = new XDocument(
                        new XDeclaration("1.0", null, null),
                        new XElement("UECS",
                            new XAttribute("ver", ver),
                            new XElement("DATA",
                                new XAttribute("type", ccm.ID),
                                new XAttribute("room", ccm.Room),
                                new XAttribute("region", ccm.Region),
                                new XAttribute("order", ccm.Order),
                                new XAttribute("priority", "1"),
                                ccm.Value
                            ),
                            new XElement("IP", ccm.Address)
                        )
                    );
                    // XDocument.ToString leaves out the declaration, so it is prepended by hand.
                    string xmlText = xml.Declaration.ToString() + "\n" + xml.ToString();
                    // Removes the two-space indentation that XDocument.ToString adds at the start of
                    // each line, leaving spaces inside values as given.
                    xmlText = System.Text.RegularExpressions.Regex.Replace(xmlText, "(?m)^ +", "");

                    // UDP送信
                    byte[] buffer = System.Text.Encoding.UTF8.GetBytes(xmlText);
                    // Sent to the address set in AppSettings (the limited broadcast address by
                    // default) on the given port.
                    client.Send(buffer, buffer.Length, new IPEndPoint(IPAddress.Parse(SettingManager.Settings.SendAddress), Port));
                }
                catch (SocketException ex)
                {
                    // Socket errors are logged at trace level and swallowed, so callers get no
                    // sign that the send failed.
                    Logger.Trace("UDP:データCCM送信失敗、処理スルー:{0}", ex.Message);
                }
            }
        }

    }
}
