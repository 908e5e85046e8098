using System.Collections.Generic;

namespace UECSLogicEditor.Model
{
    /// <summary>
    /// スキャン応答の1ページ
    /// </summary>
    public class ScanCCM
    {
        public int Page { get; set; }
        public int Total { get; set; }
        /// <summary>
        /// Entries of this page only. Page is counted out of Total.
        /// </summary>
        public List<CCM> CCMList { get; set; }
    }
}
