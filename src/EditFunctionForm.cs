/*
 * Dialog that creates or edits one control function: its display name, description, colour, run
 * interval, editing mode and eight schedule slots, each holding condition lines (beginner mode) or
 * script text. The parameterless constructor sets defaults and builds both pop-up menus, the
 * Function overload loads an existing function, and Load then fills LocalSchedule from Clone() of
 * each stored schedule and lays out the panels. The editor fields belong to the slot in
 * TargetScBtn: SelectSchedule writes them back before switching, and ScheduleDataChanged stores
 * name, times and pause flag as they change. btOK_Click validates first and only then copies the
 * form state and LocalSchedule into TargetFunc.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using UECSLogicEditor.Controls;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;
using UECSLogicEditor.Util;

namespace UECSLogicEditor
{
    public partial class EditFunctionForm : Form
    {
        #region "プロパティ"

        /// <summary>制御情報</summary>
        private Function TargetFunc { get; set; }

        /// <summary>更新か否か</summary>
        private bool IsUpdate { get; set; }

        /// <summary>編集対象のリンク情報</summary>
        private Link TargetLink { get; set; }

        /// <summary>
        /// ボタン設定情報
        /// スケジュールを変更する際は常にこの一時リストへ反映する。
        /// 編集中にフォームを閉じた場合は一時リストは破棄され、元の情報が利用される。
        /// </summary>
        private List<Schedule> LocalSchedule { get; set; }

        #endregion

        #region "コンストラクタ"

        /// <summary>
        /// 新規追加時のフォーム初期化処理
        /// </summary>
        public EditFunctionForm()
        {
            InitializeComponent();

            #region "ロジック実行中の効果"

            //ロジック実行中はフォームの内容の編集を不可にする
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                // Outside Edit mode the form becomes view-only. The colour button keeps its look
                // but loses its Click handler, so the colour menu cannot open; the list
                // double-click handlers check the same mode on their own.
                btOK.Enabled = false;
                lblRunning.Visible = true;
                btnAddLine.Visible = false;
                btnModeChange.Enabled = false;
                tbName.ReadOnly = true;
                btnColor.Click -= btnColor_Click;
                cmbInterval.Enabled = false;
                tbDescription.ReadOnly = true;
                chkUseSchedule.Enabled = false;
                chkAllAvailable.Enabled = false;
                txtScName.ReadOnly = true;
                dtpFrom.Enabled = false;
                dtpTo.Enabled = false;
                chkDisableSchedule.Enabled = false;
                txtScript.ReadOnly = true;
                btnCopy.Enabled = false;
                btnPaste.Enabled = false;

            }

            #endregion

            // Moves both editors to the top of pnlScript, replacing the designer offsets of 47 and
            // 3; their heights are set later by UpdateEditBlock.
            pnlConditionList.Top = 0; //条件リストを横幅ぎりぎりまで広げるための修正
            txtScript.Top = 0; //スクリプトエディタを横幅ぎりぎりまで広げるための修正

            // Drops the designer's sample entries. The real link entries come from UpdateList,
            // which only the Function constructor calls, so a new function starts with both lists
            // empty.
            lstInput.Items.Clear();
            lstOutput.Items.Clear();


            // The default name is the count of existing functions plus one, e.g. three functions
            // give 制御4; the Function constructor overwrites it.
            tbName.Text = "制御" + (ProjectManager.Field.FunctionList.Count + 1).ToString();
            tbDescription.Text = "";
            // Index 0 is the 1-second entry; the item order of cmbInterval must match both
            // interval switches in this class.
            cmbInterval.SelectedIndex = 0;

            //表示色を標準色に設定する
            btnColor.BackColor = ColorUtil.GetNormalColor(ColorIDs.CLAY);
            // The chosen ColorIDs value lives in Tag and is read back in btOK_Click with a cast,
            // so Tag must hold a ColorIDs at all times.
            btnColor.Tag = ColorIDs.CLAY;
            btnColor.Text = btnColor.Tag.ToString();

            #region "データ型メニュー初期化処理"

            // One menu entry per DataTypes value; the menu is opened by the two list double-click
            // handlers.
            var dt = Enum.GetValues(typeof(DataTypes));
            foreach (DataTypes d in dt)
            {
                var item = new ToolStripMenuItem();
                item.Text = d.ToString();
                // The foreach variable d is captured per iteration, so each entry applies its own
                // type. The type is written to the remembered link at click time, not in
                // btOK_Click; TargetLink is then cleared so a later click without a new
                // double-click changes nothing, and both lists are rebuilt to show the new type.
                item.Click += delegate (object sender, EventArgs e)
                {
                    if (TargetLink != null)
                    {
                        TargetLink.LinkDataType = d;
                    }
                    TargetLink = null;
                    UpdateList();
                    UpdateConditionList();
                };
                mnuDataType.Items.Add(item);
            }

            #endregion

            #region "カラーメニュー初期化処理"

            //表示色メニューを作る
            var colors = Enum.GetValues(typeof(ColorIDs));
            // Each colour entry carries a 16x16 swatch and, on click, stores its ColorIDs in
            // btnColor.Tag and shows it as the button's colour and text.
            foreach (ColorIDs ColorID in colors)
            {
                var item = new ToolStripMenuItem();

                // 小さな色見本のビットマップを生成する
                var bmp = new Bitmap(16, 16);
                using (var g = Graphics.FromImage(bmp))
                using (var b = new SolidBrush(ColorUtil.GetNormalColor(ColorID)))
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // The 32x32 rectangle exceeds the 16x16 bitmap; drawing stops at the bitmap
                    // edge, so the whole swatch gets filled.
                    g.FillRectangle(b, new Rectangle(0, 0, 32, 32));
                }
                item.Image = bmp;
                item.Text = ColorID.ToString();
                item.Click += delegate (object sender, EventArgs e)
                {
                    btnColor.BackColor = ColorUtil.GetNormalColor(ColorID);
                    btnColor.Tag = ColorID;
                    btnColor.Text = btnColor.Tag.ToString();
                };
                mnuColor.Items.Add(item);
            }

            #endregion
        }

        /// <summary>
        /// 更新時のコンストラクタ
        /// </summary>
        /// <param name="func">制御情報</param>
        public EditFunctionForm(Function func) : this()
        {
            // Runs after this(), so every default set by the parameterless constructor is
            // overwritten here with the function's values.
            IsUpdate = true;
            TargetFunc = func;

            tbName.Text = TargetFunc.Name;
            tbDescription.Text = TargetFunc.Description;
            chkAllAvailable.Checked = TargetFunc.IsAllAvailable;

            //表示色を設定する
            btnColor.BackColor = ColorUtil.GetNormalColor(func.IDColor);
            btnColor.Tag = func.IDColor;
            btnColor.Text = btnColor.Tag.ToString();

            //モードを設定する
            IsBeginnerMode = func.IsBeginnerMode;

            //実行間隔の設定
            switch (TargetFunc.IntervalSec)
            {
                // Maps stored seconds to the combo index in item order (1, 10, 60, then the
                // bracketed 2 to 150). Any value without a case, 1 included, falls back to index
                // 0. btOK_Click holds the reverse mapping and both must change together.
                case 10:
                    cmbInterval.SelectedIndex = 1;
                    break;
                
                case 60:
                    cmbInterval.SelectedIndex = 2;
                    break;
                case 2:
                    cmbInterval.SelectedIndex = 3;
                    break;
                case 5:
                    cmbInterval.SelectedIndex = 4;
                    break;
                case 15:
                    cmbInterval.SelectedIndex = 5;
                    break;
                case 20:
                    cmbInterval.SelectedIndex = 6;
                    break;
                case 40:
                    cmbInterval.SelectedIndex = 7;
                    break;
                case 90:
                    cmbInterval.SelectedIndex = 8;
                    break;
                case 120:
                    cmbInterval.SelectedIndex = 9;
                    break;
                case 150:
                    cmbInterval.SelectedIndex = 10;
                    break;
                default:
                    cmbInterval.SelectedIndex = 0;
                    break;
            }

            // Only this path fills the link lists, because TargetFunc is known here before Load.
            UpdateList();

            btOK.Text = "更新(&U)";
        }

        #endregion

        #region "メソッド"

        /// <summary>
        /// 機器を登録時のフォーム初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditFunctionForm_Load(object sender, EventArgs e)
        {
            // A new function gets its Function object here, after the constructors, so TargetFunc
            // stays null until Load runs.
            if (!IsUpdate)
            {
                TargetFunc = new Function();
            }

            #region "スケジュールボタングループ初期化処理"

            // Layout is done while chkUseSchedule is still unchecked; UpdateScheduleBlock then
            // fills LocalSchedule and loads slot 1 into the editor.
            UpdateEditBlock();
            UpdateScheduleBlock();

            #endregion

            #region "実行時間帯設定のセクションの表示を更新"

            // Setting Checked raises CheckedChanged only when the value changes. When UseSchedule
            // is true this reselects slot 1 and switches to the schedule layout; otherwise the
            // layout from above stays.
            chkUseSchedule.Checked = TargetFunc.UseSchedule;

            #endregion
        }

        /// <summary>
        /// 入出力リストを最新のフロー情報から取得し直す
        /// </summary>
        private void UpdateList()
        {
            // Rebuilds both lists from FlowManager's links of this function's node. The item order
            // must match what GetInLinks and GetOutLinks return, because list_DrawItem and the
            // double-click handlers index those link lists with the ListBox index.
            var fNode = FlowManager.GetFunctionNode(TargetFunc.FunctionID);

            //入力端子リストの作成
            lstInput.Items.Clear();
            var lsIn = FlowManager.GetInLinks(fNode.NodeID);
            foreach (var l in lsIn)
            {
                var n = l.GetStartNode(); //接続元ノードを取得
                // A link ending at input 2 from a node named Temp with data type T gives "in2 (T)
                // / Temp"; the in/out prefix is how list_DrawItem tells the two lists apart.
                string item = string.Format("in{0} ({2}) / {1}", l.EndLinkNumber, n.Name, l.DataType);
                lstInput.Items.Add(item);
            }

            //出力端子リストの作成
            lstOutput.Items.Clear();
            var lsOut = FlowManager.GetOutLinks(fNode.NodeID);
            foreach (var l in lsOut)
            {
                var n = l.GetEndNode(); //接続先ノードを取得
                string item = string.Format("out{0} ({2}) / {1}", l.StartLinkNumber, n.Name, l.DataType);
                lstOutput.Items.Add(item);
            }
        }

        /// <summary>
        /// スケジュールボタングループ初期化処理
        /// </summary>
        private void UpdateScheduleBlock()
        {
            // LocalSchedule is rebuilt from Clone() of each stored schedule. The fixed indexes 0
            // to 7 below need TargetFunc.Schedule to hold at least eight entries, matching the
            // button Tags "0" to "7".
            LocalSchedule = new List<Schedule>();
            foreach (var s in TargetFunc.Schedule)
            {
                LocalSchedule.Add(s.Clone());
            }

            // Slot 1's font is left as designed; slots 2 to 8 get a strikeout font while disabled,
            // each derived from btnSc1.Font.
            btnSc1.Text = "(1) " + LocalSchedule[0].Name;
            btnSc1.BackColor = LocalSchedule[0].Color;
            btnSc2.Text = "(2) " + LocalSchedule[1].Name;
            btnSc2.Font = new Font(btnSc1.Font, (LocalSchedule[1].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc2.BackColor = LocalSchedule[1].Color;
            btnSc3.Text = "(3) " + LocalSchedule[2].Name;
            btnSc3.Font = new Font(btnSc1.Font, (LocalSchedule[2].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc3.BackColor = LocalSchedule[2].Color;
            btnSc4.Text = "(4) " + LocalSchedule[3].Name;
            btnSc4.Font = new Font(btnSc1.Font, (LocalSchedule[3].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc4.BackColor = LocalSchedule[3].Color;
            btnSc5.Text = "(5) " + LocalSchedule[4].Name;
            btnSc5.Font = new Font(btnSc1.Font, (LocalSchedule[4].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc5.BackColor = LocalSchedule[4].Color;
            btnSc6.Text = "(6) " + LocalSchedule[5].Name;
            btnSc6.Font = new Font(btnSc1.Font, (LocalSchedule[5].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc6.BackColor = LocalSchedule[5].Color;
            btnSc7.Text = "(7) " + LocalSchedule[6].Name;
            btnSc7.Font = new Font(btnSc1.Font, (LocalSchedule[6].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc7.BackColor = LocalSchedule[6].Color;
            btnSc8.Text = "(8) " + LocalSchedule[7].Name;
            btnSc8.Font = new Font(btnSc1.Font, (LocalSchedule[7].Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
            btnSc8.BackColor = LocalSchedule[7].Color;

            // TargetScBtn is still null on this first call, so SelectSchedule only loads slot 1
            // and writes nothing back.
            SelectSchedule(btnSc1, null);
            DrawSchedule();
        }

        /// <summary>
        /// 編集対象のセクション切り替え処理
        /// </summary>
        private void UpdateEditBlock()
        {
            // Both editors sit inside pnlScript, so the mode only switches which one is visible;
            // the copy and paste buttons belong to the condition panel and follow it.
            if (IsBeginnerMode)
            {
                pnlConditionList.Visible = true;
                txtScript.Visible = false;
                this.Text = "制御編集 (初心者モード)";
                lblEditTitle.Text = "条件式設定 (初心者モード)";
                btnCopy.Visible = true;
                btnPaste.Visible = true;
            }
            else
            {
                pnlConditionList.Visible = false;
                txtScript.Visible = true;
                this.Text = "制御編集 (通常モード)";
                lblEditTitle.Text = "スクリプト編集 (通常モード)";
                btnCopy.Visible = false;
                btnPaste.Visible = false;
            }

            // With schedules on, pnlScript sits under the header panel; with them off it moves up
            // to where picSchedule is and the schedule title label shows the editing title
            // instead.
            if (chkUseSchedule.Checked)
            {
                lblScTitle.Text = "実行時間帯";
                picSchedule.Visible = true;
                pnlScheduleTab.Visible = true;
                pnlScriptHeader.Visible = true;
                pnlScript.Top = pnlScriptHeader.Bottom;
            }
            else
            {
                lblScTitle.Text = lblEditTitle.Text;
                picSchedule.Visible = false;
                pnlScheduleTab.Visible = false;
                pnlScriptHeader.Visible = false;
                pnlScript.Top = picSchedule.Top;
                pnlScript.BackColor = this.BackColor;
            }

            // Heights follow the footer line with a 6-pixel gap. With the designer sizes and
            // schedules on: header bottom 167+61=228, footer top 492, so pnlScript gets 258, the
            // condition panel 258-5-27=226 leaving room for the copy buttons, and txtScript 253.
            pnlScript.Height = lblfootbar.Top - pnlScript.Top - 6;
            pnlConditionList.Height = pnlScript.Height - 5 - btnCopy.Height;
            txtScript.Height = pnlScript.Height - 5;

        }

        /// <summary>
        /// 条件パネルの中身を現在の編集対象に合わせて再構築する
        /// </summary>
        private void UpdateConditionList()
        {
            // Rebuilds the selected slot's condition controls from scratch; layout is suspended
            // and the scroll position saved first so the rebuild neither relayouts per control nor
            // jumps back to the top.
            pnlConditionList.SuspendLayout();
            var tmpVScroll = pnlConditionList.VerticalScroll.Value;

            // Clear also removes btnAddLine, which is why it is added again after the loop and
            // stays last.
            pnlConditionList.Controls.Clear();

            // The slot is found through TargetScBtn.Tag, so a schedule button must already be
            // selected.
            var sc = LocalSchedule[int.Parse(TargetScBtn.Tag.ToString())];
            var oddLine = true;

            foreach (var c in sc.ConditionList.OrderBy(x => x.LineNumber))
            {
                var li = new ConditionLine(TargetFunc, sc, c);

                // A change inside any line rebuilds the whole list, which also recomputes the
                // shading below.
                li.RefreshAll += delegate (object sender, EventArgs e)
                {
                    UpdateConditionList();
                };
                if (oddLine)
                {
                    li.BackColor = Color.LightSteelBlue;
                }
                // Shading flips only after a line without a logical operator, so lines chained by
                // an operator share one band. Example: A (with operator), B (none), C (none) gives
                // A and B shaded, C plain.
                if (!c.LogicalOps.HasValue)
                {
                    oddLine = !oddLine;
                }
                pnlConditionList.Controls.Add(li);
            }

            //条件行の末尾に追加ボタンを置く
            pnlConditionList.Controls.Add(btnAddLine);

            pnlConditionList.VerticalScroll.Value = tmpVScroll;
            pnlConditionList.ResumeLayout();
        }


        /// <summary>
        /// 機器データ型、表示名などの表示更新
        /// OwnerDrawで文字色(青、黒)を変更する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void list_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Shared owner-draw handler for both lists. Selected rows use the system selection
            // colour; other rows are black, or blue when the link's other end is a function node,
            // the same case in which double-click opens the data type menu.
            var lst = (ListBox)sender;
            e.DrawBackground();
            // Index is -1 when there is no item to draw; background and focus rectangle are still
            // painted.
            if (e.Index > -1)
            {
                e.Graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
                var text = lst.Items[e.Index].ToString();
                var color = Color.Black;
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    color = e.ForeColor;
                }
                else
                {
                    // Rows starting with "in" come from lstInput, so e.Index indexes the in-links;
                    // every other row is looked up among the out-links.
                    if (text.StartsWith("in"))
                    {
                        if (FlowManager.GetInLinks(FlowManager.GetFunctionNode(TargetFunc.FunctionID).NodeID)[e.Index].GetStartNode().IsFunction)
                        {
                            color = Color.Blue;
                        }
                    }
                    else
                    {
                        if (FlowManager.GetOutLinks(FlowManager.GetFunctionNode(TargetFunc.FunctionID).NodeID)[e.Index].GetEndNode().IsFunction)
                        {
                            color = Color.Blue;
                        }
                    }
                }
                // Ellipsis trimming keeps long node names inside the row bounds.
                var strFormat = new StringFormat();
                //長い名称はアイテム幅で末尾省略する
                strFormat.Trimming = StringTrimming.EllipsisCharacter;

                using (var b = new SolidBrush(color))
                {
                    e.Graphics.DrawString(text, e.Font, b, e.Bounds, strFormat);
                }
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// スケジュール一覧の描画処理
        /// </summary>
        private void DrawSchedule()
        {
            // Paints a 24-hour timeline into a new bitmap sized like picSchedule at 3 minutes per
            // pixel: 20 px per hour, 480 px per day. With the designer width of 576 the day starts
            // at sx = (576-480)/2 = 48.
            var img = new Bitmap(picSchedule.Size.Width, picSchedule.Size.Height);
            using var g = Graphics.FromImage(img);

            var m = 3;
            var w = 60 / m; // 1時間分の幅
            var boxW = w * 24; // 24時間分描画する
            var boxH = 24;
            var sx = (img.Width - boxW) / 2;
            g.FillRectangle(Brushes.White, g.VisibleClipBounds);
            g.FillRectangle(Brushes.Gray, 0, 0, img.Width, boxH);

            //時刻の背景
            var size = new Point(w * 6, boxH);
            // Four 6-hour blocks of 120 px each, with gradients DarkBlue to SkyBlue to Gold to
            // DarkRed and back to DarkBlue.
            var p0 = new Point(sx, 0);
            var p1 = new Point(sx + size.X, 0);
            var p2 = new Point(sx + size.X * 2, 0);
            var p3 = new Point(sx + size.X * 3, 0);
            var p4 = new Point(sx + size.X * 4, 0);
            using (var b00 = new LinearGradientBrush(p0, p1, Color.DarkBlue, Color.SkyBlue))
            using (var b01 = new LinearGradientBrush(p1, p2, Color.SkyBlue, Color.Gold))
            using (var b02 = new LinearGradientBrush(p2, p3, Color.Gold, Color.DarkRed))
            using (var b03 = new LinearGradientBrush(p3, p4, Color.DarkRed, Color.DarkBlue))
            {
                g.FillRectangle(b00, p0.X, p0.Y, size.X, size.Y);
                g.FillRectangle(b01, p1.X, p1.Y, size.X, size.Y);
                g.FillRectangle(b02, p2.X, p2.Y, size.X, size.Y);
                g.FillRectangle(b03, p3.X, p3.Y, size.X, size.Y);
            }

            //時刻の区切り線
            using (var sf = new StringFormat { Alignment = StringAlignment.Center })
            using (var fnt = new Font("Arial", 10f))
            {
                // Each hour line and label is drawn twice, black one pixel offset under white,
                // giving a shadow; the extra line after the loop closes the scale at 24 h.
                for (int i = 0; i < 24; i++)
                {
                    var tmpx = i * w + sx;
                    g.DrawLine(Pens.Black, tmpx + 1, 0, tmpx + 1, size.Y - 1);
                    g.DrawLine(Pens.White, tmpx, 0, tmpx, size.Y);
                    g.DrawString(i.ToString(), fnt, Brushes.Black, tmpx + 12, 4, sf);
                    g.DrawString(i.ToString(), fnt, Brushes.White, tmpx + 11, 3, sf);
                }
                var x = 24 * w + sx;
                g.DrawLine(Pens.White, x, 0, x, size.Y);
            }
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //スケジュール本体の描画
            var tabW = btnSc1.Width + 2;
            var lineW = 7; //バーの高さ
            var triMargin = 10; //上部インジケータの高さ

            // Slots are painted from highest Priority value to lowest, so lower values land on top
            // where bars overlap; disabled slots are skipped. Bar ends are minutes divided by 3,
            // e.g. 06:30 to 09:00 gives x from 48+130=178 to 48+180=228.
            foreach (var s in LocalSchedule.OrderByDescending(x => x.Priority))
            {
                if (s.Enabled)
                {
                    var xFrom = ConvertUtil.ToDatetime(s.FromTime).TimeOfDay.TotalMinutes;
                    var xTo = ConvertUtil.ToDatetime(s.ToTime).TimeOfDay.TotalMinutes;

                    var x0 = sx + (int)xFrom / m;
                    var x1 = sx + (int)xTo / m;
                    var x2 = sx + boxW;

                    using (var b = new SolidBrush(s.Color))
                    using (var p = new Pen(ControlPaint.Dark(s.Color, .2f)))
                    {
                        p.DashStyle = DashStyle.Dot;
                        // tx2 is about the centre of tab slot Priority in a row of 74-px tabs
                        // (button width plus its 2-px margin), e.g. Priority 1 gives 2*74-37=111;
                        // the dotted connectors run from the bar ends down to that point.
                        var tx2 = (s.Priority + 1) * tabW - tabW / 2; //上部インジケータのターゲットx座標

                        // From after To means the range crosses midnight: it is drawn as two bars,
                        // x0 to the day's end and the day's start to x1, with connectors from all
                        // four ends. Slots at Priority 99 or above get a bar but no connectors.
                        if (xFrom <= xTo)
                        {
                            g.FillRectangle(b, x0, boxH + 2, x1 - x0, lineW);
                            if (s.Priority < 99)
                            {
                                g.DrawLine(p, x0, boxH + 2, x0, boxH + 2 + triMargin);
                                g.DrawLine(p, x0, boxH + 2 + triMargin, tx2, img.Height - 1);
                                g.DrawLine(p, x1, boxH + 2, x1, boxH + 2 + triMargin);
                                g.DrawLine(p, x1, boxH + 2 + triMargin, tx2, img.Height - 1);
                            }
                        }
                        else
                        {
                            g.FillRectangle(b, x0, boxH + 2, x2 - x0, lineW);
                            g.FillRectangle(b, sx, boxH + 2, x1 - sx, lineW);
                            if (s.Priority < 99)
                            {
                                g.DrawLine(p, x0, boxH + 2, x0, boxH + 2 + triMargin);
                                g.DrawLine(p, x0, boxH + 2 + triMargin, tx2, img.Height - 1);
                                g.DrawLine(p, x2, boxH + 2, x2, boxH + 2 + triMargin);
                                g.DrawLine(p, x2, boxH + 2 + triMargin, tx2, img.Height - 1);
                                g.DrawLine(p, sx, boxH + 2, sx, boxH + 2 + triMargin);
                                g.DrawLine(p, sx, boxH + 2 + triMargin, tx2, img.Height - 1);
                                g.DrawLine(p, x1, boxH + 2, x1, boxH + 2 + triMargin);
                                g.DrawLine(p, x1, boxH + 2 + triMargin, tx2, img.Height - 1);
                            }
                        }
                    }
                }
            }
            // Each call allocates a new bitmap, so the previous one is disposed before being
            // replaced.
            picSchedule.Image?.Dispose();
            picSchedule.Image = img;
            picSchedule.Refresh();
        }

        //編集中のスケジュールボタン
        private Button TargetScBtn;
        //スケジュール切り替え処理中フラグ
        private bool ScSelecting;

        //編集モード(初心者モード=True、スクリプトモード=False)
        private bool IsBeginnerMode { get; set; } = true;

        /// <summary>
        /// スケジュールボタンを選択し、編集対象を選択したスケジュールに切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectSchedule(object sender, EventArgs e)
        {
            // ScSelecting stays true until finally so the TextChanged, ValueChanged and
            // CheckedChanged events raised while loading the new slot are ignored by
            // ScheduleDataChanged; TargetScBtn already points to the new slot then, and
            // half-loaded values would otherwise be written into it.
            ScSelecting = true;
            try
            {
                var btn = (Button)sender;
                if (TargetScBtn != null)
                {
                    // Write-back of the outgoing slot. Times are stored as HHmmss text with
                    // seconds forced to 00 and 59, so 06:30 to 09:00 becomes 063000 to 090059 and
                    // the end minute counts in full. Slots at Priority 99 or above are kept
                    // enabled on write-back.
                    var ownerSc = LocalSchedule[int.Parse(TargetScBtn.Tag.ToString())];

                    //編集対象のスケジュールに以前選択されていたスケジュールの設定情報を反映する
                    ownerSc.Name = txtScName.Text;
                    ownerSc.LogicCode = txtScript.Text;
                    ownerSc.FromTime = dtpFrom.Value.ToString("HHmm") + "00";
                    ownerSc.ToTime = dtpTo.Value.ToString("HHmm") + "59";
                    ownerSc.Enabled = ownerSc.Priority < 99 ? !chkDisableSchedule.Checked : true;
                }

                //編集対象スケジュールの変更処理
                TargetScBtn = btn;
                var sc = LocalSchedule[int.Parse(btn.Tag.ToString())];


                //選択されたスケジュールの情報を編集枠に表示する
                txtScName.Text = sc.Name;
                dtpFrom.Value = ConvertUtil.ToDatetime(sc.FromTime);
                dtpTo.Value = ConvertUtil.ToDatetime(sc.ToTime);
                chkDisableSchedule.Checked = !sc.Enabled;
                txtScript.Text = sc.LogicCode;
                // Priority below 99 is a timed slot with its own range and pause box; 99 or above
                // is the slot that runs where no timed slot applies, so it shows only
                // lblBaseScMsg.
                var isBase = sc.Priority < 99;
                dtpFrom.Visible = isBase;
                dtpTo.Visible = isBase;
                chkDisableSchedule.Visible = isBase;
                lblTime.Visible = isBase;
                lblTime2.Visible = isBase;
                lblBaseScMsg.Visible = !isBase;

                UpdateConditionList();

                // The editor area takes the tab's colour only in schedule view; UpdateEditBlock
                // resets pnlScript to the form colour when schedules are off.
                if (chkUseSchedule.Checked)
                {
                    pnlScript.BackColor = btn.BackColor;
                    pnlScriptHeader.BackColor = btn.BackColor;
                }
            }
            finally
            {
                ScSelecting = false;
            }
        }

        /// <summary>
        /// スケジュールデータフォーム(txtScName、dtpFrom、dtpTo、chkDisableSchedule)のいずれかが変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScheduleDataChanged(object sender, EventArgs e)
        {
            // Stores name, times and pause flag into the selected slot as they change and
            // refreshes its tab label and the timeline; txtScript is not stored here but on the
            // next SelectSchedule. Ignored before the first selection and while SelectSchedule is
            // loading values.
            if (TargetScBtn != null && !ScSelecting)
            {
                var num = int.Parse(TargetScBtn.Tag.ToString());
                var sc = LocalSchedule[num];
                sc.Name = txtScName.Text;
                sc.FromTime = dtpFrom.Value.ToString("HHmm") + "00";
                sc.ToTime = dtpTo.Value.ToString("HHmm") + "59";
                sc.Enabled = !chkDisableSchedule.Checked;
                TargetScBtn.Text = "(" + (num + 1).ToString() + ") " + sc.Name;
                TargetScBtn.Font = new Font(btnSc1.Font, (sc.Enabled) ? FontStyle.Regular : FontStyle.Strikeout);
                DrawSchedule();
            }
        }

        /// <summary>
        /// チェックボックスの値に応じて画面をデザインを切り替える
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkUseSchedule_CheckedChanged(object sender, EventArgs e)
        {
            // Reselecting slot 1 writes back the current slot and sets the tab colour for the new
            // state; UpdateEditBlock runs after it so it can override that colour when schedules
            // are turned off.
            SelectSchedule(btnSc1, null);
            UpdateEditBlock();
        }

        /// <summary>
        /// 初心者モード⇔スクリプトモードの切り替え処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModeChange_Click(object sender, EventArgs e)
        {
            // Both directions ask for confirmation first. Beginner to script: all slots'
            // conditions are validated, a failure leaves everything unchanged, then CreateScript
            // builds scripts from them and the condition lists are emptied. Script to beginner:
            // every slot's LogicCode is cleared.
            if (IsBeginnerMode)
            {
                if (!DialogUtil.Confirm("この制御の編集モードを「スクリプトモード」に切り替えます。\n条件式を作成している場合はスクリプトに変換しますが、再度条件式に戻すことはできません。\nよろしいですか？"))
                {
                    return;
                }

                try
                {
                    ConditionManager.Check(LocalSchedule);
                }
                catch (Exception ex)
                {
                    DialogUtil.Alert("条件式に不正があり、スクリプトに変換できません。\n" + ex.Message);
                    return;
                }

                ConditionManager.CreateScript(TargetFunc, LocalSchedule);

                //条件行リストを破棄する
                foreach (var item in LocalSchedule)
                {
                    item.ConditionList.Clear();
                }
            }
            else
            {
                if (!DialogUtil.Confirm("この制御の編集モードを「初心者モード」に切り替えます。\nスクリプトを編集している場合は破棄され、戻すことはできません。\nよろしいですか？"))
                {
                    return;
                }
                //スクリプトを破棄する
                foreach (var item in LocalSchedule)
                {
                    item.LogicCode = "";
                }
                //表示中scのスクリプトも空にする
                txtScript.Text = "";
            }

            IsBeginnerMode = !IsBeginnerMode;

            //表示中のスケジュールを変更したフラグで、再描画
            TargetScBtn = null;
            // TargetScBtn was set to null, so this call skips the write-back and txtScript's old
            // text is not copied into the slot; name, times and pause flag were already stored by
            // ScheduleDataChanged.
            SelectSchedule(btnSc1, null);
            UpdateEditBlock();
        }

        /// <summary>
        /// 入力リストのダブルクリック処理。接続元が制御ならデータ型選択メニューを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstInput_DoubleClick(object sender, EventArgs e)
        {
            // Data types change only in Edit mode and only for links whose start node is a
            // function; TargetLink remembers the link for the menu's Click handler. The menu opens
            // beside the clicked row, at y = ItemHeight times the row index.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                return;
            }

            var lst = (ListBox)sender;
            if (lst.SelectedIndex == -1)
            {
                return;
            }

            var l = FlowManager.GetInLinks(FlowManager.GetFunctionNode(TargetFunc.FunctionID).NodeID)[lst.SelectedIndex];
            if (l.GetStartNode().IsFunction)
            {
                TargetLink = l; //編集対象のリンクを記憶して
                mnuDataType.Show(lst, new Point(75, lst.ItemHeight * lst.SelectedIndex)); //データ型選択メニューを表示します。
            }
        }

        /// <summary>
        /// 出力リストのダブルクリック処理。接続先が制御ならデータ型選択メニューを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstOutput_DoubleClick(object sender, EventArgs e)
        {
            // Same as lstInput_DoubleClick for out-links, testing the link's end node instead.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit)
            {
                return;
            }

            var lst = (ListBox)sender;
            if (lst.SelectedIndex == -1)
            {
                return;
            }
            var l = FlowManager.GetOutLinks(FlowManager.GetFunctionNode(TargetFunc.FunctionID).NodeID)[lst.SelectedIndex];
            if (l.GetEndNode().IsFunction)
            {
                TargetLink = l; //編集対象のリンクを記憶して
                mnuDataType.Show(lst, new Point(85, lst.ItemHeight * lst.SelectedIndex)); //データ型選択メニューを表示します。
            }
        }

        /// <summary>
        /// 表示色を指定してください のボタン
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            var btn = (Control)sender;
            // Opens the colour menu at the button's right edge.
            mnuColor.Show(btn, new Point(btn.Width, 0));
        }

        /// <summary>
        /// [＋条件を追加]ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddLine_Click(object sender, EventArgs e)
        {
            // AddCondition reports missing sensors or targets by throwing; the message is shown
            // and no condition is added.
            try
            {
                AddCondition();
            }
            catch (Exception ex)
            {
                DialogUtil.Alert(ex.Message);
                return;
            }
        }

        /// <summary>
        /// コピー ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            var cList = new List<Condition>();
            // Only ConditionLine controls count; btnAddLine fails the cast and is skipped. Each
            // selected line is deep-copied and deselected.
            foreach (var item in pnlConditionList.Controls)
            {
                var cLine = item as ConditionLine;
                if (cLine?.IsSelected == true)
                {
                    cList.Add(cLine.Target.DeepCopy());
                    cLine.IsSelected = false;
                }
            }

            // The shared copy list is replaced only when something was selected, so Copy with no
            // selection keeps the earlier copy for Paste.
            if (cList.Count > 0)
            {
                ConditionManager.CopyConditionList.Clear();
                ConditionManager.CopyConditionList.AddRange(cList);
            }
        }

        /// <summary>
        /// 貼り付け ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Each stored condition is deep-copied again, so the same copy can be pasted several
            // times, and is retargeted to this function.
            var cList = ConditionManager.CopyConditionList;
            var collapsed = false;
            if (cList.Count > 0)
            {
                var sc = LocalSchedule[int.Parse(TargetScBtn.Tag.ToString())];
                foreach (var c in cList)
                {
                    var nC = c.DeepCopy();

                    //機器の対象制御は常に現在編集対象の制御
                    nC.TargetFunctionID = TargetFunc.FunctionID;

                    // Adjust() stands before the || so it runs for every condition; collapsed
                    // turns true once any condition had settings cleared. A condition that throws
                    // is reported and the rest are still pasted.
                    try
                    {
                        //貼り付け元のFunction情報に依存しているIDの情報をいったん消去する
                        collapsed = nC.Adjust() || collapsed;

                        //編集対象schedule へ条件を貼り付ける
                        sc.AddCondition(nC);
                    }
                    catch (Exception ex)
                    {
                        DialogUtil.Alert(ex.Message);
                    }
                }
                // One rebuild and at most one notice after all conditions are added.
                UpdateConditionList();
                if (collapsed)
                {
                    DialogUtil.Alert("貼り付けた条件行に使われている機器が接続されていないため、一部設定をクリアしました。\n内容を確認して下さい。");
                }
            }
        }

        /// <summary>
        /// 条件の追加処理
        /// </summary>
        private void AddCondition()
        {
            // At least one input and one output link must be listed; for a new function the lists
            // were emptied in the constructor and not refilled.
            if (lstInput.Items.Count == 0 || lstOutput.Items.Count == 0)
            {
                throw new Exception("条件に設定するセンサ、制御対象機器が揃っていません。\n先に機器の登録、フローの作成を行って下さい。");
            }

            var sc = LocalSchedule[int.Parse(TargetScBtn.Tag.ToString())];
            var c = new Condition();
            // The new condition is bound to this function and added to the slot shown in the
            // editor.
            c.TargetFunctionID = TargetFunc.FunctionID;
            sc.AddCondition(c);

            UpdateConditionList();
        }

        /// <summary>
        /// 保存前のチェック処理
        /// </summary>
        private void SaveCheck()
        {
            // Trimmed values are written back into the text boxes, so btOK_Click saves the trimmed
            // text.
            tbName.Text = tbName.Text.Trim();
            tbDescription.Text = tbDescription.Text.Trim();

            //表示名の必須チェック
            ValidationUtil.Required("表示名", tbName.Text);

            if (chkUseSchedule.Checked)
            {
                //重複チェック
                var dupMsg = "";
                // Each pair of enabled timed slots is checked once, since scB needs a higher
                // Priority than scA. Times compare as HHmmss integers. Clause 1 is a plain
                // overlap; clause 2 has both crossing midnight, counted as overlap; clauses 3 and
                // 4 have one crossing midnight and the other reaching into it. Example:
                // 06:00–09:00 against 08:00–10:00 gives 60000 <= 100059 and 90059 >= 80000, an
                // overlap.
                foreach (var scA in from x in LocalSchedule where x.Enabled && x.Priority < 99 select x)
                {
                    var fromA = int.Parse(scA.FromTime);
                    var toA = int.Parse(scA.ToTime);
                    foreach (var scB in from x in LocalSchedule where x.Enabled && x.Priority > scA.Priority && x.Priority < 99 select x)
                    {
                        var fromB = int.Parse(scB.FromTime);
                        var toB = int.Parse(scB.ToTime);
                        if ((fromA <= toB && toA >= fromB) || (fromA > toA && fromB > toB) || (fromB > toB && (fromB < toA || toB > fromA)) || (fromA > toA && (fromA < toB || toA > fromB)))
                        {
                            dupMsg += string.Format("・時間帯[{0}]と[{1}]が重複しています。\n", scA.Name, scB.Name);
                        }
                    }
                }
                // All conflicting pairs are gathered into one message before throwing, so the user
                // sees every pair at once.
                if (dupMsg != "")
                {
                    throw new Exception(dupMsg + "\n重複を解消して下さい。");
                }
            }

            // Condition validation runs after the overlap check in both modes.
            ConditionManager.Check(LocalSchedule);
        }

        /// <summary>
        ///  登録ボタン
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            //編集情報をいったんobjに反映してから一括でチェックを行い、エラーハンドリング処理も行う。
            SelectSchedule(TargetScBtn, null);
            // The SelectSchedule call above re-selects the current slot, writing the editor
            // fields, txtScript included, into LocalSchedule before checking. A failure here only
            // shows a message; TargetFunc is not yet changed.
            try
            {
                SaveCheck();
                // Only the script text of the slot currently shown is passed to CheckNGWord.
                LogicManager.CheckNGWord(txtScript.Text);
            }
            catch (Exception ex)
            {
                DialogUtil.Alert(ex.Message);
                return;
            }

            //スクリプトモードの場合はスクリプトのチェック、およびエラーハンドリング処理を行う。
            if (!IsBeginnerMode)
            {
                try
                {
                    // Script errors can be overridden: any answer but Yes keeps the dialog open,
                    // Yes goes on to save.
                    LogicManager.CheckScript(ProjectManager.Field, TargetFunc, LocalSchedule);
                }
                catch (Exception ex)
                {
                    if (DialogUtil.Question("スクリプトで以下のエラーが発生しました。無視して保存しますか？" + Environment.NewLine + ex.Message) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            //チェックを通過した場合のみ、設定内容をTargetFuncに反映する
            TargetFunc.Name = tbName.Text;
            TargetFunc.Description = tbDescription.Text;
            TargetFunc.IsAllAvailable = chkAllAvailable.Checked;
            TargetFunc.IDColor = (ColorIDs)btnColor.Tag;
            TargetFunc.IsBeginnerMode = IsBeginnerMode;
            TargetFunc.UseSchedule = chkUseSchedule.Checked;
            // Reverse of the constructor mapping; index 0 or any unlisted index saves 1 second.
            switch (cmbInterval.SelectedIndex)
            {
                case 1:
                    TargetFunc.IntervalSec = 10;
                    break;
                case 2:
                    TargetFunc.IntervalSec = 60;
                    break;
                case 3:
                    TargetFunc.IntervalSec = 2;
                    break;
                case 4:
                    TargetFunc.IntervalSec = 5;
                    break;
                case 5:
                    TargetFunc.IntervalSec = 15;
                    break;
                case 6:
                    TargetFunc.IntervalSec = 20;
                    break;
                case 7:
                    TargetFunc.IntervalSec = 40;
                    break;
                case 8:
                    TargetFunc.IntervalSec = 90;
                    break;
                case 9:
                    TargetFunc.IntervalSec = 120;
                    break;
                case 10:
                    TargetFunc.IntervalSec = 150;
                    break;
                default:
                    TargetFunc.IntervalSec = 1;
                    break;
            }

            //モード切り替えをせずに条件行のみを変更して保存した場合に備えて、スクリプトを再作成する
            if (TargetFunc.IsBeginnerMode && IsUpdate)
            {
                // Runs only for updates; a new function in beginner mode is saved without this
                // call.
                ConditionManager.CreateScript(TargetFunc, LocalSchedule);
            }

            // TargetFunc.Schedule is replaced by Clone() of each LocalSchedule entry. With
            // schedules off, timed slots are disabled first, which also changes LocalSchedule
            // itself, so only slots at Priority 99 or above keep their Enabled value.
            TargetFunc.Schedule.Clear();
            foreach (var item in LocalSchedule)
            {
                if (!TargetFunc.UseSchedule && item.Priority < 99)
                {
                    item.Enabled = false;
                }
                TargetFunc.Schedule.Add(item.Clone());
            }

            // A new function is added to the flow as a node; an edited one only marks the project
            // as changed.
            if (!IsUpdate)
            {
                FlowManager.AddNode(TargetFunc); //表示するノードを登録
            }
            else
            {
                ProjectManager.Project.IsEdit = true;
            }
            // CScript is set to null on every save, new or updated.
            TargetFunc.CScript = null;

            // DialogResult OK tells the caller of ShowDialog that the edit was saved; btCancel
            // returns Cancel through its designer DialogResult without running this method.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Ctrl+Aでスクリプトを全選択する
        /// </summary>
        private void txtScript_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                txtScript.SelectAll();
            }
        }
        #endregion
    }
}
