namespace UECSLogicEditor
{
    partial class AppSettingForm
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
            this.lblPath = new System.Windows.Forms.Label();
            this.txtAutoLoadPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.chkAutoStart = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(16, 12);
            this.lblPath.Name = "lblPath";
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = "起動時読込ロジック";
            // 
            // txtAutoLoadPath
            // 
            this.txtAutoLoadPath.Location = new System.Drawing.Point(16, 36);
            this.txtAutoLoadPath.Name = "txtAutoLoadPath";
            this.txtAutoLoadPath.Size = new System.Drawing.Size(330, 25);
            this.txtAutoLoadPath.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(352, 34);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(72, 28);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "参照...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.Location = new System.Drawing.Point(16, 72);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.TabIndex = 3;
            this.chkAutoStart.Text = "起動時にロジックを実行する";
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(256, 108);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(80, 28);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(344, 108);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 28);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "キャンセル";
            // 
            // AppSettingForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(440, 150);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txtAutoLoadPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.chkAutoStart);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppSettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ツールの設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtAutoLoadPath;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox chkAutoStart;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
