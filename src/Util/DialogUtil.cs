using System.Windows.Forms;

namespace UECSLogicEditor.Util
{
    /// <summary>
    /// メッセージ、ファイル選択ダイアログ
    /// </summary>
    public static class DialogUtil
    {
        /// <summary>
        /// A description and pattern pair, so the dialogs list only .xml files.
        /// </summary>
        private const string FILTER = "ロジックファイル (*.xml)|*.xml";

        public static void Alert(string msg)
        {
            MessageBox.Show(msg, Program.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool Confirm(string msg)
        {
            return MessageBox.Show(msg, Program.Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static DialogResult Question(string msg)
        {
            // The close button is disabled, so only Yes or No can come back.
            return MessageBox.Show(msg, Program.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult YNCQuestion(string msg)
        {
            // Closing the box or pressing Esc also gives Cancel.
            return MessageBox.Show(msg, Program.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// 保存先のロジックファイルを選択します
        /// </summary>
        /// <returns>選択されたパス、キャンセル時はnull</returns>
        public static string OpenFile()
        {
            // Uses SaveFileDialog, so it can return a path to a file that does not exist yet.
            using (var dialog = new SaveFileDialog { Filter = FILTER, Title = Program.Title })
            {
                // The file name is read before using disposes the dialog.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// 読み込むロジックファイルを選択します
        /// </summary>
        /// <returns>選択されたパス、キャンセル時はnull</returns>
        public static string LoadFile()
        {
            using (var dialog = new OpenFileDialog { Filter = FILTER, Title = Program.Title })
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }
    }
}
