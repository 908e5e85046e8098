namespace UECSLogicEditor.Controls
{
    partial class DeviceItemControl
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbTestValue = new System.Windows.Forms.TextBox();
            this.lbUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbTestValue
            // 
            this.tbTestValue.BackColor = System.Drawing.Color.LemonChiffon;
            this.tbTestValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTestValue.Location = new System.Drawing.Point(61, 36);
            this.tbTestValue.Name = "tbTestValue";
            this.tbTestValue.Size = new System.Drawing.Size(67, 17);
            this.tbTestValue.TabIndex = 26;
            this.tbTestValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTestValue.Leave += new System.EventHandler(this.tbTestValue_Leave);
            // 
            // lbUnit
            // 
            this.lbUnit.AutoEllipsis = true;
            this.lbUnit.BackColor = System.Drawing.Color.Transparent;
            this.lbUnit.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lbUnit.Location = new System.Drawing.Point(131, 37);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new System.Drawing.Size(62, 19);
            this.lbUnit.TabIndex = 27;
            this.lbUnit.Text = "label1";
            this.lbUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbUnit.Click += new System.EventHandler(this.control_Click);
            this.lbUnit.DoubleClick += new System.EventHandler(this.control_DoubleClick);
            this.lbUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseDown);
            this.lbUnit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseMove);
            this.lbUnit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseUp);
            // 
            // DeviceItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.tbTestValue);
            this.Controls.Add(this.lbUnit);
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "DeviceItemControl";
            this.Size = new System.Drawing.Size(203, 56);
            this.Load += new System.EventHandler(this.DeviceItemControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DeviceItemControl_Paint);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.DeviceItemControl_QueryContinueDrag);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeviceItemControl_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tbTestValue;
        private System.Windows.Forms.Label lbUnit;
    }
}
