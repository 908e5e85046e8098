/*
 * Base for tiles whose icon can be dragged; derived controls call MouseDownProc, MouseMoveProc,
 * QueryContinueDragProc and MouseUpProc from their own mouse handlers. A press records a threshold
 * box around the pointer, and moving outside it with the left button held starts a drag-and-drop,
 * showing the icon through native image-list drag calls, with DragStart and DragEnd raised around
 * it. Entering or leaving focus sets IsFocus and repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UECSLogicEditor.Controls
{
    /// <summary>
    /// アイコンをドラッグできるタイル（機器、ノード）の基底クラス
    /// </summary>
    public class DraggableControl : UserControl
    {
        /// <summary>
        /// タイルに描画するアイコン
        /// </summary>
        public Bitmap IconImage { get; set; }

        /// <summary>
        /// フォーカスを持っているか
        /// </summary>
        public bool IsFocus { get; set; }

        /// <summary>
        /// ドラッグ開始、終了イベント
        /// </summary>
        public event EventHandler DragStart;
        /// <summary>
        /// Raised after DoDragDrop returns, whatever the drop effect was.
        /// </summary>
        public event EventHandler DragEnd;

        /// <summary>
        /// ドラッグ開始判定の範囲（マウス押下位置の周囲）
        /// </summary>
        private Rectangle DragBox = Rectangle.Empty;

        protected override void OnEnter(EventArgs e)
        {
            IsFocus = true;
            base.OnEnter(e);
            // Repaints after the flag changes so that the next paint sees the new focus state.
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            IsFocus = false;
            base.OnLeave(e);
            Invalidate();
        }

        /// <summary>
        /// タイルは親コンテナにも枠を描くため、一覧から外されたタイル（Monoでは描画要求が残る）は描画しない
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Parent != null)
            {
                base.OnPaint(e);
            }
        }

        protected void MouseDownProc(MouseEventArgs e)
        {
            var size = SystemInformation.DragSize;
            // Centres the system drag size on the press point; e.g. a 4x4 DragSize pressed at
            // (10,10) gives a box from (8,8) to (12,12), so small jitter does not start a drag.
            DragBox = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), size);
        }

        protected void MouseMoveProc(MouseEventArgs e, object data)
        {
            // Nothing happens without the left button, without a recorded press, or while the
            // pointer is still inside the threshold box.
            if ((e.Button & MouseButtons.Left) == 0 || DragBox == Rectangle.Empty || DragBox.Contains(e.X, e.Y))
            {
                return;
            }
            // Cleared first so that further moves cannot start a second drag until a new press
            // records a box.
            DragBox = Rectangle.Empty;
            DragStart?.Invoke(this, EventArgs.Empty);
            using (var images = new ImageList { ImageSize = new Size(32, 32) })
            {
                if (IconImage != null)
                {
                    images.Images.Add(IconImage);
                }
                // The press offset becomes the drag image hotspot; DoDragDrop blocks until drop or
                // cancel, then EndDrag removes the image before the list is disposed.
                Win32APIs.ImageList_BeginDrag(images.Handle, 0, e.X, e.Y);
                DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
                Win32APIs.ImageList_EndDrag();
            }
            DragEnd?.Invoke(this, EventArgs.Empty);
        }

        protected void QueryContinueDragProc(QueryContinueDragEventArgs e)
        {
            // Moves the drag image to the current screen cursor position each time the drag asks
            // whether to continue.
            Win32APIs.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);
        }

        protected void MouseUpProc()
        {
            // Clearing the box on release stops a later move without a new press from starting a
            // drag.
            DragBox = Rectangle.Empty;
        }
    }
}
