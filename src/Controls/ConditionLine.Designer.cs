namespace UECSLogicEditor.Controls
{
	partial class ConditionLine
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージド リソースを破棄する場合は true、破棄しない場合は false。</param>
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
            this.lblNi = new System.Windows.Forms.Label();
            this.btnControlTarget = new System.Windows.Forms.Button();
            this.lblToki = new System.Windows.Forms.Label();
            this.btnOperator = new System.Windows.Forms.Button();
            this.lblGa = new System.Windows.Forms.Label();
            this.btnConditionTarget = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.等しいToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.より大きいToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.以上ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.以下ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.より小さいToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OperatorMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ConditionTargetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ControlTargetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.numOutValue = new UECSLogicEditor.Controls.NumericBox();
            this.lblSoushin = new System.Windows.Forms.Label();
            this.numInValue = new UECSLogicEditor.Controls.NumericBox();
            this.btnComparisonTarget = new System.Windows.Forms.Button();
            this.ComparisonMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCmpSelecter = new System.Windows.Forms.Button();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.btnOutValueTarget = new System.Windows.Forms.Button();
            this.btnOutSelecter = new System.Windows.Forms.Button();
            this.OutValueTargetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OutPastValueTargetMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OperatorMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNi
            // 
            this.lblNi.AutoSize = true;
            this.lblNi.Location = new System.Drawing.Point(169, 37);
            this.lblNi.Name = "lblNi";
            this.lblNi.Size = new System.Drawing.Size(19, 17);
            this.lblNi.TabIndex = 8;
            this.lblNi.Text = "に";
            // 
            // btnControlTarget
            // 
            this.btnControlTarget.BackColor = System.Drawing.Color.White;
            this.btnControlTarget.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnControlTarget.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnControlTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnControlTarget.Location = new System.Drawing.Point(27, 31);
            this.btnControlTarget.Name = "btnControlTarget";
            this.btnControlTarget.Size = new System.Drawing.Size(140, 27);
            this.btnControlTarget.TabIndex = 7;
            this.btnControlTarget.Text = "換気ファン";
            this.btnControlTarget.UseVisualStyleBackColor = false;
            this.btnControlTarget.Click += new System.EventHandler(this.btnControlTarget_Click);
            // 
            // lblToki
            // 
            this.lblToki.Location = new System.Drawing.Point(475, 9);
            this.lblToki.Name = "lblToki";
            this.lblToki.Size = new System.Drawing.Size(50, 17);
            this.lblToki.TabIndex = 6;
            this.lblToki.Text = "とき";
            this.lblToki.Click += new System.EventHandler(this.ConditionLine_Enter);
            // 
            // btnOperator
            // 
            this.btnOperator.BackColor = System.Drawing.Color.White;
            this.btnOperator.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnOperator.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnOperator.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOperator.Location = new System.Drawing.Point(397, 3);
            this.btnOperator.Name = "btnOperator";
            this.btnOperator.Size = new System.Drawing.Size(77, 27);
            this.btnOperator.TabIndex = 6;
            this.btnOperator.Text = "以上の";
            this.btnOperator.UseVisualStyleBackColor = false;
            this.btnOperator.Click += new System.EventHandler(this.btnOperator_Click);
            // 
            // lblGa
            // 
            this.lblGa.AutoSize = true;
            this.lblGa.Location = new System.Drawing.Point(169, 9);
            this.lblGa.Name = "lblGa";
            this.lblGa.Size = new System.Drawing.Size(19, 17);
            this.lblGa.TabIndex = 3;
            this.lblGa.Text = "が";
            // 
            // btnConditionTarget
            // 
            this.btnConditionTarget.BackColor = System.Drawing.Color.White;
            this.btnConditionTarget.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnConditionTarget.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnConditionTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConditionTarget.Location = new System.Drawing.Point(27, 3);
            this.btnConditionTarget.Name = "btnConditionTarget";
            this.btnConditionTarget.Size = new System.Drawing.Size(140, 27);
            this.btnConditionTarget.TabIndex = 2;
            this.btnConditionTarget.Text = "湿度センサー";
            this.btnConditionTarget.UseVisualStyleBackColor = false;
            this.btnConditionTarget.Click += new System.EventHandler(this.btnConditionTarget_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.BackColor = System.Drawing.Color.MistyRose;
            this.btnRemove.FlatAppearance.BorderSize = 0;
            this.btnRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.IndianRed;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Location = new System.Drawing.Point(581, 2);
            this.btnRemove.Margin = new System.Windows.Forms.Padding(2);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(23, 120);
            this.btnRemove.TabIndex = 11;
            this.btnRemove.Text = "✖";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.LightSeaGreen;
            this.btnUp.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnUp.ForeColor = System.Drawing.Color.White;
            this.btnUp.Location = new System.Drawing.Point(0, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 21);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "△";
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.LightSeaGreen;
            this.btnDown.FlatAppearance.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDown.ForeColor = System.Drawing.Color.White;
            this.btnDown.Location = new System.Drawing.Point(0, 82);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 21);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "▽";
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // 等しいToolStripMenuItem
            // 
            this.等しいToolStripMenuItem.Name = "等しいToolStripMenuItem";
            this.等しいToolStripMenuItem.Size = new System.Drawing.Size(155, 28);
            this.等しいToolStripMenuItem.Text = "と等しい";
            // 
            // より大きいToolStripMenuItem
            // 
            this.より大きいToolStripMenuItem.Name = "より大きいToolStripMenuItem";
            this.より大きいToolStripMenuItem.Size = new System.Drawing.Size(155, 28);
            this.より大きいToolStripMenuItem.Text = "より大きい";
            // 
            // 以上ToolStripMenuItem
            // 
            this.以上ToolStripMenuItem.Name = "以上ToolStripMenuItem";
            this.以上ToolStripMenuItem.Size = new System.Drawing.Size(155, 28);
            this.以上ToolStripMenuItem.Text = "以上の";
            // 
            // 以下ToolStripMenuItem
            // 
            this.以下ToolStripMenuItem.Name = "以下ToolStripMenuItem";
            this.以下ToolStripMenuItem.Size = new System.Drawing.Size(155, 28);
            this.以下ToolStripMenuItem.Text = "以下の";
            // 
            // より小さいToolStripMenuItem
            // 
            this.より小さいToolStripMenuItem.Name = "より小さいToolStripMenuItem";
            this.より小さいToolStripMenuItem.Size = new System.Drawing.Size(155, 28);
            this.より小さいToolStripMenuItem.Text = "より小さい";
            // 
            // OperatorMenu
            // 
            this.OperatorMenu.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.OperatorMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.等しいToolStripMenuItem,
            this.より大きいToolStripMenuItem,
            this.以上ToolStripMenuItem,
            this.以下ToolStripMenuItem,
            this.より小さいToolStripMenuItem});
            this.OperatorMenu.Name = "mnuOperator";
            this.OperatorMenu.Size = new System.Drawing.Size(156, 144);
            // 
            // ConditionTargetMenu
            // 
            this.ConditionTargetMenu.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ConditionTargetMenu.Name = "ConditionTargetMenu";
            this.ConditionTargetMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // ControlTargetMenu
            // 
            this.ControlTargetMenu.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ControlTargetMenu.Name = "ControlTargetMenu";
            this.ControlTargetMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // lblSoushin
            // 
            this.lblSoushin.Location = new System.Drawing.Point(395, 37);
            this.lblSoushin.Name = "lblSoushin";
            this.lblSoushin.Size = new System.Drawing.Size(130, 17);
            this.lblSoushin.TabIndex = 10;
            this.lblSoushin.Text = "を送信";
            this.lblSoushin.Click += new System.EventHandler(this.ConditionLine_Enter);
            // 
            // btnComparisonTarget
            // 
            this.btnComparisonTarget.BackColor = System.Drawing.Color.White;
            this.btnComparisonTarget.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnComparisonTarget.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnComparisonTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnComparisonTarget.Location = new System.Drawing.Point(253, 64);
            this.btnComparisonTarget.Name = "btnComparisonTarget";
            this.btnComparisonTarget.Size = new System.Drawing.Size(140, 27);
            this.btnComparisonTarget.TabIndex = 5;
            this.btnComparisonTarget.Text = "湿度センサー";
            this.btnComparisonTarget.UseVisualStyleBackColor = false;
            this.btnComparisonTarget.Click += new System.EventHandler(this.btnComparisonTarget_Click);
            // 
            // ComparisonMenu
            // 
            this.ComparisonMenu.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ComparisonMenu.Name = "ConditionTargetMenu";
            this.ComparisonMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // numInValue
            // 
            this.numInValue.BackColor = System.Drawing.Color.White;
            this.numInValue.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numInValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numInValue.Location = new System.Drawing.Point(253, 3);
            this.numInValue.Name = "numInValue";
            this.numInValue.PermitDecimal = true;
            this.numInValue.PermitMinus = true;
            this.numInValue.Size = new System.Drawing.Size(140, 27);
            this.numInValue.TabIndex = 4;
            this.numInValue.Text = "1050";
            this.numInValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numInValue.TextChanged += new System.EventHandler(this.numInValue_TextChanged);
            // 
            // btnCmpSelecter
            // 
            this.btnCmpSelecter.BackColor = System.Drawing.Color.White;
            this.btnCmpSelecter.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnCmpSelecter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnCmpSelecter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCmpSelecter.Location = new System.Drawing.Point(187, 3);
            this.btnCmpSelecter.Name = "btnCmpSelecter";
            this.btnCmpSelecter.Size = new System.Drawing.Size(64, 27);
            this.btnCmpSelecter.TabIndex = 3;
            this.btnCmpSelecter.Text = "機器";
            this.btnCmpSelecter.UseVisualStyleBackColor = false;
            this.btnCmpSelecter.Click += new System.EventHandler(this.btnCmpSelecter_Click);
            // 
            // lblLineNo
            // 
            this.lblLineNo.BackColor = System.Drawing.Color.LightSeaGreen;
            this.lblLineNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLineNo.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLineNo.ForeColor = System.Drawing.Color.White;
            this.lblLineNo.Location = new System.Drawing.Point(0, 0);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(24, 124);
            this.lblLineNo.TabIndex = 1;
            this.lblLineNo.Text = "99";
            this.lblLineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLineNo.Click += new System.EventHandler(this.ConditionLine_Enter);
            // 
            // btnOutValueTarget
            // 
            this.btnOutValueTarget.BackColor = System.Drawing.Color.White;
            this.btnOutValueTarget.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnOutValueTarget.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnOutValueTarget.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOutValueTarget.Location = new System.Drawing.Point(253, 89);
            this.btnOutValueTarget.Name = "btnOutValueTarget";
            this.btnOutValueTarget.Size = new System.Drawing.Size(140, 27);
            this.btnOutValueTarget.TabIndex = 10;
            this.btnOutValueTarget.Text = "湿度センサー";
            this.btnOutValueTarget.UseVisualStyleBackColor = false;
            this.btnOutValueTarget.Click += new System.EventHandler(this.btnOutValueTarget_Click);
            // 
            // btnOutSelecter
            // 
            this.btnOutSelecter.BackColor = System.Drawing.Color.White;
            this.btnOutSelecter.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.btnOutSelecter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.NavajoWhite;
            this.btnOutSelecter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOutSelecter.Location = new System.Drawing.Point(187, 31);
            this.btnOutSelecter.Name = "btnOutSelecter";
            this.btnOutSelecter.Size = new System.Drawing.Size(64, 27);
            this.btnOutSelecter.TabIndex = 8;
            this.btnOutSelecter.Text = "機器";
            this.btnOutSelecter.UseVisualStyleBackColor = false;
            this.btnOutSelecter.Click += new System.EventHandler(this.btnOutSelecter_Click);
            // 
            // OutValueTargetMenu
            // 
            this.OutValueTargetMenu.Name = "OutValueTargetMenu";
            this.OutValueTargetMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // OutPastValueTargetMenu
            // 
            this.OutPastValueTargetMenu.Name = "OutValueTargetMenu";
            this.OutPastValueTargetMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // numOutValue
            // 
            this.numOutValue.BackColor = System.Drawing.Color.White;
            this.numOutValue.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.numOutValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.numOutValue.Location = new System.Drawing.Point(253, 31);
            this.numOutValue.MaxLength = 4;
            this.numOutValue.Name = "numOutValue";
            this.numOutValue.PermitDecimal = false;
            this.numOutValue.PermitMinus = true;
            this.numOutValue.Size = new System.Drawing.Size(140, 27);
            this.numOutValue.TabIndex = 9;
            this.numOutValue.Text = "-100";
            this.numOutValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numOutValue.TextChanged += new System.EventHandler(this.numOutValue_TextChanged);
            // 
            // ConditionLine
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.btnOutSelecter);
            this.Controls.Add(this.btnOutValueTarget);
            this.Controls.Add(this.btnCmpSelecter);
            this.Controls.Add(this.btnComparisonTarget);
            this.Controls.Add(this.numOutValue);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.numInValue);
            this.Controls.Add(this.btnControlTarget);
            this.Controls.Add(this.btnOperator);
            this.Controls.Add(this.btnConditionTarget);
            this.Controls.Add(this.lblLineNo);
            this.Controls.Add(this.lblSoushin);
            this.Controls.Add(this.lblToki);
            this.Controls.Add(this.lblGa);
            this.Controls.Add(this.lblNi);
            this.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "ConditionLine";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.Size = new System.Drawing.Size(606, 124);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ConditionLine_Paint);
            this.Enter += new System.EventHandler(this.ConditionLine_Enter);
            this.OperatorMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private System.Windows.Forms.Label lblNi;
		private System.Windows.Forms.Button btnControlTarget;
		private System.Windows.Forms.Label lblToki;
		private System.Windows.Forms.Button btnOperator;
		private System.Windows.Forms.Label lblGa;
		private System.Windows.Forms.Button btnConditionTarget;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.ToolStripMenuItem 等しいToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem より大きいToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 以上ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem 以下ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem より小さいToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip OperatorMenu;
		private System.Windows.Forms.ContextMenuStrip ConditionTargetMenu;
        private System.Windows.Forms.ContextMenuStrip ControlTargetMenu;
        private NumericBox numInValue;
		private NumericBox numOutValue;
		private System.Windows.Forms.Label lblSoushin;
		private System.Windows.Forms.Button btnComparisonTarget;
		private System.Windows.Forms.ContextMenuStrip ComparisonMenu;
		private System.Windows.Forms.Button btnCmpSelecter;
		private System.Windows.Forms.Label lblLineNo;
		private System.Windows.Forms.Button btnOutValueTarget;
		private System.Windows.Forms.Button btnOutSelecter;
		private System.Windows.Forms.ContextMenuStrip OutValueTargetMenu;
		private System.Windows.Forms.ContextMenuStrip OutPastValueTargetMenu;
	}
}
