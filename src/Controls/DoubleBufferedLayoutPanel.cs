/*
 * A FlowLayoutPanel with double buffering turned on in its constructor, to reduce repaint flicker.
 */
using System.Windows.Forms;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// ダブルバッファを有効にしたFlowLayoutPanel
    /// </summary>
    internal class DoubleBufferedLayoutPanel : FlowLayoutPanel
    {
        public DoubleBufferedLayoutPanel()
        {
            DoubleBuffered = true;
        }
    }
}
