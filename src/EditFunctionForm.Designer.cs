namespace UECSLogicEditor
{
    partial class EditFunctionForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.txtScript = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lstInput = new System.Windows.Forms.ListBox();
            this.lstOutput = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbInterval = new System.Windows.Forms.ComboBox();
            this.lblfootbar = new System.Windows.Forms.Label();
            this.chkAllAvailable = new System.Windows.Forms.CheckBox();
            this.mnuColor = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuDataType = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblRunning = new System.Windows.Forms.Label();
            this.btnModeChange = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlScheduleTab = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSc1 = new System.Windows.Forms.Button();
            this.btnSc2 = new System.Windows.Forms.Button();
            this.btnSc3 = new System.Windows.Forms.Button();
            this.btnSc4 = new System.Windows.Forms.Button();
            this.btnSc5 = new System.Windows.Forms.Button();
            this.btnSc6 = new System.Windows.Forms.Button();
            this.btnSc7 = new System.Windows.Forms.Button();
            this.btnSc8 = new System.Windows.Forms.Button();
            this.picSchedule = new System.Windows.Forms.PictureBox();
            this.lblScTitle = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.pnlScript = new System.Windows.Forms.Panel();
            this.pnlConditionList = new UECSLogicEditor.Controls.DoubleBufferedLayoutPanel();
            this.btnAddLine = new System.Windows.Forms.Button();
            this.btnPaste = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.lblEditTitle = new System.Windows.Forms.Label();
            this.txtScName = new System.Windows.Forms.TextBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.chkDisableSchedule = new System.Windows.Forms.CheckBox();
            this.lblTime2 = new System.Windows.Forms.Label();
            this.lblBaseScMsg = new System.Windows.Forms.Label();
            this.chkUseSchedule = new System.Windows.Forms.CheckBox();
            this.pnlScriptHeader = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlScheduleTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSchedule)).BeginInit();
            this.pnlScript.SuspendLayout();
            this.pnlConditionList.SuspendLayout();
            this.pnlScriptHeader.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(750, 500);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 46);
            this.btCancel.TabIndex = 82;
            this.btCancel.Text = "キャンセル(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btOK.Location = new System.Drawing.Point(644, 500);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 46);
            this.btOK.TabIndex = 81;
            this.btOK.Text = "登録(&E)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // txtScript
            // 
            this.txtScript.AcceptsTab = true;
            this.txtScript.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.txtScript.Location = new System.Drawing.Point(7, 3);
            this.txtScript.Multiline = true;
            this.txtScript.Name = "txtScript";
            this.txtScript.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScript.Size = new System.Drawing.Size(580, 227);
            this.txtScript.TabIndex = 6;
            this.txtScript.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScript_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "表示名";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(12, 28);
            this.tbName.MaxLength = 50;
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(195, 25);
            this.tbName.TabIndex = 1;
            this.tbName.Text = "換気判定";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(116, 18);
            this.label4.TabIndex = 8;
            this.label4.Text = "接続しているセンサ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(128, 18);
            this.label5.TabIndex = 11;
            this.label5.Text = "接続している制御対象";
            // 
            // lstInput
            // 
            this.lstInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstInput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstInput.FormattingEnabled = true;
            this.lstInput.ItemHeight = 20;
            this.lstInput.Items.AddRange(new object[] {
            "温度センサー1",
            "設定値1"});
            this.lstInput.Location = new System.Drawing.Point(3, 49);
            this.lstInput.Name = "lstInput";
            this.lstInput.Size = new System.Drawing.Size(235, 164);
            this.lstInput.TabIndex = 9;
            this.lstInput.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.lstInput.DoubleClick += new System.EventHandler(this.lstInput_DoubleClick);
            // 
            // lstOutput
            // 
            this.lstOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstOutput.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstOutput.FormattingEnabled = true;
            this.lstOutput.ItemHeight = 18;
            this.lstOutput.Items.AddRange(new object[] {
            "換気扇A"});
            this.lstOutput.Location = new System.Drawing.Point(3, 249);
            this.lstOutput.Name = "lstOutput";
            this.lstOutput.Size = new System.Drawing.Size(235, 166);
            this.lstOutput.TabIndex = 12;
            this.lstOutput.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.list_DrawItem);
            this.lstOutput.DoubleClick += new System.EventHandler(this.lstOutput_DoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(219, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 18);
            this.label6.TabIndex = 2;
            this.label6.Text = "表示色";
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnColor.Location = new System.Drawing.Point(222, 28);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(78, 25);
            this.btnColor.TabIndex = 3;
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(418, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 18);
            this.label7.TabIndex = 6;
            this.label7.Text = "概要説明";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(421, 28);
            this.tbDescription.MaxLength = 100;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(431, 25);
            this.tbDescription.TabIndex = 7;
            this.tbDescription.Text = "換気判定";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(310, 11);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 18);
            this.label8.TabIndex = 4;
            this.label8.Text = "処理実行間隔";
            // 
            // cmbInterval
            // 
            this.cmbInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterval.FormattingEnabled = true;
            this.cmbInterval.Items.AddRange(new object[] {
            "1秒間隔",
            "10秒間隔",
            "60秒間隔",
            "(2秒間隔)",
            "(5秒間隔)",
            "(15秒間隔)",
            "(20秒間隔)",
            "(40秒間隔)",
            "(90秒間隔)",
            "(120秒間隔)",
            "(150秒間隔)"});
            this.cmbInterval.Location = new System.Drawing.Point(313, 27);
            this.cmbInterval.Name = "cmbInterval";
            this.cmbInterval.Size = new System.Drawing.Size(94, 26);
            this.cmbInterval.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cmbInterval, "この制御を実行する間隔を秒数で指定します。\r\n括弧「()」括りの設定はUECSに準拠しない非推奨設定です。");
            // 
            // lblfootbar
            // 
            this.lblfootbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblfootbar.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblfootbar.Location = new System.Drawing.Point(11, 492);
            this.lblfootbar.Name = "lblfootbar";
            this.lblfootbar.Size = new System.Drawing.Size(843, 1);
            this.lblfootbar.TabIndex = 39;
            // 
            // chkAllAvailable
            // 
            this.chkAllAvailable.AutoSize = true;
            this.chkAllAvailable.Location = new System.Drawing.Point(3, 3);
            this.chkAllAvailable.Name = "chkAllAvailable";
            this.chkAllAvailable.Size = new System.Drawing.Size(207, 22);
            this.chkAllAvailable.TabIndex = 10;
            this.chkAllAvailable.Text = "センサの通信切断時は実行しない";
            this.chkAllAvailable.UseVisualStyleBackColor = true;
            // 
            // mnuColor
            // 
            this.mnuColor.Name = "contextMenuStrip1";
            this.mnuColor.Size = new System.Drawing.Size(61, 4);
            // 
            // mnuDataType
            // 
            this.mnuDataType.Name = "mnuDataType";
            this.mnuDataType.Size = new System.Drawing.Size(61, 4);
            // 
            // lblRunning
            // 
            this.lblRunning.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRunning.AutoSize = true;
            this.lblRunning.ForeColor = System.Drawing.Color.Red;
            this.lblRunning.Location = new System.Drawing.Point(418, 514);
            this.lblRunning.Name = "lblRunning";
            this.lblRunning.Size = new System.Drawing.Size(200, 18);
            this.lblRunning.TabIndex = 40;
            this.lblRunning.Text = "ロジック実行中は編集できません。";
            this.lblRunning.Visible = false;
            // 
            // btnModeChange
            // 
            this.btnModeChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnModeChange.Location = new System.Drawing.Point(12, 500);
            this.btnModeChange.Name = "btnModeChange";
            this.btnModeChange.Size = new System.Drawing.Size(99, 46);
            this.btnModeChange.TabIndex = 80;
            this.btnModeChange.Text = "モード切替";
            this.btnModeChange.UseVisualStyleBackColor = true;
            this.btnModeChange.Click += new System.EventHandler(this.btnModeChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 18);
            this.label1.TabIndex = 15;
            this.label1.Text = "名称";
            // 
            // pnlScheduleTab
            // 
            this.pnlScheduleTab.Controls.Add(this.btnSc1);
            this.pnlScheduleTab.Controls.Add(this.btnSc2);
            this.pnlScheduleTab.Controls.Add(this.btnSc3);
            this.pnlScheduleTab.Controls.Add(this.btnSc4);
            this.pnlScheduleTab.Controls.Add(this.btnSc5);
            this.pnlScheduleTab.Controls.Add(this.btnSc6);
            this.pnlScheduleTab.Controls.Add(this.btnSc7);
            this.pnlScheduleTab.Controls.Add(this.btnSc8);
            this.pnlScheduleTab.Location = new System.Drawing.Point(259, 139);
            this.pnlScheduleTab.Name = "pnlScheduleTab";
            this.pnlScheduleTab.Size = new System.Drawing.Size(593, 28);
            this.pnlScheduleTab.TabIndex = 42;
            // 
            // btnSc1
            // 
            this.btnSc1.BackColor = System.Drawing.Color.LightGray;
            this.btnSc1.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc1.Location = new System.Drawing.Point(0, 0);
            this.btnSc1.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc1.Name = "btnSc1";
            this.btnSc1.Size = new System.Drawing.Size(72, 29);
            this.btnSc1.TabIndex = 0;
            this.btnSc1.Tag = "0";
            this.btnSc1.Text = "(1) 標準";
            this.btnSc1.UseVisualStyleBackColor = false;
            this.btnSc1.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc2
            // 
            this.btnSc2.BackColor = System.Drawing.Color.SkyBlue;
            this.btnSc2.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc2.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc2.Location = new System.Drawing.Point(74, 0);
            this.btnSc2.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc2.Name = "btnSc2";
            this.btnSc2.Size = new System.Drawing.Size(72, 29);
            this.btnSc2.TabIndex = 1;
            this.btnSc2.Tag = "1";
            this.btnSc2.Text = "(2) 朝";
            this.btnSc2.UseVisualStyleBackColor = false;
            this.btnSc2.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc3
            // 
            this.btnSc3.BackColor = System.Drawing.Color.Aquamarine;
            this.btnSc3.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc3.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc3.Location = new System.Drawing.Point(148, 0);
            this.btnSc3.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc3.Name = "btnSc3";
            this.btnSc3.Size = new System.Drawing.Size(72, 29);
            this.btnSc3.TabIndex = 2;
            this.btnSc3.Tag = "2";
            this.btnSc3.Text = "(3) 午前";
            this.btnSc3.UseVisualStyleBackColor = false;
            this.btnSc3.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc4
            // 
            this.btnSc4.BackColor = System.Drawing.Color.Gold;
            this.btnSc4.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc4.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc4.Location = new System.Drawing.Point(222, 0);
            this.btnSc4.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc4.Name = "btnSc4";
            this.btnSc4.Size = new System.Drawing.Size(72, 29);
            this.btnSc4.TabIndex = 3;
            this.btnSc4.Tag = "3";
            this.btnSc4.Text = "(4) 昼";
            this.btnSc4.UseVisualStyleBackColor = false;
            this.btnSc4.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc5
            // 
            this.btnSc5.BackColor = System.Drawing.Color.MistyRose;
            this.btnSc5.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc5.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc5.Location = new System.Drawing.Point(296, 0);
            this.btnSc5.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc5.Name = "btnSc5";
            this.btnSc5.Size = new System.Drawing.Size(72, 29);
            this.btnSc5.TabIndex = 4;
            this.btnSc5.Tag = "4";
            this.btnSc5.Text = "(5) 午後1";
            this.btnSc5.UseVisualStyleBackColor = false;
            this.btnSc5.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc6
            // 
            this.btnSc6.BackColor = System.Drawing.Color.GreenYellow;
            this.btnSc6.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc6.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc6.Location = new System.Drawing.Point(370, 0);
            this.btnSc6.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc6.Name = "btnSc6";
            this.btnSc6.Size = new System.Drawing.Size(72, 29);
            this.btnSc6.TabIndex = 5;
            this.btnSc6.Tag = "5";
            this.btnSc6.Text = "(6) 午後2";
            this.btnSc6.UseVisualStyleBackColor = false;
            this.btnSc6.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc7
            // 
            this.btnSc7.BackColor = System.Drawing.Color.SandyBrown;
            this.btnSc7.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc7.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc7.Location = new System.Drawing.Point(444, 0);
            this.btnSc7.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc7.Name = "btnSc7";
            this.btnSc7.Size = new System.Drawing.Size(72, 29);
            this.btnSc7.TabIndex = 6;
            this.btnSc7.Tag = "6";
            this.btnSc7.Text = "(7) 夕";
            this.btnSc7.UseVisualStyleBackColor = false;
            this.btnSc7.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // btnSc8
            // 
            this.btnSc8.BackColor = System.Drawing.Color.Plum;
            this.btnSc8.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnSc8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSc8.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSc8.Location = new System.Drawing.Point(518, 0);
            this.btnSc8.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.btnSc8.Name = "btnSc8";
            this.btnSc8.Size = new System.Drawing.Size(72, 29);
            this.btnSc8.TabIndex = 7;
            this.btnSc8.Tag = "7";
            this.btnSc8.Text = "(8) 夜間";
            this.btnSc8.UseVisualStyleBackColor = false;
            this.btnSc8.Click += new System.EventHandler(this.SelectSchedule);
            // 
            // picSchedule
            // 
            this.picSchedule.Location = new System.Drawing.Point(266, 85);
            this.picSchedule.Margin = new System.Windows.Forms.Padding(3, 3, 3, 1);
            this.picSchedule.Name = "picSchedule";
            this.picSchedule.Size = new System.Drawing.Size(576, 53);
            this.picSchedule.TabIndex = 43;
            this.picSchedule.TabStop = false;
            // 
            // lblScTitle
            // 
            this.lblScTitle.AutoSize = true;
            this.lblScTitle.Location = new System.Drawing.Point(263, 64);
            this.lblScTitle.Name = "lblScTitle";
            this.lblScTitle.Size = new System.Drawing.Size(68, 18);
            this.lblScTitle.TabIndex = 13;
            this.lblScTitle.Text = "実行時間帯";
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "HH:mm";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(237, 8);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.ShowUpDown = true;
            this.dtpFrom.Size = new System.Drawing.Size(63, 25);
            this.dtpFrom.TabIndex = 2;
            this.dtpFrom.ValueChanged += new System.EventHandler(this.ScheduleDataChanged);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "HH:mm";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(319, 8);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.ShowUpDown = true;
            this.dtpTo.Size = new System.Drawing.Size(68, 25);
            this.dtpTo.TabIndex = 3;
            this.dtpTo.ValueChanged += new System.EventHandler(this.ScheduleDataChanged);
            // 
            // pnlScript
            // 
            this.pnlScript.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlScript.BackColor = System.Drawing.Color.LightGray;
            this.pnlScript.Controls.Add(this.pnlConditionList);
            this.pnlScript.Controls.Add(this.txtScript);
            this.pnlScript.Controls.Add(this.btnPaste);
            this.pnlScript.Controls.Add(this.btnCopy);
            this.pnlScript.Location = new System.Drawing.Point(259, 226);
            this.pnlScript.Name = "pnlScript";
            this.pnlScript.Size = new System.Drawing.Size(593, 263);
            this.pnlScript.TabIndex = 48;
            // 
            // pnlConditionList
            // 
            this.pnlConditionList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlConditionList.AutoScroll = true;
            this.pnlConditionList.BackColor = System.Drawing.Color.DimGray;
            this.pnlConditionList.Controls.Add(this.btnAddLine);
            this.pnlConditionList.Location = new System.Drawing.Point(7, 47);
            this.pnlConditionList.Name = "pnlConditionList";
            this.pnlConditionList.Padding = new System.Windows.Forms.Padding(1);
            this.pnlConditionList.Size = new System.Drawing.Size(580, 183);
            this.pnlConditionList.TabIndex = 7;
            // 
            // btnAddLine
            // 
            this.btnAddLine.BackColor = System.Drawing.Color.LightGray;
            this.btnAddLine.FlatAppearance.BorderSize = 0;
            this.btnAddLine.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Orange;
            this.btnAddLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLine.Location = new System.Drawing.Point(2, 2);
            this.btnAddLine.Margin = new System.Windows.Forms.Padding(1, 1, 1, 3);
            this.btnAddLine.Name = "btnAddLine";
            this.btnAddLine.Size = new System.Drawing.Size(150, 36);
            this.btnAddLine.TabIndex = 99;
            this.btnAddLine.Text = " 条件行を追加...";
            this.btnAddLine.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddLine.UseVisualStyleBackColor = false;
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPaste.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPaste.Location = new System.Drawing.Point(74, 233);
            this.btnPaste.Name = "btnPaste";
            this.btnPaste.Size = new System.Drawing.Size(62, 27);
            this.btnPaste.TabIndex = 87;
            this.btnPaste.Text = "貼り付け";
            this.toolTip1.SetToolTip(this.btnPaste, "コピーした条件行を条件一覧の末尾に貼り付けます。");
            this.btnPaste.UseVisualStyleBackColor = true;
            this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCopy.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCopy.Location = new System.Drawing.Point(6, 233);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(62, 27);
            this.btnCopy.TabIndex = 86;
            this.btnCopy.Text = "コピー";
            this.toolTip1.SetToolTip(this.btnCopy, "選択中の条件行をコピーします。\r\nCtrlキーを押しながら条件行をクリックすると、複数選択が可能です。");
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // lblEditTitle
            // 
            this.lblEditTitle.AutoSize = true;
            this.lblEditTitle.Location = new System.Drawing.Point(6, 40);
            this.lblEditTitle.Name = "lblEditTitle";
            this.lblEditTitle.Size = new System.Drawing.Size(92, 18);
            this.lblEditTitle.TabIndex = 5;
            this.lblEditTitle.Text = "スクリプト編集";
            // 
            // txtScName
            // 
            this.txtScName.Location = new System.Drawing.Point(44, 8);
            this.txtScName.MaxLength = 4;
            this.txtScName.Name = "txtScName";
            this.txtScName.Size = new System.Drawing.Size(77, 25);
            this.txtScName.TabIndex = 0;
            this.txtScName.Text = "標準";
            this.txtScName.TextChanged += new System.EventHandler(this.ScheduleDataChanged);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(163, 11);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(68, 18);
            this.lblTime.TabIndex = 51;
            this.lblTime.Text = "実行時間帯";
            // 
            // chkDisableSchedule
            // 
            this.chkDisableSchedule.AutoSize = true;
            this.chkDisableSchedule.Location = new System.Drawing.Point(405, 10);
            this.chkDisableSchedule.Name = "chkDisableSchedule";
            this.chkDisableSchedule.Size = new System.Drawing.Size(183, 22);
            this.chkDisableSchedule.TabIndex = 4;
            this.chkDisableSchedule.Text = "このスケジュールを一時停止";
            this.chkDisableSchedule.UseVisualStyleBackColor = true;
            this.chkDisableSchedule.CheckedChanged += new System.EventHandler(this.ScheduleDataChanged);
            // 
            // lblTime2
            // 
            this.lblTime2.AutoSize = true;
            this.lblTime2.Location = new System.Drawing.Point(300, 11);
            this.lblTime2.Name = "lblTime2";
            this.lblTime2.Size = new System.Drawing.Size(20, 18);
            this.lblTime2.TabIndex = 50;
            this.lblTime2.Text = "～";
            // 
            // lblBaseScMsg
            // 
            this.lblBaseScMsg.AutoSize = true;
            this.lblBaseScMsg.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblBaseScMsg.Location = new System.Drawing.Point(130, 11);
            this.lblBaseScMsg.Name = "lblBaseScMsg";
            this.lblBaseScMsg.Size = new System.Drawing.Size(380, 18);
            this.lblBaseScMsg.TabIndex = 1;
            this.lblBaseScMsg.Text = "※スケジュールが設定されていない時間帯はこの処理が実行されます\r\n";
            // 
            // chkUseSchedule
            // 
            this.chkUseSchedule.AutoSize = true;
            this.chkUseSchedule.Location = new System.Drawing.Point(583, 63);
            this.chkUseSchedule.Name = "chkUseSchedule";
            this.chkUseSchedule.Size = new System.Drawing.Size(267, 22);
            this.chkUseSchedule.TabIndex = 83;
            this.chkUseSchedule.Text = "時間帯によって実行するスクリプトを変える";
            this.chkUseSchedule.UseVisualStyleBackColor = true;
            this.chkUseSchedule.CheckedChanged += new System.EventHandler(this.chkUseSchedule_CheckedChanged);
            // 
            // pnlScriptHeader
            // 
            this.pnlScriptHeader.Controls.Add(this.lblEditTitle);
            this.pnlScriptHeader.Controls.Add(this.label1);
            this.pnlScriptHeader.Controls.Add(this.txtScName);
            this.pnlScriptHeader.Controls.Add(this.lblTime2);
            this.pnlScriptHeader.Controls.Add(this.lblTime);
            this.pnlScriptHeader.Controls.Add(this.chkDisableSchedule);
            this.pnlScriptHeader.Controls.Add(this.dtpFrom);
            this.pnlScriptHeader.Controls.Add(this.dtpTo);
            this.pnlScriptHeader.Controls.Add(this.lblBaseScMsg);
            this.pnlScriptHeader.Location = new System.Drawing.Point(259, 167);
            this.pnlScriptHeader.Name = "pnlScriptHeader";
            this.pnlScriptHeader.Size = new System.Drawing.Size(593, 61);
            this.pnlScriptHeader.TabIndex = 84;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.chkAllAvailable, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstOutput, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lstInput, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 61);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(241, 428);
            this.tableLayoutPanel1.TabIndex = 85;
            // 
            // EditFunctionForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(862, 555);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlScriptHeader);
            this.Controls.Add(this.pnlScript);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.cmbInterval);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.lblScTitle);
            this.Controls.Add(this.picSchedule);
            this.Controls.Add(this.pnlScheduleTab);
            this.Controls.Add(this.btnModeChange);
            this.Controls.Add(this.lblRunning);
            this.Controls.Add(this.lblfootbar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.chkUseSchedule);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(878, 1000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(878, 594);
            this.Name = "EditFunctionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "制御編集";
            this.Load += new System.EventHandler(this.EditFunctionForm_Load);
            this.pnlScheduleTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSchedule)).EndInit();
            this.pnlScript.ResumeLayout(false);
            this.pnlScript.PerformLayout();
            this.pnlConditionList.ResumeLayout(false);
            this.pnlScriptHeader.ResumeLayout(false);
            this.pnlScriptHeader.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.TextBox txtScript;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lstInput;
        private System.Windows.Forms.ListBox lstOutput;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbInterval;
        private System.Windows.Forms.Label lblfootbar;
        private System.Windows.Forms.CheckBox chkAllAvailable;
        private System.Windows.Forms.ContextMenuStrip mnuColor;
        private System.Windows.Forms.ContextMenuStrip mnuDataType;
        private System.Windows.Forms.Label lblRunning;
        private System.Windows.Forms.Button btnModeChange;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel pnlScheduleTab;
        private System.Windows.Forms.Button btnSc1;
        private System.Windows.Forms.PictureBox picSchedule;
        private System.Windows.Forms.Label lblScTitle;
        private System.Windows.Forms.Button btnSc2;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Panel pnlScript;
        private System.Windows.Forms.Button btnSc3;
        private System.Windows.Forms.CheckBox chkDisableSchedule;
        private System.Windows.Forms.Label lblTime2;
        private System.Windows.Forms.Label lblTime;
        private UECSLogicEditor.Controls.DoubleBufferedLayoutPanel pnlConditionList;
        private System.Windows.Forms.Button btnSc4;
        private System.Windows.Forms.Button btnSc5;
        private System.Windows.Forms.Button btnSc6;
        private System.Windows.Forms.Button btnSc7;
        private System.Windows.Forms.Button btnSc8;
        private System.Windows.Forms.TextBox txtScName;
        private System.Windows.Forms.Button btnAddLine;
        private System.Windows.Forms.Label lblBaseScMsg;
        private System.Windows.Forms.Label lblEditTitle;
        private System.Windows.Forms.CheckBox chkUseSchedule;
        private System.Windows.Forms.Panel pnlScriptHeader;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnPaste;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
