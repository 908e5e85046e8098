namespace UECSLogicEditor
{
	partial class MainForm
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
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.pnHeader = new System.Windows.Forms.Panel();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnDummy = new System.Windows.Forms.Button();
			this.pnlHeaderLine = new System.Windows.Forms.Panel();
			this.btnStart = new System.Windows.Forms.Button();
			this.pnProjectInfo = new System.Windows.Forms.Panel();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.cbIPAddress = new System.Windows.Forms.ComboBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.txtTargetName = new System.Windows.Forms.TextBox();
			this.txtUECSVer = new System.Windows.Forms.TextBox();
			this.txtDataPort = new UECSLogicEditor.Controls.NumericBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.txtScanPort = new UECSLogicEditor.Controls.NumericBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLogicMode = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAddDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSearchDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRemoveDevice = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuAddFunc = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEditFunc = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReleaseLink = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRemoveFunc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.切り取りToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.コピーCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.貼り付けPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuRunTest = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCheckReceive = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSettingOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelpOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.MainPanel = new System.Windows.Forms.SplitContainer();
			this.SidePanel = new System.Windows.Forms.SplitContainer();
			this.pnDeviceList = new System.Windows.Forms.FlowLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.btSearchDevice = new System.Windows.Forms.Button();
			this.btnDetailMode = new System.Windows.Forms.Button();
			this.btRemoveDevice = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.btAddDevice = new System.Windows.Forms.Button();
			this.VarPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.pnLogicFlow = new UECSLogicEditor.Controls.DoubleBufferedPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btRemoveFunc = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.btAddFunc = new System.Windows.Forms.Button();
			this.ttDeviceTips = new System.Windows.Forms.ToolTip(this.components);
			this.pnStatus = new System.Windows.Forms.Panel();
			this.btnStatus = new System.Windows.Forms.Button();
			this.picInfo = new System.Windows.Forms.PictureBox();
			this.lbStatus = new System.Windows.Forms.Label();
			this.DeviceMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuEditDevice2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRemoveDevice2 = new System.Windows.Forms.ToolStripMenuItem();
			this.NodeMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuEditFunc2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReleaseLink2 = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuRemoveFunc2 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.ElapseTimer = new System.Windows.Forms.Timer(this.components);
			this.pnHeader.SuspendLayout();
			this.pnProjectInfo.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.MainPanel)).BeginInit();
			this.MainPanel.Panel1.SuspendLayout();
			this.MainPanel.Panel2.SuspendLayout();
			this.MainPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SidePanel)).BeginInit();
			this.SidePanel.Panel1.SuspendLayout();
			this.SidePanel.Panel2.SuspendLayout();
			this.SidePanel.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnStatus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
			this.DeviceMenu.SuspendLayout();
			this.NodeMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnHeader
			// 
			this.pnHeader.BackColor = System.Drawing.SystemColors.Window;
			this.pnHeader.Controls.Add(this.btnStop);
			this.pnHeader.Controls.Add(this.btnDummy);
			this.pnHeader.Controls.Add(this.pnlHeaderLine);
			this.pnHeader.Controls.Add(this.btnStart);
			this.pnHeader.Controls.Add(this.pnProjectInfo);
			this.pnHeader.Controls.Add(this.lblStatus);
			this.pnHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnHeader.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.pnHeader.Location = new System.Drawing.Point(0, 25);
			this.pnHeader.Margin = new System.Windows.Forms.Padding(0);
			this.pnHeader.Name = "pnHeader";
			this.pnHeader.Size = new System.Drawing.Size(1022, 72);
			this.pnHeader.TabIndex = 1;
			// 
			// btnStop
			// 
			this.btnStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(176)))));
			this.btnStop.FlatAppearance.BorderSize = 0;
			this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Salmon;
			this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStop.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStop.ForeColor = System.Drawing.Color.White;
			this.btnStop.Image = global::UECSLogicEditor.Properties.Resources.stop;
			this.btnStop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStop.Location = new System.Drawing.Point(88, 3);
			this.btnStop.Name = "btnStop";
			this.btnStop.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.btnStop.Size = new System.Drawing.Size(84, 39);
			this.btnStop.TabIndex = 1;
			this.btnStop.Text = "停止";
			this.btnStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.btnStop, "ロジックの実行を停止します。\r\nCtrl+Enterキーでも実行/停止を切り替え可能です。");
			this.btnStop.UseVisualStyleBackColor = false;
			this.btnStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStop_MouseClick);
			this.btnStop.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnModeChange_PreviewKeyDown);
			// 
			// btnDummy
			// 
			this.btnDummy.Location = new System.Drawing.Point(197, 56);
			this.btnDummy.Name = "btnDummy";
			this.btnDummy.Size = new System.Drawing.Size(10, 10);
			this.btnDummy.TabIndex = 0;
			this.btnDummy.Text = "テスト";
			this.toolTip1.SetToolTip(this.btnDummy, "ロジックフローを1回実行し、動作を確認します。");
			this.btnDummy.UseVisualStyleBackColor = true;
			// 
			// pnlHeaderLine
			// 
			this.pnlHeaderLine.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlHeaderLine.Location = new System.Drawing.Point(0, 69);
			this.pnlHeaderLine.Name = "pnlHeaderLine";
			this.pnlHeaderLine.Size = new System.Drawing.Size(1022, 3);
			this.pnlHeaderLine.TabIndex = 1;
			// 
			// btnStart
			// 
			this.btnStart.BackColor = System.Drawing.Color.Turquoise;
			this.btnStart.FlatAppearance.BorderSize = 0;
			this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Turquoise;
			this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnStart.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.btnStart.ForeColor = System.Drawing.Color.White;
			this.btnStart.Image = global::UECSLogicEditor.Properties.Resources.start;
			this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStart.Location = new System.Drawing.Point(3, 3);
			this.btnStart.Name = "btnStart";
			this.btnStart.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
			this.btnStart.Size = new System.Drawing.Size(84, 39);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = "開始";
			this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.btnStart, "ロジックの実行を開始します。\r\nCtrl+Enterキーでも実行/停止を切り替え可能です。");
			this.btnStart.UseVisualStyleBackColor = false;
			this.btnStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnStart_MouseClick);
			this.btnStart.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.btnModeChange_PreviewKeyDown);
			// 
			// pnProjectInfo
			// 
			this.pnProjectInfo.Controls.Add(this.txtProjectName);
			this.pnProjectInfo.Controls.Add(this.cbIPAddress);
			this.pnProjectInfo.Controls.Add(this.btnCheck);
			this.pnProjectInfo.Controls.Add(this.txtTargetName);
			this.pnProjectInfo.Controls.Add(this.txtUECSVer);
			this.pnProjectInfo.Controls.Add(this.txtDataPort);
			this.pnProjectInfo.Controls.Add(this.btnTest);
			this.pnProjectInfo.Controls.Add(this.txtScanPort);
			this.pnProjectInfo.Controls.Add(this.label3);
			this.pnProjectInfo.Controls.Add(this.label4);
			this.pnProjectInfo.Controls.Add(this.label5);
			this.pnProjectInfo.Controls.Add(this.label7);
			this.pnProjectInfo.Controls.Add(this.label6);
			this.pnProjectInfo.Location = new System.Drawing.Point(211, 3);
			this.pnProjectInfo.Name = "pnProjectInfo";
			this.pnProjectInfo.Size = new System.Drawing.Size(719, 63);
			this.pnProjectInfo.TabIndex = 2;
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(81, 6);
			this.txtProjectName.MaxLength = 50;
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(235, 24);
			this.txtProjectName.TabIndex = 1;
			// 
			// cbIPAddress
			// 
			this.cbIPAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIPAddress.FormattingEnabled = true;
			this.cbIPAddress.Location = new System.Drawing.Point(264, 34);
			this.cbIPAddress.Name = "cbIPAddress";
			this.cbIPAddress.Size = new System.Drawing.Size(111, 25);
			this.cbIPAddress.TabIndex = 7;
			// 
			// btnCheck
			// 
			this.btnCheck.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Tomato;
			this.btnCheck.Location = new System.Drawing.Point(629, 31);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(84, 29);
			this.btnCheck.TabIndex = 12;
			this.btnCheck.Text = "受信チェック";
			this.toolTip1.SetToolTip(this.btnCheck, "CCMの受信テストを実行します。");
			this.btnCheck.UseVisualStyleBackColor = true;
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// txtTargetName
			// 
			this.txtTargetName.Location = new System.Drawing.Point(389, 6);
			this.txtTargetName.MaxLength = 50;
			this.txtTargetName.Name = "txtTargetName";
			this.txtTargetName.Size = new System.Drawing.Size(234, 24);
			this.txtTargetName.TabIndex = 3;
			// 
			// txtUECSVer
			// 
			this.txtUECSVer.Location = new System.Drawing.Point(81, 34);
			this.txtUECSVer.Name = "txtUECSVer";
			this.txtUECSVer.ReadOnly = true;
			this.txtUECSVer.Size = new System.Drawing.Size(74, 24);
			this.txtUECSVer.TabIndex = 5;
			// 
			// txtDataPort
			// 
			this.txtDataPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtDataPort.Location = new System.Drawing.Point(527, 34);
			this.txtDataPort.MaxLength = 6;
			this.txtDataPort.Name = "txtDataPort";
			this.txtDataPort.PermitDecimal = false;
			this.txtDataPort.PermitMinus = false;
			this.txtDataPort.Size = new System.Drawing.Size(46, 24);
			this.txtDataPort.TabIndex = 9;
			this.txtDataPort.Text = "16520";
			this.txtDataPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnTest
			// 
			this.btnTest.Location = new System.Drawing.Point(629, 3);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(84, 29);
			this.btnTest.TabIndex = 11;
			this.btnTest.Text = "テスト";
			this.toolTip1.SetToolTip(this.btnTest, "ロジックフローを1回実行し、動作を確認します。");
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// txtScanPort
			// 
			this.txtScanPort.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtScanPort.Location = new System.Drawing.Point(577, 34);
			this.txtScanPort.MaxLength = 6;
			this.txtScanPort.Name = "txtScanPort";
			this.txtScanPort.PermitDecimal = false;
			this.txtScanPort.PermitMinus = false;
			this.txtScanPort.Size = new System.Drawing.Size(46, 24);
			this.txtScanPort.TabIndex = 10;
			this.txtScanPort.Text = "16520";
			this.txtScanPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(5, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 17);
			this.label3.TabIndex = 0;
			this.label3.Text = "ロジック名称";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(324, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 17);
			this.label4.TabIndex = 2;
			this.label4.Text = "対象拠点名";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(392, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(133, 17);
			this.label5.TabIndex = 8;
			this.label5.Text = "ポート(送受信/スキャン)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(18, 37);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 17);
			this.label7.TabIndex = 4;
			this.label7.Text = "UECS Ver.";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(166, 37);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(96, 17);
			this.label6.TabIndex = 6;
			this.label6.Text = "対象ネットワーク";
			// 
			// lblStatus
			// 
			this.lblStatus.BackColor = System.Drawing.Color.WhiteSmoke;
			this.lblStatus.Location = new System.Drawing.Point(3, 43);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(169, 23);
			this.lblStatus.TabIndex = 0;
			this.lblStatus.Text = "編集モード";
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.SystemColors.Window;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuMode,
			this.mnuEdit,
			this.mnuSettingOpen,
			this.mnuHelp});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 3, 0, 3);
			this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.menuStrip1.Size = new System.Drawing.Size(1022, 25);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuNew,
			this.mnuOpen,
			this.toolStripSeparator1,
			this.mnuSave,
			this.mnuSaveAs,
			this.mnuExport,
			this.toolStripMenuItem1,
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(67, 19);
			this.mnuFile.Text = "ファイル(&F)";
			// 
			// mnuNew
			// 
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.Size = new System.Drawing.Size(177, 22);
			this.mnuNew.Text = "新規ロジック作成(&N)";
			this.mnuNew.Click += new System.EventHandler(this.mnuNew_Click);
			// 
			// mnuOpen
			// 
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Size = new System.Drawing.Size(177, 22);
			this.mnuOpen.Text = "ロジックを開く";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(174, 6);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuSave.Size = new System.Drawing.Size(177, 22);
			this.mnuSave.Text = "保存(&S)";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// mnuSaveAs
			// 
			this.mnuSaveAs.Name = "mnuSaveAs";
			this.mnuSaveAs.Size = new System.Drawing.Size(177, 22);
			this.mnuSaveAs.Text = "名前を付けて保存(&A)";
			this.mnuSaveAs.Click += new System.EventHandler(this.mnuSaveAs_Click);
			// 
			// mnuExport
			// 
			this.mnuExport.Enabled = false;
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(177, 22);
			this.mnuExport.Text = "ロジックをエクスポート";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(174, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(177, 22);
			this.mnuExit.Text = "終了(&X)";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuMode
			// 
			this.mnuMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuEditMode,
			this.mnuLogicMode});
			this.mnuMode.Name = "mnuMode";
			this.mnuMode.Size = new System.Drawing.Size(63, 19);
			this.mnuMode.Text = "モード(&M)";
			// 
			// mnuEditMode
			// 
			this.mnuEditMode.Name = "mnuEditMode";
			this.mnuEditMode.Size = new System.Drawing.Size(149, 22);
			this.mnuEditMode.Text = "編集/テスト(&E)";
			this.mnuEditMode.Click += new System.EventHandler(this.EditModeClickEvent);
			// 
			// mnuLogicMode
			// 
			this.mnuLogicMode.Name = "mnuLogicMode";
			this.mnuLogicMode.Size = new System.Drawing.Size(149, 22);
			this.mnuLogicMode.Text = "ロジック実行(&R)";
			this.mnuLogicMode.Click += new System.EventHandler(this.RunModeClickEvent);
			// 
			// mnuEdit
			// 
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuAddDevice,
			this.mnuSearchDevice,
			this.mnuEditDevice,
			this.mnuRemoveDevice,
			this.toolStripSeparator2,
			this.mnuAddFunc,
			this.mnuEditFunc,
			this.mnuReleaseLink,
			this.mnuRemoveFunc,
			this.toolStripSeparator3,
			this.切り取りToolStripMenuItem,
			this.コピーCToolStripMenuItem,
			this.貼り付けPToolStripMenuItem,
			this.toolStripSeparator4,
			this.mnuRunTest,
			this.mnuCheckReceive});
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(57, 19);
			this.mnuEdit.Text = "編集(&E)";
			// 
			// mnuAddDevice
			// 
			this.mnuAddDevice.Name = "mnuAddDevice";
			this.mnuAddDevice.Size = new System.Drawing.Size(180, 22);
			this.mnuAddDevice.Text = "接続機器を追加…(&A)";
			this.mnuAddDevice.Click += new System.EventHandler(this.AddDeviceEvent);
			// 
			// mnuSearchDevice
			// 
			this.mnuSearchDevice.Name = "mnuSearchDevice";
			this.mnuSearchDevice.Size = new System.Drawing.Size(180, 22);
			this.mnuSearchDevice.Text = "機器を検索…(&S)";
			this.mnuSearchDevice.Click += new System.EventHandler(this.SearchDeviceEvent);
			// 
			// mnuEditDevice
			// 
			this.mnuEditDevice.Name = "mnuEditDevice";
			this.mnuEditDevice.Size = new System.Drawing.Size(180, 22);
			this.mnuEditDevice.Text = "接続機器を編集...(&E)";
			this.mnuEditDevice.Click += new System.EventHandler(this.EditDeviceEvent);
			// 
			// mnuRemoveDevice
			// 
			this.mnuRemoveDevice.Name = "mnuRemoveDevice";
			this.mnuRemoveDevice.Size = new System.Drawing.Size(180, 22);
			this.mnuRemoveDevice.Text = "接続機器を削除(&D)";
			this.mnuRemoveDevice.Click += new System.EventHandler(this.RemoveDeviceEvent);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
			// 
			// mnuAddFunc
			// 
			this.mnuAddFunc.Name = "mnuAddFunc";
			this.mnuAddFunc.Size = new System.Drawing.Size(180, 22);
			this.mnuAddFunc.Text = "制御を追加…(&F)";
			this.mnuAddFunc.Click += new System.EventHandler(this.AddFunctionEvent);
			// 
			// mnuEditFunc
			// 
			this.mnuEditFunc.Name = "mnuEditFunc";
			this.mnuEditFunc.Size = new System.Drawing.Size(180, 22);
			this.mnuEditFunc.Text = "制御を編集...(&T)";
			this.mnuEditFunc.Click += new System.EventHandler(this.EditFunctionEvent);
			// 
			// mnuReleaseLink
			// 
			this.mnuReleaseLink.Name = "mnuReleaseLink";
			this.mnuReleaseLink.Size = new System.Drawing.Size(180, 22);
			this.mnuReleaseLink.Text = "接続を解除(&R)";
			this.mnuReleaseLink.Click += new System.EventHandler(this.RemoveLinkEvent);
			// 
			// mnuRemoveFunc
			// 
			this.mnuRemoveFunc.Name = "mnuRemoveFunc";
			this.mnuRemoveFunc.Size = new System.Drawing.Size(180, 22);
			this.mnuRemoveFunc.Text = "制御を削除(&L)";
			this.mnuRemoveFunc.Click += new System.EventHandler(this.RemoveFunctionEvent);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
			// 
			// 切り取りToolStripMenuItem
			// 
			this.切り取りToolStripMenuItem.Name = "切り取りToolStripMenuItem";
			this.切り取りToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.切り取りToolStripMenuItem.Text = "切り取り(&T)";
			this.切り取りToolStripMenuItem.Visible = false;
			// 
			// コピーCToolStripMenuItem
			// 
			this.コピーCToolStripMenuItem.Name = "コピーCToolStripMenuItem";
			this.コピーCToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.コピーCToolStripMenuItem.Text = "コピー(&C)";
			this.コピーCToolStripMenuItem.Visible = false;
			// 
			// 貼り付けPToolStripMenuItem
			// 
			this.貼り付けPToolStripMenuItem.Name = "貼り付けPToolStripMenuItem";
			this.貼り付けPToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.貼り付けPToolStripMenuItem.Text = "貼り付け(&P)";
			this.貼り付けPToolStripMenuItem.Visible = false;
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
			this.toolStripSeparator4.Visible = false;
			// 
			// mnuRunTest
			// 
			this.mnuRunTest.Name = "mnuRunTest";
			this.mnuRunTest.Size = new System.Drawing.Size(180, 22);
			this.mnuRunTest.Text = "テスト実行";
			this.mnuRunTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// mnuCheckReceive
			// 
			this.mnuCheckReceive.Name = "mnuCheckReceive";
			this.mnuCheckReceive.Size = new System.Drawing.Size(180, 22);
			this.mnuCheckReceive.Text = "受信チェック";
			this.mnuCheckReceive.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// mnuSettingOpen
			// 
			this.mnuSettingOpen.Name = "mnuSettingOpen";
			this.mnuSettingOpen.Size = new System.Drawing.Size(57, 19);
			this.mnuSettingOpen.Text = "設定(&S)";
			this.mnuSettingOpen.Click += new System.EventHandler(this.mnuSettingOpen_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuHelpOpen,
			this.mnuAbout});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(65, 19);
			this.mnuHelp.Text = "ヘルプ(&H)";
			// 
			// mnuHelpOpen
			// 
			this.mnuHelpOpen.Name = "mnuHelpOpen";
			this.mnuHelpOpen.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.mnuHelpOpen.Size = new System.Drawing.Size(214, 22);
			this.mnuHelpOpen.Text = "ヘルプの表示(&V)";
			this.mnuHelpOpen.Click += new System.EventHandler(this.mnuHelp_Click);
			// 
			// mnuAbout
			// 
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(214, 22);
			this.mnuAbout.Text = "このアプリケーションについて(&A)";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// MainPanel
			// 
			this.MainPanel.BackColor = System.Drawing.SystemColors.Menu;
			this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.MainPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.MainPanel.Location = new System.Drawing.Point(0, 97);
			this.MainPanel.Name = "MainPanel";
			// 
			// MainPanel.Panel1
			// 
			this.MainPanel.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.MainPanel.Panel1.Controls.Add(this.SidePanel);
			this.MainPanel.Panel1.Padding = new System.Windows.Forms.Padding(2, 2, 0, 2);
			this.MainPanel.Panel1MinSize = 188;
			// 
			// MainPanel.Panel2
			// 
			this.MainPanel.Panel2.BackColor = System.Drawing.SystemColors.Control;
			this.MainPanel.Panel2.Controls.Add(this.pnLogicFlow);
			this.MainPanel.Panel2.Controls.Add(this.panel2);
			this.MainPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 2, 2, 2);
			this.MainPanel.Size = new System.Drawing.Size(1022, 466);
			this.MainPanel.SplitterDistance = 276;
			this.MainPanel.SplitterWidth = 3;
			this.MainPanel.TabIndex = 4;
			// 
			// SidePanel
			// 
			this.SidePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SidePanel.Location = new System.Drawing.Point(2, 2);
			this.SidePanel.Name = "SidePanel";
			this.SidePanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SidePanel.Panel1
			// 
			this.SidePanel.Panel1.Controls.Add(this.pnDeviceList);
			this.SidePanel.Panel1.Controls.Add(this.panel3);
			// 
			// SidePanel.Panel2
			// 
			this.SidePanel.Panel2.BackColor = System.Drawing.SystemColors.ScrollBar;
			this.SidePanel.Panel2.Controls.Add(this.VarPanel);
			this.SidePanel.Panel2.Controls.Add(this.panel4);
			this.SidePanel.Size = new System.Drawing.Size(274, 462);
			this.SidePanel.SplitterDistance = 329;
			this.SidePanel.TabIndex = 0;
			// 
			// pnDeviceList
			// 
			this.pnDeviceList.AllowDrop = true;
			this.pnDeviceList.AutoScroll = true;
			this.pnDeviceList.BackColor = System.Drawing.Color.DimGray;
			this.pnDeviceList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnDeviceList.Location = new System.Drawing.Point(0, 32);
			this.pnDeviceList.Margin = new System.Windows.Forms.Padding(0);
			this.pnDeviceList.Name = "pnDeviceList";
			this.pnDeviceList.Padding = new System.Windows.Forms.Padding(1);
			this.pnDeviceList.Size = new System.Drawing.Size(274, 297);
			this.pnDeviceList.TabIndex = 1;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Window;
			this.panel3.Controls.Add(this.btSearchDevice);
			this.panel3.Controls.Add(this.btnDetailMode);
			this.panel3.Controls.Add(this.btRemoveDevice);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.btAddDevice);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(274, 32);
			this.panel3.TabIndex = 0;
			// 
			// btSearchDevice
			// 
			this.btSearchDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btSearchDevice.FlatAppearance.BorderSize = 0;
			this.btSearchDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btSearchDevice.Image = global::UECSLogicEditor.Properties.Resources.検索;
			this.btSearchDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btSearchDevice.Location = new System.Drawing.Point(160, 3);
			this.btSearchDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btSearchDevice.Name = "btSearchDevice";
			this.btSearchDevice.Size = new System.Drawing.Size(34, 28);
			this.btSearchDevice.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btSearchDevice, "機器を検索します。");
			this.btSearchDevice.UseVisualStyleBackColor = true;
			this.btSearchDevice.Click += new System.EventHandler(this.SearchDeviceEvent);
			// 
			// btnDetailMode
			// 
			this.btnDetailMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btnDetailMode.FlatAppearance.BorderSize = 0;
			this.btnDetailMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnDetailMode.Image = ((System.Drawing.Image)(resources.GetObject("btnDetailMode.Image")));
			this.btnDetailMode.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnDetailMode.Location = new System.Drawing.Point(3, 3);
			this.btnDetailMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnDetailMode.Name = "btnDetailMode";
			this.btnDetailMode.Size = new System.Drawing.Size(34, 28);
			this.btnDetailMode.TabIndex = 0;
			this.toolTip1.SetToolTip(this.btnDetailMode, "機器情報の表示形式を切り替えます。");
			this.btnDetailMode.UseVisualStyleBackColor = true;
			this.btnDetailMode.Click += new System.EventHandler(this.btnDetailMode_Click);
			// 
			// btRemoveDevice
			// 
			this.btRemoveDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btRemoveDevice.FlatAppearance.BorderSize = 0;
			this.btRemoveDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRemoveDevice.Image = global::UECSLogicEditor.Properties.Resources.削除;
			this.btRemoveDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btRemoveDevice.Location = new System.Drawing.Point(234, 3);
			this.btRemoveDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btRemoveDevice.Name = "btRemoveDevice";
			this.btRemoveDevice.Size = new System.Drawing.Size(34, 28);
			this.btRemoveDevice.TabIndex = 3;
			this.toolTip1.SetToolTip(this.btRemoveDevice, "選択中の機器を削除します。");
			this.btRemoveDevice.UseVisualStyleBackColor = true;
			this.btRemoveDevice.Click += new System.EventHandler(this.RemoveDeviceEvent);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(40, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(117, 28);
			this.label1.TabIndex = 0;
			this.label1.Text = "接続機器";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btAddDevice
			// 
			this.btAddDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btAddDevice.FlatAppearance.BorderSize = 0;
			this.btAddDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAddDevice.Image = global::UECSLogicEditor.Properties.Resources.追加2;
			this.btAddDevice.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btAddDevice.Location = new System.Drawing.Point(195, 3);
			this.btAddDevice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btAddDevice.Name = "btAddDevice";
			this.btAddDevice.Size = new System.Drawing.Size(34, 28);
			this.btAddDevice.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btAddDevice, "機器を追加します。");
			this.btAddDevice.UseVisualStyleBackColor = true;
			this.btAddDevice.Click += new System.EventHandler(this.AddDeviceEvent);
			// 
			// VarPanel
			// 
			this.VarPanel.AutoScroll = true;
			this.VarPanel.BackColor = System.Drawing.Color.DarkGray;
			this.VarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.VarPanel.Location = new System.Drawing.Point(0, 24);
			this.VarPanel.Name = "VarPanel";
			this.VarPanel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.VarPanel.Size = new System.Drawing.Size(274, 105);
			this.VarPanel.TabIndex = 12;
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.Window;
			this.panel4.Controls.Add(this.label8);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(274, 24);
			this.panel4.TabIndex = 11;
			// 
			// label8
			// 
			this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label8.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label8.Location = new System.Drawing.Point(0, 0);
			this.label8.Margin = new System.Windows.Forms.Padding(0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(274, 24);
			this.label8.TabIndex = 0;
			this.label8.Text = "共通変数一覧";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnLogicFlow
			// 
			this.pnLogicFlow.AllowDrop = true;
			this.pnLogicFlow.AutoScroll = true;
			this.pnLogicFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(144)))), ((int)(((byte)(144)))));
			this.pnLogicFlow.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnLogicFlow.Location = new System.Drawing.Point(0, 34);
			this.pnLogicFlow.Name = "pnLogicFlow";
			this.pnLogicFlow.Size = new System.Drawing.Size(741, 430);
			this.pnLogicFlow.TabIndex = 0;
			this.pnLogicFlow.DragDrop += new System.Windows.Forms.DragEventHandler(this.pnLogicFlow_DragDrop);
			this.pnLogicFlow.DragEnter += new System.Windows.Forms.DragEventHandler(this.pnLogicFlow_DragEnter);
			this.pnLogicFlow.Paint += new System.Windows.Forms.PaintEventHandler(this.pnLogicFlow_Paint);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.SystemColors.Window;
			this.panel2.Controls.Add(this.btRemoveFunc);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.btAddFunc);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(741, 32);
			this.panel2.TabIndex = 0;
			// 
			// btRemoveFunc
			// 
			this.btRemoveFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btRemoveFunc.FlatAppearance.BorderSize = 0;
			this.btRemoveFunc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btRemoveFunc.Image = global::UECSLogicEditor.Properties.Resources.削除;
			this.btRemoveFunc.Location = new System.Drawing.Point(701, 3);
			this.btRemoveFunc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btRemoveFunc.Name = "btRemoveFunc";
			this.btRemoveFunc.Size = new System.Drawing.Size(34, 28);
			this.btRemoveFunc.TabIndex = 2;
			this.toolTip1.SetToolTip(this.btRemoveFunc, "選択中のノードを削除します。");
			this.btRemoveFunc.UseVisualStyleBackColor = true;
			this.btRemoveFunc.Click += new System.EventHandler(this.RemoveFunctionEvent);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label2.Location = new System.Drawing.Point(3, 3);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(658, 28);
			this.label2.TabIndex = 0;
			this.label2.Text = "ロジックフロー";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btAddFunc
			// 
			this.btAddFunc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btAddFunc.FlatAppearance.BorderSize = 0;
			this.btAddFunc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btAddFunc.Image = global::UECSLogicEditor.Properties.Resources.追加3;
			this.btAddFunc.Location = new System.Drawing.Point(661, 3);
			this.btAddFunc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btAddFunc.Name = "btAddFunc";
			this.btAddFunc.Size = new System.Drawing.Size(34, 28);
			this.btAddFunc.TabIndex = 1;
			this.toolTip1.SetToolTip(this.btAddFunc, "制御を追加します。");
			this.btAddFunc.UseVisualStyleBackColor = true;
			this.btAddFunc.Click += new System.EventHandler(this.AddFunctionEvent);
			// 
			// pnStatus
			// 
			this.pnStatus.BackColor = System.Drawing.Color.White;
			this.pnStatus.Controls.Add(this.btnStatus);
			this.pnStatus.Controls.Add(this.picInfo);
			this.pnStatus.Controls.Add(this.lbStatus);
			this.pnStatus.Location = new System.Drawing.Point(218, 267);
			this.pnStatus.Name = "pnStatus";
			this.pnStatus.Padding = new System.Windows.Forms.Padding(52, 2, 80, 2);
			this.pnStatus.Size = new System.Drawing.Size(402, 50);
			this.pnStatus.TabIndex = 16;
			this.pnStatus.Visible = false;
			// 
			// btnStatus
			// 
			this.btnStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStatus.Location = new System.Drawing.Point(328, 6);
			this.btnStatus.Name = "btnStatus";
			this.btnStatus.Size = new System.Drawing.Size(68, 37);
			this.btnStatus.TabIndex = 2;
			this.btnStatus.Text = "中止";
			this.btnStatus.UseVisualStyleBackColor = true;
			// 
			// picInfo
			// 
			this.picInfo.Image = global::UECSLogicEditor.Properties.Resources.info32;
			this.picInfo.Location = new System.Drawing.Point(3, 3);
			this.picInfo.Name = "picInfo";
			this.picInfo.Size = new System.Drawing.Size(49, 44);
			this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picInfo.TabIndex = 1;
			this.picInfo.TabStop = false;
			// 
			// lbStatus
			// 
			this.lbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbStatus.Location = new System.Drawing.Point(52, 2);
			this.lbStatus.Name = "lbStatus";
			this.lbStatus.Size = new System.Drawing.Size(270, 46);
			this.lbStatus.TabIndex = 0;
			this.lbStatus.Text = "label8";
			this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DeviceMenu
			// 
			this.DeviceMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuEditDevice2,
			this.mnuRemoveDevice2});
			this.DeviceMenu.Name = "DeviceMenu";
			this.DeviceMenu.Size = new System.Drawing.Size(99, 48);
			// 
			// mnuEditDevice2
			// 
			this.mnuEditDevice2.Name = "mnuEditDevice2";
			this.mnuEditDevice2.Size = new System.Drawing.Size(98, 22);
			this.mnuEditDevice2.Text = "編集";
			this.mnuEditDevice2.Click += new System.EventHandler(this.EditDeviceEvent);
			// 
			// mnuRemoveDevice2
			// 
			this.mnuRemoveDevice2.Name = "mnuRemoveDevice2";
			this.mnuRemoveDevice2.Size = new System.Drawing.Size(98, 22);
			this.mnuRemoveDevice2.Text = "削除";
			this.mnuRemoveDevice2.Click += new System.EventHandler(this.RemoveDeviceEvent);
			// 
			// NodeMenu
			// 
			this.NodeMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuEditFunc2,
			this.mnuReleaseLink2,
			this.mnuRemoveFunc2});
			this.NodeMenu.Name = "NodeMenu";
			this.NodeMenu.Size = new System.Drawing.Size(132, 70);
			// 
			// mnuEditFunc2
			// 
			this.mnuEditFunc2.Name = "mnuEditFunc2";
			this.mnuEditFunc2.Size = new System.Drawing.Size(131, 22);
			this.mnuEditFunc2.Text = "編集";
			this.mnuEditFunc2.Click += new System.EventHandler(this.EditFunctionEvent);
			// 
			// mnuReleaseLink2
			// 
			this.mnuReleaseLink2.Name = "mnuReleaseLink2";
			this.mnuReleaseLink2.Size = new System.Drawing.Size(131, 22);
			this.mnuReleaseLink2.Text = "接続を解除";
			this.mnuReleaseLink2.Click += new System.EventHandler(this.RemoveLinkEvent);
			// 
			// mnuRemoveFunc2
			// 
			this.mnuRemoveFunc2.Name = "mnuRemoveFunc2";
			this.mnuRemoveFunc2.Size = new System.Drawing.Size(131, 22);
			this.mnuRemoveFunc2.Text = "削除";
			this.mnuRemoveFunc2.Click += new System.EventHandler(this.RemoveFunctionEvent);
			// 
			// ElapseTimer
			// 
			this.ElapseTimer.Interval = 300;
			this.ElapseTimer.Tick += new System.EventHandler(this.ElapseTimer_Tick);
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1022, 563);
			this.Controls.Add(this.pnStatus);
			this.Controls.Add(this.MainPanel);
			this.Controls.Add(this.pnHeader);
			this.Controls.Add(this.menuStrip1);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.menuStrip1;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MinimumSize = new System.Drawing.Size(910, 600);
			this.Name = "MainForm";
			this.Text = "UECSロジック編集ツール";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.pnHeader.ResumeLayout(false);
			this.pnProjectInfo.ResumeLayout(false);
			this.pnProjectInfo.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.MainPanel.Panel1.ResumeLayout(false);
			this.MainPanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.MainPanel)).EndInit();
			this.MainPanel.ResumeLayout(false);
			this.SidePanel.Panel1.ResumeLayout(false);
			this.SidePanel.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SidePanel)).EndInit();
			this.SidePanel.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.pnStatus.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
			this.DeviceMenu.ResumeLayout(false);
			this.NodeMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel pnHeader;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuNew;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
		private System.Windows.Forms.ToolStripMenuItem mnuExport;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuAddDevice;
		private System.Windows.Forms.ToolStripMenuItem mnuRemoveDevice;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem 切り取りToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem コピーCToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 貼り付けPToolStripMenuItem;
		private System.Windows.Forms.SplitContainer MainPanel;
		private System.Windows.Forms.ToolTip ttDeviceTips;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btRemoveFunc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btAddFunc;
		private UECSLogicEditor.Controls.DoubleBufferedPanel pnLogicFlow;
		private System.Windows.Forms.ToolStripMenuItem mnuAddFunc;
		private System.Windows.Forms.ToolStripMenuItem mnuRemoveFunc;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private UECSLogicEditor.Controls.NumericBox txtDataPort;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTargetName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Label label6;
		private UECSLogicEditor.Controls.NumericBox txtScanPort;
		private System.Windows.Forms.TextBox txtUECSVer;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolStripMenuItem mnuMode;
		private System.Windows.Forms.ToolStripMenuItem mnuEditMode;
		private System.Windows.Forms.ToolStripMenuItem mnuLogicMode;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.ComboBox cbIPAddress;
		private System.Windows.Forms.Panel pnStatus;
		private System.Windows.Forms.Label lbStatus;
		private System.Windows.Forms.PictureBox picInfo;
		private System.Windows.Forms.Button btnStatus;
		private System.Windows.Forms.ToolStripMenuItem mnuRunTest;
		private System.Windows.Forms.ToolStripMenuItem mnuCheckReceive;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ContextMenuStrip DeviceMenu;
		private System.Windows.Forms.ContextMenuStrip NodeMenu;
		private System.Windows.Forms.ToolStripMenuItem mnuEditDevice2;
		private System.Windows.Forms.ToolStripMenuItem mnuRemoveDevice2;
		private System.Windows.Forms.ToolStripMenuItem mnuEditFunc2;
		private System.Windows.Forms.ToolStripMenuItem mnuReleaseLink2;
		private System.Windows.Forms.ToolStripMenuItem mnuRemoveFunc2;
		private System.Windows.Forms.ToolStripMenuItem mnuEditDevice;
		private System.Windows.Forms.ToolStripMenuItem mnuEditFunc;
		private System.Windows.Forms.Panel pnProjectInfo;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ToolStripMenuItem mnuHelpOpen;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
		private System.Windows.Forms.ToolStripMenuItem mnuReleaseLink;
		private System.Windows.Forms.ToolStripMenuItem mnuSearchDevice;
		private System.Windows.Forms.SplitContainer SidePanel;
		private System.Windows.Forms.FlowLayoutPanel pnDeviceList;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btSearchDevice;
		private System.Windows.Forms.Button btnDetailMode;
		private System.Windows.Forms.Button btRemoveDevice;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btAddDevice;
		private System.Windows.Forms.FlowLayoutPanel VarPanel;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Panel pnlHeaderLine;
		private System.Windows.Forms.Timer ElapseTimer;
		private System.Windows.Forms.ToolStripMenuItem mnuSettingOpen;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnDummy;
		private System.Windows.Forms.Button btnStop;
	}
}
