using System;

namespace UECSLogicEditor.Util
{
    public static class ValidationUtil
    {
        /// <summary>
        /// 必須入力チェック、未入力の場合は項目名を含む例外を投げます
        /// </summary>
        public static void Required(string name, string value)
        {
            // Null, empty and whitespace-only text all count as missing.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new Exception($"[{name}]を入力して下さい。");
            }
        }
    }
}
