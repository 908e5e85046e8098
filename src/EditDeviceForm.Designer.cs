namespace UECSLogicEditor
{
    partial class EditDeviceForm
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
            this.pnlFields = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblCCMID = new System.Windows.Forms.Label();
            this.tbCCMID = new System.Windows.Forms.TextBox();
            this.lblRoom = new System.Windows.Forms.Label();
            this.numRoom = new System.Windows.Forms.NumericUpDown();
            this.lblRegion = new System.Windows.Forms.Label();
            this.numRegion = new System.Windows.Forms.NumericUpDown();
            this.lblOrder = new System.Windows.Forms.Label();
            this.numOrder = new System.Windows.Forms.NumericUpDown();
            this.lblInOut = new System.Windows.Forms.Label();
            this.rbInput = new System.Windows.Forms.RadioButton();
            this.rbOutput = new System.Windows.Forms.RadioButton();
            this.lblDataType = new System.Windows.Forms.Label();
            this.cmbDataType = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.tbUnit = new System.Windows.Forms.TextBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.cmbColor = new System.Windows.Forms.ComboBox();
            this.lblAvailableSec = new System.Windows.Forms.Label();
            this.numAvailableSec = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.pnlFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFields
            // 
            this.pnlFields.Controls.Add(this.lblName);
            this.pnlFields.Controls.Add(this.tbName);
            this.pnlFields.Controls.Add(this.lblCCMID);
            this.pnlFields.Controls.Add(this.tbCCMID);
            this.pnlFields.Controls.Add(this.lblRoom);
            this.pnlFields.Controls.Add(this.numRoom);
            this.pnlFields.Controls.Add(this.lblRegion);
            this.pnlFields.Controls.Add(this.numRegion);
            this.pnlFields.Controls.Add(this.lblOrder);
            this.pnlFields.Controls.Add(this.numOrder);
            this.pnlFields.Controls.Add(this.lblInOut);
            this.pnlFields.Controls.Add(this.rbInput);
            this.pnlFields.Controls.Add(this.rbOutput);
            this.pnlFields.Controls.Add(this.lblDataType);
            this.pnlFields.Controls.Add(this.cmbDataType);
            this.pnlFields.Controls.Add(this.lblUnit);
            this.pnlFields.Controls.Add(this.tbUnit);
            this.pnlFields.Controls.Add(this.lblColor);
            this.pnlFields.Controls.Add(this.cmbColor);
            this.pnlFields.Controls.Add(this.lblAvailableSec);
            this.pnlFields.Controls.Add(this.numAvailableSec);
            this.pnlFields.Location = new System.Drawing.Point(0, 0);
            this.pnlFields.Name = "pnlFields";
            this.pnlFields.Size = new System.Drawing.Size(344, 340);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 20);
            this.lblName.Text = "機器名";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(108, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(220, 25);
            // 
            // lblCCMID
            // 
            this.lblCCMID.Location = new System.Drawing.Point(12, 47);
            this.lblCCMID.Name = "lblCCMID";
            this.lblCCMID.Size = new System.Drawing.Size(90, 20);
            this.lblCCMID.Text = "CCM種別";
            // 
            // tbCCMID
            // 
            this.tbCCMID.Location = new System.Drawing.Point(108, 44);
            this.tbCCMID.Name = "tbCCMID";
            this.tbCCMID.Size = new System.Drawing.Size(220, 25);
            // 
            // lblRoom
            // 
            this.lblRoom.Location = new System.Drawing.Point(12, 79);
            this.lblRoom.Name = "lblRoom";
            this.lblRoom.Size = new System.Drawing.Size(90, 20);
            this.lblRoom.Text = "部屋";
            // 
            // numRoom
            // 
            this.numRoom.Location = new System.Drawing.Point(108, 76);
            this.numRoom.Name = "numRoom";
            this.numRoom.Size = new System.Drawing.Size(220, 25);
            this.numRoom.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            // 
            // lblRegion
            // 
            this.lblRegion.Location = new System.Drawing.Point(12, 111);
            this.lblRegion.Name = "lblRegion";
            this.lblRegion.Size = new System.Drawing.Size(90, 20);
            this.lblRegion.Text = "区画";
            // 
            // numRegion
            // 
            this.numRegion.Location = new System.Drawing.Point(108, 108);
            this.numRegion.Name = "numRegion";
            this.numRegion.Size = new System.Drawing.Size(220, 25);
            this.numRegion.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            // 
            // lblOrder
            // 
            this.lblOrder.Location = new System.Drawing.Point(12, 143);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(90, 20);
            this.lblOrder.Text = "順序";
            // 
            // numOrder
            // 
            this.numOrder.Location = new System.Drawing.Point(108, 140);
            this.numOrder.Name = "numOrder";
            this.numOrder.Size = new System.Drawing.Size(220, 25);
            this.numOrder.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            // 
            // lblInOut
            // 
            this.lblInOut.Location = new System.Drawing.Point(12, 175);
            this.lblInOut.Name = "lblInOut";
            this.lblInOut.Size = new System.Drawing.Size(90, 20);
            this.lblInOut.Text = "入出力";
            // 
            // rbInput
            // 
            this.rbInput.Location = new System.Drawing.Point(108, 172);
            this.rbInput.Name = "rbInput";
            this.rbInput.Size = new System.Drawing.Size(112, 25);
            this.rbInput.Text = "入力(センサー)";
            // 
            // rbOutput
            // 
            this.rbOutput.Location = new System.Drawing.Point(223, 172);
            this.rbOutput.Name = "rbOutput";
            this.rbOutput.Size = new System.Drawing.Size(112, 25);
            this.rbOutput.Text = "出力(制御対象)";
            // 
            // lblDataType
            // 
            this.lblDataType.Location = new System.Drawing.Point(12, 207);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(90, 20);
            this.lblDataType.Text = "データ型";
            // 
            // cmbDataType
            // 
            this.cmbDataType.Location = new System.Drawing.Point(108, 204);
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(220, 25);
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblUnit
            // 
            this.lblUnit.Location = new System.Drawing.Point(12, 239);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(90, 20);
            this.lblUnit.Text = "単位";
            // 
            // tbUnit
            // 
            this.tbUnit.Location = new System.Drawing.Point(108, 236);
            this.tbUnit.Name = "tbUnit";
            this.tbUnit.Size = new System.Drawing.Size(220, 25);
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(12, 271);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(90, 20);
            this.lblColor.Text = "表示色";
            // 
            // cmbColor
            // 
            this.cmbColor.Location = new System.Drawing.Point(108, 268);
            this.cmbColor.Name = "cmbColor";
            this.cmbColor.Size = new System.Drawing.Size(220, 25);
            this.cmbColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblAvailableSec
            // 
            this.lblAvailableSec.Location = new System.Drawing.Point(12, 303);
            this.lblAvailableSec.Name = "lblAvailableSec";
            this.lblAvailableSec.Size = new System.Drawing.Size(90, 20);
            this.lblAvailableSec.Text = "有効秒数";
            // 
            // numAvailableSec
            // 
            this.numAvailableSec.Location = new System.Drawing.Point(108, 300);
            this.numAvailableSec.Name = "numAvailableSec";
            this.numAvailableSec.Size = new System.Drawing.Size(220, 25);
            this.numAvailableSec.Maximum = new decimal(new int[] { 86400, 0, 0, 0 });
            this.numAvailableSec.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(146, 344);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(88, 30);
            this.btOK.Text = "登録(&O)";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(240, 344);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(88, 30);
            this.btCancel.Text = "キャンセル";
            // 
            // EditDeviceForm
            // 
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(344, 386);
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditDeviceForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "機器の設定";
            this.pnlFields.ResumeLayout(false);
            this.pnlFields.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlFields;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblCCMID;
        private System.Windows.Forms.TextBox tbCCMID;
        private System.Windows.Forms.Label lblRoom;
        private System.Windows.Forms.NumericUpDown numRoom;
        private System.Windows.Forms.Label lblRegion;
        private System.Windows.Forms.NumericUpDown numRegion;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.NumericUpDown numOrder;
        private System.Windows.Forms.Label lblInOut;
        private System.Windows.Forms.RadioButton rbInput;
        private System.Windows.Forms.RadioButton rbOutput;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cmbDataType;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox tbUnit;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.ComboBox cmbColor;
        private System.Windows.Forms.Label lblAvailableSec;
        private System.Windows.Forms.NumericUpDown numAvailableSec;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
