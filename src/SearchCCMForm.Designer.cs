namespace UECSLogicEditor
{
    partial class SearchCCMForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label10 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.btnReceive = new System.Windows.Forms.Button();
            this.lblSign = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.btnCCMScan = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDevice = new UECSLogicEditor.Controls.DoubleBufferedLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.Location = new System.Drawing.Point(15, 384);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(615, 1);
            this.label10.TabIndex = 36;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.Location = new System.Drawing.Point(531, 396);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 47);
            this.btCancel.TabIndex = 38;
            this.btCancel.Text = "キャンセル(&C)";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.FlatAppearance.BorderSize = 0;
            this.btOK.Location = new System.Drawing.Point(425, 396);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 47);
            this.btOK.TabIndex = 37;
            this.btOK.Text = "登録(&E)";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btnReceive
            // 
            this.btnReceive.FlatAppearance.BorderSize = 0;
            this.btnReceive.Location = new System.Drawing.Point(32, 17);
            this.btnReceive.Name = "btnReceive";
            this.btnReceive.Size = new System.Drawing.Size(186, 33);
            this.btnReceive.TabIndex = 40;
            this.btnReceive.Text = "データ受信による検索開始(&R)";
            this.toolTip1.SetToolTip(this.btnReceive, "送信されているデータCCMを受信することで機器を検索します。\r\n定期的にデータを送信している機器を検索可能です。");
            this.btnReceive.UseVisualStyleBackColor = true;
            this.btnReceive.Click += new System.EventHandler(this.btnReceive_Click);
            // 
            // lblSign
            // 
            this.lblSign.BackColor = System.Drawing.Color.DimGray;
            this.lblSign.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSign.Location = new System.Drawing.Point(18, 18);
            this.lblSign.Name = "lblSign";
            this.lblSign.Size = new System.Drawing.Size(10, 31);
            this.lblSign.TabIndex = 41;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(15, 400);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(42, 18);
            this.lblStatus.TabIndex = 42;
            this.lblStatus.Text = "label2";
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Location = new System.Drawing.Point(18, 356);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(195, 22);
            this.chkCheckAll.TabIndex = 43;
            this.chkCheckAll.Text = "すべての機器を登録対象とする";
            this.chkCheckAll.UseVisualStyleBackColor = true;
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // btnCCMScan
            // 
            this.btnCCMScan.FlatAppearance.BorderSize = 0;
            this.btnCCMScan.Location = new System.Drawing.Point(224, 17);
            this.btnCCMScan.Name = "btnCCMScan";
            this.btnCCMScan.Size = new System.Drawing.Size(186, 33);
            this.btnCCMScan.TabIndex = 44;
            this.btnCCMScan.Text = "スキャンによる検索開始(&S)";
            this.toolTip1.SetToolTip(this.btnCCMScan, "スキャン要求を送信し、応答を受信することで機器を検索します。\r\nスキャンに対応している機器を検索可能です。");
            this.btnCCMScan.UseVisualStyleBackColor = true;
            this.btnCCMScan.Click += new System.EventHandler(this.btnCCMScan_Click);
            // 
            // pnlDevice
            // 
            this.pnlDevice.AutoScroll = true;
            this.pnlDevice.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlDevice.Location = new System.Drawing.Point(18, 83);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(613, 267);
            this.pnlDevice.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 18);
            this.label1.TabIndex = 45;
            this.label1.Text = "機器一覧";
            // 
            // SearchCCMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(654, 456);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCCMScan);
            this.Controls.Add(this.chkCheckAll);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblSign);
            this.Controls.Add(this.btnReceive);
            this.Controls.Add(this.pnlDevice);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SearchCCMForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UECS機器検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SearchCCMForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private UECSLogicEditor.Controls.DoubleBufferedLayoutPanel pnlDevice;
        private System.Windows.Forms.Button btnReceive;
        private System.Windows.Forms.Label lblSign;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox chkCheckAll;
        private System.Windows.Forms.Button btnCCMScan;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
    }
}
