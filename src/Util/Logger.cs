using System;

namespace UECSLogicEditor.Util
{
    /// <summary>
    /// 動作ログを標準エラーへ時刻付きで出力します
    /// </summary>
    public static class Logger
    {
        public static void Trace(string format, params object[] args)
        {
            // Without args the text is written as is, so braces in it never reach string.Format.
            Write(args.Length == 0 ? format : string.Format(format, args));
        }

        public static void Error(Exception ex, string message)
        {
            Write($"{message}: {ex}");
        }

        private static void Write(string text)
        {
            Console.Error.WriteLine($"{DateTime.Now:yyyy/MM/dd HH:mm:ss.fff} {text}");
        }
    }
}
