using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace UECSLogicEditor
{
    static class Program
    {
        /// <summary>
        /// ウィンドウタイトル（製品名）
        /// </summary>
        public static string Title { get; } = typeof(Program).Assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;

        /// <summary>
        /// 実行ファイルのフォルダ
        /// </summary>
        public static string ExeDir => AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// このマシンのIPv4アドレス一覧（ループバックを含む）
        /// </summary>
        public static List<string> IpList { get; private set; }

        /// <summary>
        /// Runs before the first use of any member, so IpList is filled before it is read.
        /// </summary>
        static Program()
        {
            RefreshIPList();
        }

        /// <summary>
        /// IPアドレス一覧を取得し直します
        /// </summary>
        public static void RefreshIPList()
        {
            // Only IPv4 unicast addresses are kept. An address shared by several interfaces
            // appears once.
            var list = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(x => x.GetIPProperties().UnicastAddresses)
                .Where(x => x.Address.AddressFamily == AddressFamily.InterNetwork)
                .Select(x => x.Address.ToString())
                .Distinct().ToList();
            // Falls back to loopback so the list is never empty.
            if (list.Count == 0)
            {
                list.Add(IPAddress.Loopback.ToString());
            }
            // Assigned only after the list is complete, so readers never see a partly built list.
            IpList = list;
        }

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
