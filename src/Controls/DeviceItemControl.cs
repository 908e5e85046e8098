/*
 * A tile that shows one Device in the device screen. It draws itself in a detail or a compact
 * layout, chosen by ProjectManager.Project.DeviceDetailMode. In edit mode it shows a text box for
 * a test value and draws a focus frame on its parent; in other modes it draws the value as text
 * and marks invalid devices. Reload pulls colour, icon, unit, value and tooltip from Device, and
 * Paint re-checks mode and state on every repaint. Mouse events are passed on to the
 * DraggableControl base, and committing a valid test value raises ValueEdited.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Properties;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// 機器設定画面で使用するWinformsコントロール
    /// </summary>
    public partial class DeviceItemControl : DraggableControl
    {
        /// <summary>
        /// Set once by the constructor; every draw and every edit reads this instance directly.
        /// </summary>
        public Device Device { get; private set; }

        /// <summary>
        /// 入力値が変更されたとき発生するイベント
        /// </summary>
        public event EventHandler ValueEdited;

        /// <summary>
        /// The two tile sizes ChangeMode switches between; both replace the 203x56 size set in the
        /// designer.
        /// </summary>
        private readonly Size DetailSize = new System.Drawing.Size(248, 56);
        private readonly Size SmallSize = new System.Drawing.Size(76, 76);

        /// <summary>
        /// アイコンのサイズ(詳細表示)
        /// </summary>
        private const int L_ICON_SIZE = 46;
        /// <summary>
        /// アイコンのサイズ(コンパクト表示)
        /// </summary>
        private const int S_ICON_SIZE = 32;

        /// <summary>
        /// 詳細表示モードかどうか
        /// </summary>
        bool IsDetailMode = false;

        public DeviceItemControl(Device device)
        {
            InitializeComponent();
            Device = device;
        }

        /// <summary>
        /// 現在の機器の情報を再描画
        /// </summary>
        public void Reload()
        {
            // Applies every visual property from Device in one pass, so calling it again after the
            // device changes refreshes the tile.
            this.BackColor = ColorUtil.GetNormalColor(Device.IDColor);
            IsDetailMode = ProjectManager.Project.DeviceDetailMode;
            ChangeMode();
            // The icon is looked up in the resources by the device's IconID string and cast to
            // Bitmap; both Paint layouts draw this image.
            IconImage = (Bitmap)Resources.ResourceManager.GetObject(Device.IconID);
            lbUnit.Text = Device.Unit;
            tbTestValue.Text = Device.Value;
            // The tooltip shows the room-region-order numbers and CCMID, then the name on a second
            // line, for example "[1-2-3 / X]".
            toolTip1.SetToolTip(this, $"[{Device.RoomNumber}-{Device.RegionNumber}-{Device.OrderNumber} / {Device.CCMID}]\n{Device.Name}");
        }

        private void DeviceItemControl_Load(object sender, EventArgs e)
        {
            // In the designer there is no real Device or project state, so Reload is not run
            // there.
            if (this.DesignMode) return;
            Reload();
        }

        protected void control_Click(object sender, EventArgs e)
        {
            // Clicks only take focus in edit mode; other modes leave the tile inert.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) return;
            this.Focus();
        }

        protected void control_DoubleClick(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) return;
            this.OnDoubleClick(e);
        }

        protected void DeviceItemControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Drag starts only in edit mode, but move, up and query handlers always run, so the
            // base class must tolerate no prior mouse-down.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) return;
            // Only the mouse-down is gated; move and up are forwarded in every mode.
            MouseDownProc(e);
        }
        protected void DeviceItemControl_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            QueryContinueDragProc(e);
        }
        protected void DeviceItemControl_MouseMove(object sender, MouseEventArgs e)
        {
            // The device is handed to the base move handler, which can use it as the drag payload.
            MouseMoveProc(e, Device);
        }
        protected void DeviceItemControl_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUpProc();
        }


        /// <summary>
        /// 数値計算中の値が確定した時の動作
        /// </summary>
        private void tbTestValue_Leave(object sender, EventArgs e)
        {
            // 数値が変更されていなければ処理しない
            if (tbTestValue.Text != (Device.Value ?? ""))
            {
                // Text that cannot be parsed as the device's DataType is rejected with an alert
                // and the box reverts to the stored value, so Device.Value only ever receives
                // parsable text.
                if (!ConvertUtil.CanParse(Device.DataType, tbTestValue.Text))
                {
                    DialogUtil.Alert($"機器のデータ型({Device.DataType})と入力値の型が一致しません。");
                    tbTestValue.Text = Device.Value;
                    return;
                }

                Device.Value = tbTestValue.Text;
                // The event is raised with null event data, only after Device.Value has been
                // updated.
                ValueEdited?.Invoke(this, null);
            }
        }

        /// <summary>
        /// 表示モードを変更したときに実行する
        /// </summary>
        private void ChangeMode()
        {
            // The flag is re-read here, so callers need not update IsDetailMode first; setting
            // Size makes the parent lay the tile out again.
            IsDetailMode = ProjectManager.Project.DeviceDetailMode;
            if (IsDetailMode) Size = DetailSize;
            else Size = SmallSize;
        }

        /// <summary>
        /// 描画処理
        /// </summary>
        private void DeviceItemControl_Paint(object sender, PaintEventArgs e)
        {
            // 表示モードが切り替わっていないかチェック
            if (IsDetailMode != ProjectManager.Project.DeviceDetailMode) ChangeMode();

            // The rectangle is in the control's own coordinates, starting at (0,0).
            Rectangle r = ((Control)sender).ClientRectangle;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            // Compact mode hides the edit controls and does all of its drawing in DrawSimpleMode.
            if (!IsDetailMode)
            {
                DrawSimpleMode(r, e.Graphics);
                return;
            }

            using (SolidBrush bgBrush = new SolidBrush(Color.White))
            {
                // The white area starts at x=57, leaving a 57-pixel strip in BackColor behind the
                // 46-pixel icon drawn at x=5.
                e.Graphics.FillRectangle(bgBrush, new Rectangle(57, 0, r.Width - 57, r.Height));
            }

            // アイコン画像
            e.Graphics.DrawImage(IconImage, new Rectangle(5, 5, L_ICON_SIZE, L_ICON_SIZE));

            // 入出力の矢印
            if (Device.IsInput) using (Bitmap arrow = Resources.IN) e.Graphics.DrawImage(arrow, new Rectangle(28, 0, 28, 28));
            else using (Bitmap arrow = Resources.OUT) e.Graphics.DrawImage(arrow, new Rectangle(0, 0, 28, 28));

            // The CC line is drawn small at y=4 above the bold name at y=20; both are clipped to
            // the width right of the icon with an ellipsis.
            using (Font nameFont = new Font(Font.Name, 8.5f, FontStyle.Bold), basicFont = new Font(Font.Name, 7.0f))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            {
                using StringFormat sf = new StringFormat();
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.LineAlignment = StringAlignment.Center;

                e.Graphics.DrawString(Device.Name, nameFont, textBrush, new RectangleF(62, 20, r.Width - 62, 12), sf);
                string cc = $"[{Device.RoomNumber}-{Device.RegionNumber}-{Device.OrderNumber} / {Device.CCMID}]";
                e.Graphics.DrawString(cc, basicFont, textBrush, new RectangleF(62, 4, r.Width - 62, 11), sf);
            }

            // 回路編集モードなら入力欄を表示して終わり
            if (ProjectManager.Project.Mode == Project.ProjectMode.Edit)
            {
                this.BackColor = ColorUtil.GetNormalColor(Device.IDColor);
                // The box is re-synced on paint only while it has no focus, so a repaint does not
                // overwrite text that is being typed.
                if (!tbTestValue.Focused) tbTestValue.Text = Device.Value;
                tbTestValue.Visible = true;
                lbUnit.Visible = true;
                // The frame rectangle is in the parent's coordinates and lies 2 pixels outside the
                // tile; a tile at (100,50) of size 248x56 gives (98,48,252,60).
                Rectangle bgRect = new Rectangle(this.Left - 2, this.Top - 2, this.Width + 4, this.Height + 4);
                using (System.Drawing.Graphics gra = this.Parent.CreateGraphics())
                using (Pen myPen = new Pen(Constants.FocusColor, 3f))
                using (Pen noPen = new Pen(this.Parent.BackColor, 1f))
                using (Pen nonPen = new Pen(this.Parent.BackColor, 3f))
                {
                    // A focused tile gets a 3-pixel frame in FocusColor on the parent. An
                    // unfocused tile has the same frame painted over in the parent's back colour,
                    // which erases an earlier focus frame.
                    if (IsFocus)
                    {
                        gra.DrawRectangle(myPen, bgRect);
                        // A 1-pixel border in the parent's back colour is drawn around the tile's
                        // own edge while it is focused.
                        e.Graphics.DrawRectangle(noPen, r);
                    }
                    else
                    {
                        gra.DrawRectangle(nonPen, bgRect);
                    }
                }
                return;
            }

            tbTestValue.Visible = false;
            lbUnit.Visible = false;
            // Outside edit mode focus is cleared, so returning to edit mode shows no stale
            // frame.
            IsFocus = false;

            // 値
            if (!string.IsNullOrEmpty(Device.Value))
            {
                using (Font valueFont = new Font(Font.Name, 9.0f))
                using (SolidBrush valueBrush = new SolidBrush(Color.Black))
                {
                    // Value and unit are joined without a space, so "25" and "%" show as "25%".
                    string v = $"{Device.Value}{Device.Unit}";
                    using StringFormat sf = new StringFormat();
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    sf.LineAlignment = StringAlignment.Center;

                    e.Graphics.DrawString(v, valueFont, valueBrush, new RectangleF(62, 34, r.Width - 62, 24), sf);
                }
            }

            // 継承されている値が異常
            if (!Device.IsValid)
            {
                // An invalid device gets a silver background and an alert drawn over the icon, and
                // the normal colour is not restored.
                this.BackColor = Color.Silver;
                e.Graphics.DrawImage(Resources.alert, new Rectangle(12, 12, S_ICON_SIZE, S_ICON_SIZE));
                return;
            }

            // Reached only for valid devices; it restores the colour that an earlier invalid state
            // may have changed.
            this.BackColor = ColorUtil.GetNormalColor(Device.IDColor);
        }


        /// <summary>
        /// コンパクトモード時の描画処理
        /// </summary>
        private void DrawSimpleMode(Rectangle r, Graphics g)
        {
            tbTestValue.Visible = false;
            lbUnit.Visible = false;

            using (SolidBrush bgBrush = new SolidBrush(Color.White))
            {
                // With the 76x76 compact size, this whitens the bottom 19 pixels, under the value
                // line at y=60.
                g.FillRectangle(bgBrush, new Rectangle(0, 57, r.Width, r.Height-57));
            }

            // アイコン画像
            g.DrawImage(IconImage, new Rectangle((r.Width- S_ICON_SIZE)/2, 5, S_ICON_SIZE, S_ICON_SIZE));

            // 入出力の矢印
            if (Device.IsInput) using (Bitmap arrow = Resources.IN) g.DrawImage(arrow, new Rectangle(r.Width - 28, 0, 28, 28));
            else using (Bitmap arrow = Resources.OUT) g.DrawImage(arrow, new Rectangle(0, 0, 28, 28));


            // The name is centred across the full width at y=40, below the icon, which is centred
            // at x=(76-32)/2=22.
            using (Font nameFont = new Font(Font.Name, 8.5f, FontStyle.Bold))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            {
                using StringFormat sf = new StringFormat();
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.Alignment = StringAlignment.Center;
                g.DrawString(Device.Name, nameFont, textBrush,
                                    new RectangleF(0, 40, r.Width, 16), sf);
            }

            // 値
            if (!string.IsNullOrEmpty(Device.Value))
            {
                using (Font valueFont = new Font(Font.Name, 8.0f))
                using (SolidBrush valueBrush = new SolidBrush(Color.Black))
                {
                    // The compact layout has no text box, so the value is drawn as text in edit
                    // mode too.
                    string txt = $"{Device.Value}{Device.Unit}";
                    using StringFormat sf = new StringFormat();
                    sf.Trimming = StringTrimming.EllipsisCharacter;
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString(txt, valueFont, valueBrush,
                                        new RectangleF(0, 60, r.Width, 16), sf);
                }
            }

            // The edit-mode focus frame works as in the detail layout, and the method returns
            // before the invalid check.
            if (ProjectManager.Project.Mode == Project.ProjectMode.Edit)
            {
                this.BackColor = ColorUtil.GetNormalColor(Device.IDColor);
                Rectangle bgRect = new Rectangle(this.Left - 2, this.Top - 2, this.Width + 4, this.Height + 4);
                using (System.Drawing.Graphics gra = this.Parent.CreateGraphics())
                using (Pen myPen = new Pen(Constants.FocusColor, 3f))
                using (Pen noPen = new Pen(this.Parent.BackColor, 1f))
                using (Pen nonPen = new Pen(this.Parent.BackColor, 3f))
                {
                    if (IsFocus)
                    {
                        gra.DrawRectangle(myPen, bgRect);
                        g.DrawRectangle(noPen, r);
                    }
                    else
                    {
                        gra.DrawRectangle(nonPen, bgRect);
                    }
                }
                return;
            }

            // Outside edit mode the focus is cleared, as in the detail layout.
            IsFocus = false;

            // 継承されている値が異常
            if (!Device.IsValid)
            {
                this.BackColor = Color.Silver;
                // The alert is centred horizontally at y=8, covering the compact icon.
                g.DrawImage(Resources.alert, new Rectangle((r.Width - S_ICON_SIZE) / 2, 8, S_ICON_SIZE, S_ICON_SIZE));
                return;
            }

            this.BackColor = ColorUtil.GetNormalColor(Device.IDColor);
        }
    }
}
