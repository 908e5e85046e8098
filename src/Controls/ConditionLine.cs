/*
 * Shows and edits one Condition of a Schedule as a row: a condition source, an operator with a
 * fixed or node comparison value, and an output node or logical operator with a fixed, node or
 * past send value. The constructor fills the context menus from the links of the condition's
 * function node, and each menu item writes into Target and then calls DataUpdate. DataUpdate
 * rebuilds the whole display from Target: it shows or hides widgets and moves or resizes them.
 * Every editing handler returns early unless the project is in Edit mode. RefreshAll asks the
 * parent container to redraw after line moves, removals and output changes, and IsSelected drives
 * the focus highlight drawn in Paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UECSLogicEditor.Manager;
using UECSLogicEditor.Model;

namespace UECSLogicEditor.Controls
{
    public partial class ConditionLine : UserControl
    {
        #region Private Constants

        /// <summary>
        /// 制御条件機器が未選択の時のプレースホルダー
        /// </summary>
        private const String UNSELECTED_I = "(センサー機器を選択)";
        /// <summary>
        /// 機器を比較対象に選択している時のプレースホルダー
        /// </summary>
        private const String UNSELECTED_C = "(機器を選択)";
        /// <summary>
        /// 送信情報が未選択の時のプレースホルダー
        /// </summary>
        private const String UNSELECTED_O = "(制御対象機器を選択)";

        /// <summary>
        /// 条件を飛ばす時の表示テキスト
        /// </summary>
        private const String UNSPECIFIED = "無条件で";

        /// <summary>
        /// 小数値に対する非推奨条件ラベル
        /// </summary>
        private const String WARNING = "(非推奨)";

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing field for IsSelected, read by ConditionLine_Paint to pick the highlight colours.
        /// </summary>
        private Boolean _IsSelected;

        #endregion

        #region Private Properties

        /// <summary>
        /// スケジュール情報
        /// </summary>
        private Schedule TargetSchedule { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// 条件情報
        /// </summary>
        public Condition Target { get; private set; }

        /// <summary>
        /// 条件ラインが選択状態かどうか
        /// </summary>
        public Boolean IsSelected
        {
            get
            {
                return _IsSelected;
            }
            // Assigning the same value again does nothing, so no repaint is queued when
            // ConditionLine_Enter clears lines that are already unselected.
            set
            {
                if (_IsSelected != value)
                {
                    this._IsSelected = value;

                    // Invalidate leads to ConditionLine_Paint, which recolours the line number
                    // label and the up/down buttons.
                    this.Invalidate();
                }
            }
        }

        #endregion

        #region Public Event

        /// <summary>
        /// 再描画要求
        /// </summary>
        public event EventHandler RefreshAll;

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="func">関数情報</param>
        /// <param name="schedule">スケジュール情報</param>
        /// <param name="target">条件情報</param>
        public ConditionLine(Function func, Schedule schedule, Condition target)
        {
            // Must run first, because the layout lines below read the sizes and positions the
            // designer set.
            InitializeComponent();

            // Two button rows plus 7 pixels: with the designer height of 27 this gives 61, and the
            // width gives 525 (lblSoushin.Right) + 23 + 6 = 554.
            this.Height = (btnConditionTarget.Height * 2) + 7;
            this.Width = lblSoushin.Right + btnRemove.Width + 6;
            // Each target button is moved onto the row of its numeric box; DataUpdate shows only
            // one of the pair at a time.
            btnComparisonTarget.Top = numInValue.Top;
            btnOutValueTarget.Top = numOutValue.Top;
            // Keeps the down button at the bottom edge after the resize: 61 - 21 = 40.
            btnDown.Top = Height - btnDown.Height;

            // Double buffering limits flicker from the Refresh that ends every DataUpdate.
            this.DoubleBuffered = true;
            this.BackColor = Color.WhiteSmoke;

            lblSoushin.Visible = false;

            // Target is still null at this point, so the TextChanged handlers do not store these
            // "0" values into any Condition.
            numInValue.Text = "0";
            numOutValue.Text = "0";

            TargetSchedule = schedule;
            Target = target;

            // All five menus are emptied before being rebuilt from the current links, so no
            // designer items remain in them.
            ConditionTargetMenu.Items.Clear();

            ComparisonMenu.Items.Clear();

            ControlTargetMenu.Items.Clear();

            OutValueTargetMenu.Items.Clear();

            OutPastValueTargetMenu.Items.Clear();

            // The function node owning this condition: its incoming links feed the condition,
            // comparison and send-value menus, and its outgoing links feed the control-target and
            // past-value menus.
            Node node = FlowManager.GetFunctionNode(Target.TargetFunctionID);

            //選択可能な汎用入力系 ※汎用入力にリンクが来ているものを探す
            foreach (Link link in FlowManager.GetInLinks(node.NodeID))
            {
                //条件対象
                {
                    // Each block declares its own sNode, so each closure captures the start node
                    // of the link in that loop pass.
                    var sNode = link.GetStartNode();
                    var lMI_Input = new ToolStripMenuItem();
                    lMI_Input.Text = sNode.Name;
                    // Picking a new condition source resets the comparison value to "0", so a
                    // threshold entered for the previous source is not kept.
                    lMI_Input.Click += (s, ev) =>
                    {
                        Target.InputNodeID = sNode.NodeID;
                        Target.InValue = "0";
                        DataUpdate();
                    };
                    ConditionTargetMenu.Items.Add(lMI_Input);
                }

                //比較対象
                {
                    var sNode = link.GetStartNode();
                    var lMI_CMP = new ToolStripMenuItem();
                    lMI_CMP.Text = sNode.Name;
                    // Only the comparison node changes here; the operator and InValue are left as
                    // they were.
                    lMI_CMP.Click += (s, ev) =>
                    {
                        Target.ComparisonNodeID = sNode.NodeID;
                        DataUpdate();
                    };
                    ComparisonMenu.Items.Add(lMI_CMP);
                }

                {
                    var sNode = link.GetStartNode();
                    var Item = new ToolStripMenuItem();
                    Item.Text = $"{sNode.Name}";
                    Item.Click += (sender, e) =>
                    {
                        // Send-value sources are taken from the incoming links, the same nodes
                        // offered as condition sources.
                        this.Target.OutValueNodeID = sNode.NodeID;
                        DataUpdate();
                    };
                    this.OutValueTargetMenu.Items.Add(Item);
                }
            }

            // The separator keeps the "無条件で" entry apart from the node entries above it.
            ConditionTargetMenu.Items.Add(new ToolStripSeparator());
            {
                var eMI_None = new ToolStripMenuItem();
                eMI_None.Text = UNSPECIFIED;
                eMI_None.Click += (s, ev) =>
                {
                    // Marks the input and comparison as unspecified, which DataUpdate displays
                    // with the UNSPECIFIED text instead of the placeholder.
                    Target.InputNodeID = Condition.UNSPECIFIED;
                    Target.ComparisonNodeID = Condition.UNSPECIFIED;
                    Target.LogicalOps = null;

                    DataUpdate();
                };
                ConditionTargetMenu.Items.Add(eMI_None);

                // Outgoing links give both the nodes a value can be sent to and the nodes whose
                // past sent value can be reused.
                foreach (var link in FlowManager.GetOutLinks(node.NodeID))
                {
                    {
                        //制御対象
                        var eNode = link.GetEndNode();
                        var Item = new ToolStripMenuItem();
                        Item.Text = $"{eNode.Name}";
                        Item.Click += (sender, e) =>
                        {
                            // Choosing an output node clears any logical operator and resets the
                            // send value to "0"; RefreshAll is then raised so the parent redraws.
                            Target.OutputNodeID = eNode.NodeID;
                            Target.LogicalOps = null;
                            Target.OutValue = "0";

                            DataUpdate();

                            RefreshAll?.Invoke(sender, e);
                        };
                        ControlTargetMenu.Items.Add(Item);

                    }

                    {
                        var eNode = link.GetEndNode();
                        var Item = new ToolStripMenuItem();
                        Item.Text = $"{eNode.Name}";
                        Item.Click += (sender, e) =>
                        {
                            this.Target.OutValueNodeID = eNode.NodeID;
                            DataUpdate();
                        };
                        // The past-value menu lists output nodes, whereas OutValueTargetMenu lists
                        // input nodes; btnOutValueTarget_Click picks between them using
                        // UsePastValue.
                        this.OutPastValueTargetMenu.Items.Add(Item);
                    }
                }
                ControlTargetMenu.Items.Add(new ToolStripSeparator());
                // Each LogicalOperators member becomes an entry below the separator. Picking one
                // sets OutputNodeID to null, so DataUpdate takes the no-send branch and shows the
                // operator's name on the control-target button.
                foreach (var item in Enum.GetValues(typeof(LogicalOperators)))
                {
                    var ops = (LogicalOperators)item;
                    var Item = new ToolStripMenuItem();
                    Item.Text = ops.ToString();
                    Item.Click += (sender, e) =>
                    {
                        Target.OutputNodeID = null;
                        Target.LogicalOps = ops;

                        DataUpdate();

                        RefreshAll?.Invoke(sender, e);
                    };
                    ControlTargetMenu.Items.Add(Item);
                }
            }
            // First render from the Condition passed to the constructor.
            DataUpdate();
        }

        /// <summary>
        /// 最新のデータをもとに表示内容を更新する。
        /// </summary>
        public void DataUpdate()
        {
            // Outside Edit mode the numeric boxes are read-only; the click handlers check the same
            // mode, so the whole line cannot be edited.
            if (ProjectManager.Project.Mode == Project.ProjectMode.Edit)
            {
                this.numInValue.ReadOnly = false;
                this.numOutValue.ReadOnly = false;
            }
            else
            {
                this.numInValue.ReadOnly = true;
                this.numOutValue.ReadOnly = true;
            }

            //汎用入力
            numInValue.Text = Target.InValue;
            //演算子
            btnOperator.Text = Target.ConditionOpt.ToString();
            //制御値
            numOutValue.Text = Target.OutValue;

            #region Condition / If

            // A null input node covers both the explicit "無条件で" choice and a source not chosen
            // yet; the Text line below tells the two apart.
            if (Target.GetInNode() == null)
            {
                //############# 条件無し

                if (Target.InputNodeID == Condition.UNSPECIFIED) { btnConditionTarget.Text = UNSPECIFIED; } else { btnConditionTarget.Text = UNSELECTED_I; }
                // The condition button stretches across the hidden comparison widgets: 525 - 27 =
                // 498 wide with the designer layout.
                btnConditionTarget.Width = lblSoushin.Right - btnConditionTarget.Left;

                numInValue.Visible = false;
                btnCmpSelecter.Visible = false;
                btnComparisonTarget.Visible = false;
                btnOperator.Visible = false;
                lblGa.Visible = false;
                lblToki.Visible = false;
            }
            else
            {
                #region 条件あり

                // Narrowed back so it ends at the "が" label: 169 - 27 = 142 with the designer
                // positions.
                btnConditionTarget.Width = lblGa.Left - btnConditionTarget.Left;
                lblGa.Visible = true;
                btnOperator.Visible = true;
                lblToki.Visible = true;

                //############# 条件アリ

                Node node = Target.GetInNode();

                btnConditionTarget.Text = $"{node.Name}";

                //演算子のメニュー項目
                {
                    // The operator menu is rebuilt on every update because the warning suffix
                    // depends on the current input node's data type.
                    OperatorMenu.Items.Clear();

                    foreach (var item in Enum.GetValues(typeof(Operators)))
                    {
                        var ops = (Operators)item;
                        var Item = new ToolStripMenuItem();
                        Item.Text = ops.ToString();
                        Item.Click += (sender, e) =>
                        {
                            Target.ConditionOpt = ops;
                            DataUpdate();
                        };

                        // Equality and inequality on a decimal-valued input get WARNING appended
                        // to their menu text only; they can still be selected.
                        if (ops == Operators.と等しい || ops == Operators.と異なる)
                        {
                            //小数点の条件を選択した場合の警告
                            if (Target.GetInNodeDataType() == DataTypes.小数値)
                            {
                                Item.Text += WARNING;
                            }
                        }

                        // A separator is added just before the 通信途絶の entry, setting it apart from
                        // the comparison operators.
                        if (ops == Operators.通信途絶の)
                        {
                            OperatorMenu.Items.Add(new ToolStripSeparator());
                        }

                        OperatorMenu.Items.Add(Item);
                    }
                }

                // 通信途絶の needs no comparison value. The operator button grows leftwards over the
                // selector slot: Right 474 - Left 187 gives width 287. Width is set before Left
                // because it uses the current Right.
                if (Target.ConditionOpt == Operators.通信途絶の)
                {
                    btnOperator.Width = btnOperator.Right - btnCmpSelecter.Left;
                    btnOperator.Left = btnCmpSelecter.Left;
                    btnCmpSelecter.Visible = false;

                    numInValue.Visible = false;
                    btnComparisonTarget.Visible = false;
                }
                else
                {
                    // Restores the normal slot just right of the value box: 393 + 2 = 395, width
                    // 77.
                    btnOperator.Left = numInValue.Right + 2;
                    btnOperator.Width = 77;
                    btnCmpSelecter.Visible = true;

                    // Decimals are refused only for an integer node.
                    numInValue.PermitDecimal = (Target.GetInNodeDataType() != DataTypes.整数値);

                    //比較対象取得
                    if (Target.ComparisonNodeID == Condition.UNSPECIFIED)
                    {
                        // UNSPECIFIED here means compare against the fixed value typed in
                        // numInValue.
                        btnComparisonTarget.Visible = false;
                        numInValue.Visible = true;

                        btnCmpSelecter.Text = "固定値";
                    }
                    else
                    {
                        // The placeholder stays when ComparisonNodeID is null or empty, which is
                        // the state btnCmpSelecter_Click leaves before a node is picked.
                        btnComparisonTarget.Text = UNSELECTED_C;
                        if (!String.IsNullOrEmpty(Target.ComparisonNodeID))
                        {
                            var nNode = Target.GetCompNode();
                            btnComparisonTarget.Text = $"{nNode.Name}";
                        }
                        btnComparisonTarget.Visible = true;
                        numInValue.Visible = false;

                        btnCmpSelecter.Text = "機器";
                    }
                }

                #endregion
            }

            #endregion

            #region Send / Then

            // With no output node, the control-target button shows the logical operator if one is
            // set, otherwise the placeholder, and the send widgets are hidden.
            if (String.IsNullOrEmpty(Target.OutputNodeID))
            {
                //############ 送信アクション無し

                if (Target.LogicalOps.HasValue) { btnControlTarget.Text = Target.LogicalOps.ToString(); } else { btnControlTarget.Text = UNSELECTED_O; }
                btnControlTarget.Width = lblSoushin.Right - btnControlTarget.Left;

                lblNi.Visible = false;
                btnOutSelecter.Visible = false;

                numOutValue.Visible = false;
                btnOutValueTarget.Visible = false;
                lblSoushin.Visible = false;
            }
            else
            {
                //############ 送信アクションあり

                Node node = Target.GetOutNode();

                btnControlTarget.Text = $"{node.Name}";
                btnControlTarget.Width = lblNi.Left - btnControlTarget.Left;

                lblNi.Visible = true;

                btnOutSelecter.Visible = true;
                numOutValue.Visible = true;
                btnOutValueTarget.Visible = true;
                lblSoushin.Visible = true;

                // The send value accepts decimals unless the output node is integer-typed.
                numOutValue.PermitDecimal = (Target.GetOutNodeDataType() != DataTypes.整数値);

                //送信値取得
                if (Target.OutValueNodeID == Condition.UNSPECIFIED)
                {
                    btnOutValueTarget.Visible = false;
                    numOutValue.Visible = true;

                    btnOutSelecter.Text = "固定値";
                    lblSoushin.Text = "を送信";
                }
                else
                {
                    // Node-value and past-value modes both keep a node in OutValueNodeID;
                    // UsePastValue alone decides which label is shown.
                    btnOutValueTarget.Text = UNSELECTED_C;
                    if (!String.IsNullOrEmpty(Target.OutValueNodeID))
                    {
                        var nNode = Target.GetOutValueNode();
                        btnOutValueTarget.Text = $"{nNode.Name}";
                    }
                    // In past-value mode the text says the node's previously sent value is sent,
                    // not its current value.
                    if (Target.UsePastValue)
                    {
                        btnOutSelecter.Text = "過去値";
                        lblSoushin.Text = "の前回送信値を送信";
                    }
                    else
                    {
                        btnOutSelecter.Text = "機器";
                        lblSoushin.Text = "の値を送信";
                    }

                    btnOutValueTarget.Visible = true;
                    numOutValue.Visible = false;
                }
            }

            #endregion

            // The up and down buttons are hidden on the lines with the lowest and highest
            // LineNumber; a lone line hides both. Max and Min require ConditionList to hold at
            // least one condition.
            btnDown.Visible = true;
            //最後の行の場合は下に移動させるボタンは表示しない
            if (Target.LineNumber == (this.TargetSchedule.ConditionList.Max(x => x.LineNumber)))
            {
                btnDown.Visible = false;
            }
            btnUp.Visible = true;
            //最初の行の場合は上に移動させるボタンは表示しない
            if (Target.LineNumber == (this.TargetSchedule.ConditionList.Min(x => x.LineNumber)))
            {
                btnUp.Visible = false;
            }

            lblLineNo.Text = (Target.LineNumber + 1).ToString();

            // Refresh repaints right away, so the layout changes made above appear immediately.
            this.Refresh();
        }

        #region Mouse Events

        /// <summary>
        /// 演算子メニューを開く
        /// </summary>
        private void btnOperator_Click(object sender, EventArgs e)
        {
            // Each menu handler opens its menu only in Edit mode.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            Control c = (Control)sender;

            // Offsets (0, c.Height) place the menu directly under the button that was clicked.
            OperatorMenu.Show(c, 0, c.Height);
        }

        /// <summary>
        /// 条件対象のメニューを開く
        /// </summary>
        private void btnConditionTarget_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            Control c = (Control)sender;

            ConditionTargetMenu.Show(c, 0, c.Height);
        }

        /// <summary>
        /// 固定値比較対象 ⇔ 機器参照値比較対象　切り替え
        /// </summary>
        private void btnCmpSelecter_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            // Toggles between fixed value (UNSPECIFIED) and node mode (null). A line that already
            // has a node chosen also goes back to fixed, dropping that node.
            if (Target.ComparisonNodeID != Condition.UNSPECIFIED)
            {
                Target.ComparisonNodeID = Condition.UNSPECIFIED;
            }
            else
            {
                //機器を選択可能にする
                Target.ComparisonNodeID = null;
            }

            DataUpdate();
        }

        /// <summary>
        /// 機器値 ⇒ 固定値 ⇒ 過去値　切り替え
        /// </summary>
        private void btnOutSelecter_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            // Cycles the send value: node → fixed → past → node. Leaving past mode sets
            // OutValueNodeID to null, so a node must be picked again.
            if (Target.UsePastValue)
            {
                Target.OutValueNodeID = null;
                Target.UsePastValue = false;
            }
            else if (Target.OutValueNodeID != Condition.UNSPECIFIED)
            {
                Target.OutValueNodeID = Condition.UNSPECIFIED;
                Target.UsePastValue = false;
            }
            else
            {
                //機器を選択可能にする
                Target.OutValueNodeID = null;
                Target.UsePastValue = true;
            }

            DataUpdate();
        }


        /// <summary>
        /// 比較対象メニューを開く
        /// </summary>
        private void btnComparisonTarget_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            Control c = (Control)sender;

            ComparisonMenu.Show(c, 0, c.Height);
        }

        /// <summary>
        /// 制御対象メニューを開く
        /// </summary>
        private void btnControlTarget_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            Control c = (Control)sender;

            ControlTargetMenu.Show(c, 0, c.Height);
        }
        
        /// <summary>
        /// 送信値対象メニューを開く
        /// </summary>
        private void btnOutValueTarget_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            Control c = (Control)sender;

            // Past mode offers the output nodes and the other modes offer the input nodes,
            // matching the menus the constructor built.
            if(Target.UsePastValue)
            {
                OutPastValueTargetMenu.Show(c, 0, c.Height);
            }
            else
            {
                OutValueTargetMenu.Show(c, 0, c.Height);
            }
        }

        #endregion

        #region Value Changed Event

        /// <summary>
        /// 比較対象値が変更された際はオブジェクトに格納
        /// </summary>
        private void numInValue_TextChanged(object sender, EventArgs e)
        {
            // Also fires when DataUpdate assigns Text; the null check covers construction, and the
            // equality check skips rewriting a value that is unchanged.
            if (Target != null &&
                Target.InValue != numInValue.Text)
            {
                Target.InValue = numInValue.Text;
            }
        }

        /// <summary>
        /// 制御値が変更された際はオブジェクトに格納
        /// </summary>
        private void numOutValue_TextChanged(object sender, EventArgs e)
        {
            if (Target != null &&
                Target.OutValue != numOutValue.Text)
            {
                Target.OutValue = numOutValue.Text;
            }
        }

        #endregion

        /// <summary>
        /// 上に移動
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            // The schedule reorders its conditions. The cursor is then moved up one line height so
            // it stays over the moved line, but never past the parent's top: with height 61 and
            // the cursor at Y 40 in the parent, 40 - 61 < 0, so it moves by 40.
            TargetSchedule.LineUpCondition(Target);

            int offset = this.Height;
            var point = Parent.PointToClient(Cursor.Position);
            offset = (point.Y - offset) < 0 ? point.Y : offset;

            Cursor.Position = new Point(Cursor.Position.X, Cursor.Position.Y - offset);
            //親コンテナの再描画イベントを呼び出し
            RefreshAll?.Invoke(sender, e);
        }

        /// <summary>
        /// 下に移動
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            TargetSchedule.LineDownCondition(Target);
            int offset = this.Height;
            var point = Parent.PointToClient(Cursor.Position);
            // Same idea downwards: the move is shortened so the cursor stops at the parent's
            // bottom edge.
            offset = (point.Y + offset) > Parent.Height ? Parent.Height - point.Y : offset;

            Cursor.Position = new Point(Cursor.Position.X, Cursor.Position.Y + offset);

            //親コンテナの再描画イベントを呼び出し
            RefreshAll?.Invoke(sender, e);
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            // Only the Condition is removed from the schedule; this control stays until the parent
            // handles RefreshAll.
            TargetSchedule.RemoveCondition(Target);

            //親コンテナの再描画イベントを呼び出し
            RefreshAll?.Invoke(sender, e);
        }

        /// <summary>
        /// 行がアクティブになった際に「フォーカス」状態へ
        /// </summary>
        private void ConditionLine_Enter(object sender, EventArgs e)
        {
            // Also wired to clicks on the line number and the trailing labels, so clicking them
            // selects the line.
            if (ProjectManager.Project.Mode != Project.ProjectMode.Edit) { return; }

            //ControlキーがDownでない場合は他の条件行を「非フォーカス」状態に
            if ((System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Control) == 0)
            {
                foreach (var item in this.Parent.Controls)
                {
                    // Siblings that are not ConditionLine instances become null through the as
                    // cast and are skipped.
                    var line = item as ConditionLine;
                    if (line != null && line.IsSelected == true)
                    {
                        line.IsSelected = false;
                    }
                }
            }
            this.IsSelected = true;
        }

        /// <summary>
        /// 「フォーカス時」行の再描画
        /// </summary>
        private void ConditionLine_Paint(object sender, PaintEventArgs e)
        {
            if (this.IsSelected)
            {
                // The selected line gets the focus colour on its number label and a 2-pixel border
                // inset by one pixel.
                lblLineNo.BackColor = Constants.FocusColor;
                using (var p = new Pen(Constants.FocusColor, 2))
                {
                    e.Graphics.DrawRectangle(p, new Rectangle(1, 1, this.Width - 2, this.Height - 2));
                }
            }
            else
            {
                lblLineNo.BackColor = Color.LightSeaGreen;
            }

            //ボタンの色も変更
            btnUp.BackColor = lblLineNo.BackColor;
            // The up and down buttons copy the label colour chosen just above, so they match in
            // both states.
            btnDown.BackColor = lblLineNo.BackColor;
        }
    }
}
