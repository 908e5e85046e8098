/*
 * A Panel with double buffering turned on in its constructor, to reduce repaint flicker.
 */
using System.Windows.Forms;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// ダブルバッファを有効にしたPanel
    /// </summary>
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            DoubleBuffered = true;
        }
    }
}
