namespace Scada.Comm.Drivers.DrvModbusSlave.View.Forms
{
    partial class FrmDeviceConfig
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            btnClose = new System.Windows.Forms.Button();
            btnSave = new System.Windows.Forms.Button();
            gbGeneralOptions = new System.Windows.Forms.GroupBox();
            numUndefinedValue = new System.Windows.Forms.NumericUpDown();
            pbTagInfo = new System.Windows.Forms.PictureBox();
            lblUndefinedValue = new System.Windows.Forms.Label();
            lblModeDescription = new System.Windows.Forms.Label();
            cbDevicesMode = new System.Windows.Forms.ComboBox();
            lblMode = new System.Windows.Forms.Label();
            ctrlChannelGateway = new Controls.CtrlChannelGateway();
            ctrlIndependentDevice = new Controls.CtrlIndependentDevice();
            ctrlDeviceGateway = new Controls.CtrlDeviceGateway();
            openFileDialog = new System.Windows.Forms.OpenFileDialog();
            gbGeneralOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numUndefinedValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbTagInfo).BeginInit();
            SuspendLayout();
            // 
            // btnClose
            // 
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(347, 304);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 23);
            btnClose.TabIndex = 5;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(266, 304);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 4;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // gbGeneralOptions
            // 
            gbGeneralOptions.Controls.Add(numUndefinedValue);
            gbGeneralOptions.Controls.Add(pbTagInfo);
            gbGeneralOptions.Controls.Add(lblUndefinedValue);
            gbGeneralOptions.Controls.Add(lblModeDescription);
            gbGeneralOptions.Controls.Add(cbDevicesMode);
            gbGeneralOptions.Controls.Add(lblMode);
            gbGeneralOptions.Location = new System.Drawing.Point(12, 12);
            gbGeneralOptions.Name = "gbGeneralOptions";
            gbGeneralOptions.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            gbGeneralOptions.Size = new System.Drawing.Size(410, 145);
            gbGeneralOptions.TabIndex = 0;
            gbGeneralOptions.TabStop = false;
            gbGeneralOptions.Text = "General Options";
            // 
            // numUndefinedValue
            // 
            numUndefinedValue.DecimalPlaces = 1;
            numUndefinedValue.Location = new System.Drawing.Point(13, 106);
            numUndefinedValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            numUndefinedValue.Name = "numUndefinedValue";
            numUndefinedValue.Size = new System.Drawing.Size(75, 23);
            numUndefinedValue.TabIndex = 5;
            numUndefinedValue.ValueChanged += numUndefinedValue_ValueChanged;
            // 
            // pbTagInfo
            // 
            pbTagInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            pbTagInfo.Image = Properties.Resources.info;
            pbTagInfo.Location = new System.Drawing.Point(13, 66);
            pbTagInfo.Name = "pbTagInfo";
            pbTagInfo.Size = new System.Drawing.Size(16, 16);
            pbTagInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pbTagInfo.TabIndex = 14;
            pbTagInfo.TabStop = false;
            // 
            // lblUndefinedValue
            // 
            lblUndefinedValue.AutoSize = true;
            lblUndefinedValue.Location = new System.Drawing.Point(10, 88);
            lblUndefinedValue.Name = "lblUndefinedValue";
            lblUndefinedValue.Size = new System.Drawing.Size(93, 15);
            lblUndefinedValue.TabIndex = 4;
            lblUndefinedValue.Text = "Undefined value";
            // 
            // lblModeDescription
            // 
            lblModeDescription.AutoSize = true;
            lblModeDescription.ForeColor = System.Drawing.SystemColors.GrayText;
            lblModeDescription.Location = new System.Drawing.Point(35, 67);
            lblModeDescription.Margin = new System.Windows.Forms.Padding(3);
            lblModeDescription.Name = "lblModeDescription";
            lblModeDescription.Size = new System.Drawing.Size(100, 15);
            lblModeDescription.TabIndex = 3;
            lblModeDescription.Text = "Mode description";
            // 
            // cbDevicesMode
            // 
            cbDevicesMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbDevicesMode.FormattingEnabled = true;
            cbDevicesMode.Items.AddRange(new object[] { "Independent device", "Device gateway", "Channel gateway" });
            cbDevicesMode.Location = new System.Drawing.Point(13, 37);
            cbDevicesMode.Name = "cbDevicesMode";
            cbDevicesMode.Size = new System.Drawing.Size(384, 23);
            cbDevicesMode.TabIndex = 2;
            cbDevicesMode.SelectedIndexChanged += cbDevicesMode_SelectedIndexChanged;
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Location = new System.Drawing.Point(10, 19);
            lblMode.Name = "lblMode";
            lblMode.Size = new System.Drawing.Size(38, 15);
            lblMode.TabIndex = 1;
            lblMode.Text = "Mode";
            // 
            // ctrlChannelGateway
            // 
            ctrlChannelGateway.ConfigDataset = null;
            ctrlChannelGateway.Location = new System.Drawing.Point(12, 164);
            ctrlChannelGateway.Name = "ctrlChannelGateway";
            ctrlChannelGateway.Size = new System.Drawing.Size(422, 134);
            ctrlChannelGateway.TabIndex = 1;
            ctrlChannelGateway.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlIndependentDevice
            // 
            ctrlIndependentDevice.AppDirs = null;
            ctrlIndependentDevice.Location = new System.Drawing.Point(12, 164);
            ctrlIndependentDevice.Name = "ctrlIndependentDevice";
            ctrlIndependentDevice.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            ctrlIndependentDevice.Size = new System.Drawing.Size(410, 124);
            ctrlIndependentDevice.TabIndex = 3;
            ctrlIndependentDevice.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlDeviceGateway
            // 
            ctrlDeviceGateway.AppDirs = null;
            ctrlDeviceGateway.ConfigDataset = null;
            ctrlDeviceGateway.Location = new System.Drawing.Point(12, 164);
            ctrlDeviceGateway.Name = "ctrlDeviceGateway";
            ctrlDeviceGateway.Size = new System.Drawing.Size(422, 134);
            ctrlDeviceGateway.TabIndex = 11;
            ctrlDeviceGateway.ObjectChanged += ctrl_ObjectChanged;
            // 
            // openFileDialog
            // 
            openFileDialog.DefaultExt = "*.xml";
            openFileDialog.Filter = "Template Files (*.xml)|*.xml|All Files (*.*)|*.*";
            openFileDialog.FilterIndex = 0;
            // 
            // FrmDeviceConfig
            // 
            AcceptButton = btnSave;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new System.Drawing.Size(434, 339);
            Controls.Add(ctrlDeviceGateway);
            Controls.Add(gbGeneralOptions);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(ctrlChannelGateway);
            Controls.Add(ctrlIndependentDevice);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmDeviceConfig";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Device {0} Properties - Modbus Slave";
            FormClosing += FrmDeviceConfig_FormClosing;
            Load += FrmDeviceConfig_Load;
            gbGeneralOptions.ResumeLayout(false);
            gbGeneralOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numUndefinedValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbTagInfo).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbGeneralOptions;
        private System.Windows.Forms.ComboBox cbDevicesMode;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.Label lblModeDescription;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Controls.CtrlIndependentDevice ctrlIndependentDevice;
        private Controls.CtrlDeviceGateway ctrlDeviceGateway;
        private Controls.CtrlChannelGateway ctrlChannelGateway;
        private System.Windows.Forms.Label lblUndefinedValue;
        private System.Windows.Forms.PictureBox pbTagInfo;
        private System.Windows.Forms.NumericUpDown numUndefinedValue;
    }
}
