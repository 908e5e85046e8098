/*
 * Tile that paints one shared variable's name, ID and current value, looking it up in
 * ProjectManager.Field.VariableList by the int index stored in Tag.
 */
using System.Drawing;
using System.Windows.Forms;
using UECSLogicEditor.Manager;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// 共通変数1つの名前と現在値を表示する（Tag = 変数リストの添字）
    /// </summary>
    public class VariableItemControl : UserControl
    {
        public VariableItemControl()
        {
            Size = new Size(120, 40);
            BackColor = Color.WhiteSmoke;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Tag must hold a valid int index before the first paint; the cast or the list lookup
            // throws otherwise.
            var variable = ProjectManager.Field.VariableList[(int)Tag];
            using (var nameFont = new Font(Font.Name, 8f, FontStyle.Bold))
            {
                e.Graphics.DrawString($"{variable.Name} ({variable.ID})", nameFont, Brushes.Black, 4, 3);
                // The name line is bold 8pt at the top; the value is drawn below in the control's
                // own font.
                e.Graphics.DrawString(variable.Value.ToString(), Font, Brushes.Black, 4, 20);
            }
        }
    }
}
