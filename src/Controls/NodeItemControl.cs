/*
 * Draws a node tile on the editor canvas and connects its mouse and drag-drop events to the flow.
 * Reload takes colour, icon and tooltip from the node's device or function. Paint redraws the
 * name, the last value or run time, the status colour and the focus frame on each repaint, and it
 * reads the project mode each time. DragEnter filters incoming drags by the kinds of the two
 * nodes, and DragDrop completes them through FlowManager.ConnectNode. The drag image is shown
 * through comctl32 calls that DragEnter and DragDrop lock to the same desktop window handle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// Canvas tile for one Node. It starts drags of its Node through DraggableControl and accepts
    /// drops that link another node to this one. Clicks and drag starts only act in edit mode.
    /// </summary>
    public class NodeItemControl : DraggableControl
    {
        /// <summary>
        /// Side of the square icon in pixels. At the default width of 82 the icon is drawn at x =
        /// (82 - 32) / 2 = 25, and the alert overlay uses the same size.
        /// </summary>
        private const int ICON_SIZE = 32;

        /// <summary>
        /// Container created in InitializeComponent that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ToolTip toolTip1;

        /// <summary>
        /// Node this tile shows. It is set once in the constructor and read by every handler and by
        /// Paint.
        /// </summary>
        public Node Node { get; private set; }

        public NodeItemControl(Node node)
        {
            // InitializeComponent runs first so that the tooltip exists. It only subscribes Load,
            // and Node is read later, when Load calls Reload.
            this.InitializeComponent();
            this.Node = node;

            // Without this, the DragEnter and DragDrop handlers below are never raised.
            this.AllowDrop = true;
        }

        /// <summary>
        /// Refreshes background colour, icon and tooltip from the node's device or function. Call
        /// it after those settings change, because Paint reuses IconImage and does not reload it.
        /// </summary>
        public void Reload()
        {
            // Placeholders only; both branches overwrite them.
            ColorIDs colorId = ColorIDs.GREEN;
            string iconId = "";

            if (this.Node.IsDevice)
            {
                // The device tooltip shows the position numbers and then the name. For example,
                // room 1, region 2 and order 3 give "[1-2-3 / " plus the CCMID value, with the
                // device name on the next line.
                Device device = Node.GetDevice();
                colorId = device.IDColor;
                iconId = device.IconID;

                // ToolTipの変更
                toolTip1.SetToolTip(this, string.Format("[{1}-{2}-{3} / {4}]\n{0}", device.Name, device.RoomNumber, device.RegionNumber, device.OrderNumber, device.CCMID));
            }
            else
            {
                // The function tooltip shows the node name and the run interval in seconds.
                Function func = Node.GetFunction();
                colorId = func.IDColor;
                // IconID is a resource name. The lookup at the end of Reload returns null for a
                // name that is not in the resources.
                iconId = func.IconID;

                // ToolTipの変更
                toolTip1.SetToolTip(this, string.Format("{0}\n{1}秒間隔で実行", Node.Name, func.IntervalSec));
            }

            // 背景色の変更
            this.BackColor = ColorUtil.GetNormalColor(colorId);

            // アイコンの変更
            this.IconImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(iconId);
        }

        private void NodeItemControl_Load(object sender, EventArgs e)
        {
            // Reload dereferences Node and project data, so the designer skips it.
            if (this.DesignMode)
            {
                return;
            }

            this.Reload();
        }

        private void control_Click(object sender, EventArgs e)
        {
            // 実行モードの場合は処理しない
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                return;
            }

            // フォーカス
            this.Focus();
        }

        private void control_DoubleClick(object sender, EventArgs e)
        {
            // 実行モードの場合は処理しない
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                return;
            }

            // 親に転送
            this.OnDoubleClick(e);
        }

        /// <summary>
        /// Only the press is gated by the project mode. MouseMove and MouseUp always reach the base
        /// procedures, and MouseMove hands over this tile's Node.
        /// </summary>
        protected void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // 実行モードの場合は処理しない
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                return;
            }

            this.MouseDownProc(e);
        }

        protected void Control_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            this.QueryContinueDragProc(e);
        }

        protected void Control_MouseMove(object sender, MouseEventArgs e)
        {
            this.MouseMoveProc(e, this.Node);
        }

        protected void Control_MouseUp(object sender, MouseEventArgs e)
        {
            this.MouseUpProc();
        }

        private void NodeItemControl_DragEnter(object sender, DragEventArgs e)
        {
            // GetData returns null when the dragged data holds no Node, and the check below
            // refuses that case.
            Node node = (Node)e.Data.GetData(typeof(Node));
            // Shows the drag image locked to the desktop window at the cursor's screen position.
            // DragDrop releases it with the same handle.
            Win32APIs.ImageList_DragEnter(Win32APIs.GetDesktopWindow(), Cursor.Position.X, Cursor.Position.Y);

            // ドロップ元がない or 同じノードの場合はドラッグを受け付けない
            if (node == null || node == this.Node)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            // ドロップ先がデバイス
            if (this.Node.IsDevice)
            {
                // ドロップ先が入力デバイス、またはドロップ元がデバイスの場合は受け付けない
                if (this.Node.GetDevice().IsInput || node.IsDevice)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
            }

            // Accepted pairs are any other node onto a function, and a function onto an output
            // device. A device onto a device, or anything onto an input device, is refused.
            e.Effect = DragDropEffects.Link;
        }

        private void NodeItemControl_DragDrop(object sender, DragEventArgs e)
        {
            // Hides the drag image shown in DragEnter; the lock handle has to match the one passed
            // there.
            Win32APIs.ImageList_DragLeave(Win32APIs.GetDesktopWindow());
            Node node = (Node)e.Data.GetData(typeof(Node));

            try
            {
                // Any exception from ConnectNode is shown as an alert and does not propagate out
                // of the drop handler.
                FlowManager.ConnectNode(node, this.Node);
            }
            catch (Exception ex)
            {
                DialogUtil.Alert(ex.Message);
            }
        }

        private void NodeItemControl_Paint(object sender, PaintEventArgs e)
        {
            // Layout for the default 82x70 tile: the icon spans y 2 to 34, the name sits at y 34,
            // and the bottom 18 pixels are white with the value or time in their lower 16.
            Rectangle rec = ((Control)sender).ClientRectangle;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // 下部を塗りつぶし
            using (var brush = new System.Drawing.SolidBrush(Color.White))
            {
                Rectangle rec_B = new Rectangle(0, rec.Height - 18, rec.Width, 18);
                e.Graphics.FillRectangle(brush, rec_B);
            }

            // アイコンを描画
            e.Graphics.DrawImage(this.IconImage, new Rectangle((rec.Width - ICON_SIZE) / 2, 2, ICON_SIZE, ICON_SIZE));

            // 入出力アイコンを描画
            Device device = this.Node.GetDevice();
            // A null device is treated as a function node for the rest of Paint. Input devices get
            // the IN badge in the top-right corner, and other devices get the OUT badge in the
            // top-left.
            if (device != null)
            {
                if (device.IsInput)
                {
                    using (Bitmap badge = Properties.Resources.IN) e.Graphics.DrawImage(badge, new Rectangle(this.Width - 28, 0, 28, 28));
                }
                else
                {
                    using (Bitmap badge = Properties.Resources.OUT) e.Graphics.DrawImage(badge, new Rectangle(0, 0, 28, 28));
                }
            }


            using (SolidBrush brush = new SolidBrush(Color.Black))
            using (SolidBrush brushGray = new SolidBrush(Color.Gray))
            {
                using StringFormat sf = new StringFormat();
                // Long names and values are cut with an ellipsis and centred.
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.Alignment = StringAlignment.Center;

                // タイトルを描画
                using (Font font = new Font(this.Font.Name, 8, FontStyle.Bold))
                {
                    e.Graphics.DrawString(this.Node.Name, font, brush, new RectangleF(0, 34, rec.Width, 16), sf);
                }

                // 編集モードではフォーカスに応じて線を描画
                if (ProjectManager.Project.Mode == Project.ProjectMode.Edit)
                {
                    // The frame lies 2 pixels outside the tile and uses the parent's coordinates,
                    // so it is drawn on the parent's surface rather than in this control.
                    Rectangle rec2 = new Rectangle(this.Left - 2, this.Top - 2, this.Width + 4, this.Height + 4);
                    using (Graphics g = this.Parent.CreateGraphics())
                    {
                        using (Pen pen = new Pen(Constants.FocusColor, 3))
                        using (Pen penErase = new Pen(this.Parent.BackColor, 1))
                        using (Pen penErase2 = new Pen(this.Parent.BackColor, 3))
                        {
                            // A focused tile gets a 3-pixel frame in the focus colour. An
                            // unfocused tile has that frame painted over in the parent's back
                            // colour, which erases a frame left from earlier focus.
                            if (this.IsFocus)
                            {
                                g.DrawRectangle(pen, rec2);
                                // Also draws a 1-pixel border just inside the tile in the parent's
                                // back colour.
                                e.Graphics.DrawRectangle(penErase, rec);
                            }
                            else
                            {
                                g.DrawRectangle(penErase2, rec2);
                            }
                        }
                    }
                }
                else
                {
                    // 編集モード以外ではフォーカスのプロパティを初期化
                    this.IsFocus = false;
                }

                // デバイスの場合最後に取得した値を描画する
                using (Font font = new Font(this.Font.Name, 8))
                {
                    if (device != null)
                    {
                        // 既定値
                        String value = "---";

                        // 値が入っている場合はフォーマット（nullの場合は---）
                        if (device.Value != null)
                        {
                            // The unit is appended when one is set, so "21.5" with unit "°C" shows
                            // "21.5°C". A null value keeps "---".
                            value = string.Format(device.Value);

                            // 単位があったらくっつける
                            if (!String.IsNullOrWhiteSpace(device.Unit))
                            {
                                value += device.Unit;
                            }
                        }

                        // 値を描画する
                        e.Graphics.DrawString(value, font, brush, new RectangleF(0, rec.Height - 16, rec.Width, 16), sf);

                        // 背景色を変更（編集モードではないときのみ）
                        if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
                        {
                            // Outside edit mode, an invalid device turns silver with the alert
                            // image over its icon, and a valid device keeps its ID colour.
                            if (device.IsValid)
                            {
                                this.BackColor = ColorUtil.GetNormalColor(device.IDColor);
                            }
                            else
                            {
                                this.BackColor = Color.Silver;
                                e.Graphics.DrawImage(Properties.Resources.alert, new Rectangle((rec.Width - ICON_SIZE) / 2, 4, ICON_SIZE, ICON_SIZE));
                            }
                        }
                        else
                        {
                            // 編集モードは一律色を変更する
                            this.BackColor = ColorUtil.GetNormalColor(device.IDColor);
                        }
                    }
                    else
                    {
                        // ファンクションの場合は最後に実行した時刻を書く
                        Function func = this.Node.GetFunction();

                        // A run time shows as HH:mm:ss in black, for example 09:05:30. A function
                        // without one shows "---" in gray.
                        var time = "---";

                        if (func.ProcessingTime != null)
                        {
                            time = func.ProcessingTime.Value.ToString("HH:mm:ss");
                            e.Graphics.DrawString(time, font, brush, new RectangleF(0, rec.Height - 16, rec.Width, 16), sf);
                        }
                        else
                        {
                            e.Graphics.DrawString(time, font, brushGray, new RectangleF(0, rec.Height - 16, rec.Width, 16), sf);
                        }

                        // 背景色を変更（編集モードではないときのみ）
                        if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
                        {
                            // Outside edit mode, a function that has not been processed turns
                            // silver with the alert image. Edit mode always uses the ID colour.
                            if (func.IsProcessed)
                            {
                                this.BackColor = ColorUtil.GetNormalColor(func.IDColor);
                            }
                            else
                            {
                                this.BackColor = Color.Silver;
                                e.Graphics.DrawImage(Properties.Resources.alert, new Rectangle((rec.Width - ICON_SIZE) / 2, 4, ICON_SIZE, ICON_SIZE));
                            }
                        }
                        else
                        {
                            // 編集モードは一律色を変更する
                            this.BackColor = ColorUtil.GetNormalColor(func.IDColor);
                        }

                        // フォーカスがはずれていたら外枠線を描画
                        if (this.IsFocus == false)
                        {
                            // For function tiles without focus, a 2-pixel frame in the tile's own
                            // back colour is drawn around it on the parent.
                            using (Graphics g = this.Parent.CreateGraphics())
                            using (Pen pen = new Pen(this.BackColor, 2))
                            {
                                g.DrawRectangle(pen, new Rectangle(this.Left - 2, this.Top - 2, this.Width + 4, this.Height + 4));
                            }
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the tooltip through its container when disposing explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a fixed 82x70 size with no auto-scaling, which matches the pixel offsets Paint
        /// uses, and subscribes the load, paint, drag and mouse handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // NodeItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Name = "NodeItemControl";
            this.Size = new System.Drawing.Size(82, 70);
            this.Load += new System.EventHandler(this.NodeItemControl_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.NodeItemControl_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.NodeItemControl_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.NodeItemControl_Paint);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Control_QueryContinueDrag);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Control_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Control_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Control_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
