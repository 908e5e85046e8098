/*
 * Platform-invoke declarations for the comctl32 image-list drag functions and for
 * GetDesktopWindow. A drag image runs through BeginDrag, DragEnter, DragMove, DragLeave and
 * EndDrag in that order. DragLeave must receive the same lock window handle as DragEnter.
 * NodeItemControl meets this by passing GetDesktopWindow to both calls.
 */
using System;
using System.Runtime.InteropServices;

namespace UECSLogicEditor
{
    internal static class Win32APIs
    {
        [DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")]
        public static extern bool ImageList_BeginDrag(IntPtr himlTrack, // ドラッグするイメージを含んでいるイメージ リストのハンドル
                                                    int iTrack,       // ドラッグするイメージのインデックス
                                                    int dxHotspot,    // カーソルからドラッグイメージへのオフセットのx座標
                                                    int dyHotspot     // カーソルからドラッグイメージへのオフセットのy座標
                                                    );

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter")]
        public static extern bool ImageList_DragEnter(IntPtr hwndLock, // ロックするウィンドウ ハンドル。スクロールしてないウィンドウ（通常ドラッグして
                                                    int x,           // 最初のドラッグ イメージの位置。通常ドラッグをするダイアログ ボックスに対して相対値で。
                                                    int y			// 最初のドラッグ イメージの位置。通常ドラッグをするダイアログ ボックスに対して相対値で。
                                                    );

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        public static extern bool ImageList_DragLeave(IntPtr hwndLock // ロックするウィンドウ ハンドル。ImageList_DragEnter から渡されたハンドルに一致しなければならない。
                                                    );

        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")]
        public static extern bool ImageList_DragMove(int x, // ドラッグ イメージの新しい位置（x 座標）。通常ドラッグをするダイアログ ボックスに対して相対値で。
                                                    int y    // ドラッグ イメージの新しい位置（y 座標）。通常ドラッグをするダイアログ ボックスに対して相対値で。
                                                    );

        /// <summary>
        /// Ends the drag operation and frees the temporary drag image list.
        /// </summary>
        [DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")]
        public static extern void ImageList_EndDrag(
                                                    );

        /// <summary>
        /// Locking the drag to the desktop window makes its positions screen coordinates, which
        /// match Cursor.Position.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow(
                                                    );
    }
}
