namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    partial class CtrlElem
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            gbElem = new System.Windows.Forms.GroupBox();
            lblCnlNum = new System.Windows.Forms.Label();
            numCnlNum = new System.Windows.Forms.NumericUpDown();
            lblChannelInfo = new System.Windows.Forms.Label();
            lblAddress = new System.Windows.Forms.Label();
            numAddress = new System.Windows.Forms.NumericUpDown();
            lblDataType = new System.Windows.Forms.Label();
            cbDataType = new System.Windows.Forms.ComboBox();
            lblRatio = new System.Windows.Forms.Label();
            numRatio = new System.Windows.Forms.NumericUpDown();
            chkReadOnly = new System.Windows.Forms.CheckBox();
            gbElem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numCnlNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAddress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numRatio).BeginInit();
            SuspendLayout();
            // 
            // gbElem
            // 
            gbElem.Controls.Add(lblCnlNum);
            gbElem.Controls.Add(numCnlNum);
            gbElem.Controls.Add(lblChannelInfo);
            gbElem.Controls.Add(lblAddress);
            gbElem.Controls.Add(numAddress);
            gbElem.Controls.Add(lblDataType);
            gbElem.Controls.Add(cbDataType);
            gbElem.Controls.Add(lblRatio);
            gbElem.Controls.Add(numRatio);
            gbElem.Controls.Add(chkReadOnly);
            gbElem.Location = new System.Drawing.Point(0, 0);
            gbElem.Name = "gbElem";
            gbElem.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            gbElem.Size = new System.Drawing.Size(300, 250);
            gbElem.TabIndex = 0;
            gbElem.TabStop = false;
            gbElem.Text = "Element";
            // 
            // lblCnlNum
            // 
            lblCnlNum.AutoSize = true;
            lblCnlNum.Location = new System.Drawing.Point(10, 19);
            lblCnlNum.Name = "lblCnlNum";
            lblCnlNum.TabIndex = 0;
            lblCnlNum.Text = "Channel number";
            // 
            // numCnlNum
            // 
            numCnlNum.Location = new System.Drawing.Point(13, 37);
            numCnlNum.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            numCnlNum.Name = "numCnlNum";
            numCnlNum.Size = new System.Drawing.Size(120, 23);
            numCnlNum.TabIndex = 1;
            numCnlNum.ValueChanged += numCnlNum_ValueChanged;
            // 
            // lblChannelInfo
            // 
            lblChannelInfo.AutoSize = true;
            lblChannelInfo.ForeColor = System.Drawing.SystemColors.GrayText;
            lblChannelInfo.Location = new System.Drawing.Point(139, 41);
            lblChannelInfo.Name = "lblChannelInfo";
            lblChannelInfo.TabIndex = 2;
            // 
            // lblAddress
            // 
            lblAddress.AutoSize = true;
            lblAddress.Location = new System.Drawing.Point(10, 68);
            lblAddress.Name = "lblAddress";
            lblAddress.TabIndex = 3;
            lblAddress.Text = "Address";
            // 
            // numAddress
            // 
            numAddress.Location = new System.Drawing.Point(13, 86);
            numAddress.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            numAddress.Name = "numAddress";
            numAddress.Size = new System.Drawing.Size(120, 23);
            numAddress.TabIndex = 4;
            numAddress.ValueChanged += numAddress_ValueChanged;
            // 
            // lblDataType
            // 
            lblDataType.AutoSize = true;
            lblDataType.Location = new System.Drawing.Point(10, 117);
            lblDataType.Name = "lblDataType";
            lblDataType.TabIndex = 5;
            lblDataType.Text = "Data type";
            // 
            // cbDataType
            // 
            cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDataType.Location = new System.Drawing.Point(13, 135);
            cbDataType.Name = "cbDataType";
            cbDataType.Size = new System.Drawing.Size(120, 23);
            cbDataType.TabIndex = 6;
            cbDataType.SelectedIndexChanged += cbDataType_SelectedIndexChanged;
            // 
            // lblRatio
            // 
            lblRatio.AutoSize = true;
            lblRatio.Location = new System.Drawing.Point(10, 166);
            lblRatio.Name = "lblRatio";
            lblRatio.TabIndex = 7;
            lblRatio.Text = "Ratio";
            // 
            // numRatio
            // 
            numRatio.Location = new System.Drawing.Point(13, 184);
            numRatio.DecimalPlaces = 3;
            numRatio.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numRatio.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
            numRatio.Name = "numRatio";
            numRatio.Size = new System.Drawing.Size(120, 23);
            numRatio.TabIndex = 8;
            numRatio.ValueChanged += numRatio_ValueChanged;
            // 
            // chkReadOnly
            // 
            chkReadOnly.AutoSize = true;
            chkReadOnly.Location = new System.Drawing.Point(13, 215);
            chkReadOnly.Name = "chkReadOnly";
            chkReadOnly.TabIndex = 9;
            chkReadOnly.Text = "Read only";
            chkReadOnly.CheckedChanged += chkReadOnly_CheckedChanged;
            // 
            // CtrlElem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbElem);
            Name = "CtrlElem";
            Size = new System.Drawing.Size(300, 250);
            gbElem.ResumeLayout(false);
            gbElem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numCnlNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)numAddress).EndInit();
            ((System.ComponentModel.ISupportInitialize)numRatio).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbElem;
        private System.Windows.Forms.Label lblCnlNum;
        private System.Windows.Forms.NumericUpDown numCnlNum;
        private System.Windows.Forms.Label lblChannelInfo;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.NumericUpDown numAddress;
        private System.Windows.Forms.Label lblDataType;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.Label lblRatio;
        private System.Windows.Forms.NumericUpDown numRatio;
        private System.Windows.Forms.CheckBox chkReadOnly;
    }
}
