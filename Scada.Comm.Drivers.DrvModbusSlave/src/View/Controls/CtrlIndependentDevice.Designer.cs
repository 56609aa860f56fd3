namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    partial class CtrlIndependentDevice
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
            gbIndependentDevice = new System.Windows.Forms.GroupBox();
            numDataLifetime = new System.Windows.Forms.NumericUpDown();
            lblDataLifetime = new System.Windows.Forms.Label();
            btnEditTemplate = new System.Windows.Forms.Button();
            txtTemplate = new System.Windows.Forms.TextBox();
            lblTemplate = new System.Windows.Forms.Label();
            gbIndependentDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numDataLifetime).BeginInit();
            SuspendLayout();
            // 
            // gbIndependentDevice
            // 
            gbIndependentDevice.Controls.Add(numDataLifetime);
            gbIndependentDevice.Controls.Add(lblDataLifetime);
            gbIndependentDevice.Controls.Add(btnEditTemplate);
            gbIndependentDevice.Controls.Add(txtTemplate);
            gbIndependentDevice.Controls.Add(lblTemplate);
            gbIndependentDevice.Location = new System.Drawing.Point(0, 0);
            gbIndependentDevice.Name = "gbIndependentDevice";
            gbIndependentDevice.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            gbIndependentDevice.Size = new System.Drawing.Size(410, 124);
            gbIndependentDevice.TabIndex = 0;
            gbIndependentDevice.TabStop = false;
            gbIndependentDevice.Text = "Independent Device Options";
            // 
            // lblTemplate
            // 
            lblTemplate.AutoSize = true;
            lblTemplate.Location = new System.Drawing.Point(10, 19);
            lblTemplate.Name = "lblTemplate";
            lblTemplate.Size = new System.Drawing.Size(97, 15);
            lblTemplate.TabIndex = 0;
            lblTemplate.Text = "Device template";
            // 
            // txtTemplate
            // 
            txtTemplate.Location = new System.Drawing.Point(13, 37);
            txtTemplate.Name = "txtTemplate";
            txtTemplate.Size = new System.Drawing.Size(303, 23);
            txtTemplate.TabIndex = 1;
            txtTemplate.TextChanged += txtTemplate_TextChanged;
            // 
            // btnEditTemplate
            // 
            btnEditTemplate.Location = new System.Drawing.Point(322, 37);
            btnEditTemplate.Name = "btnEditTemplate";
            btnEditTemplate.Size = new System.Drawing.Size(75, 23);
            btnEditTemplate.TabIndex = 2;
            btnEditTemplate.Text = "Edit";
            btnEditTemplate.UseVisualStyleBackColor = true;
            btnEditTemplate.Click += btnEditTemplate_Click;
            // 
            // lblDataLifetime
            // 
            lblDataLifetime.AutoSize = true;
            lblDataLifetime.Location = new System.Drawing.Point(10, 68);
            lblDataLifetime.Name = "lblDataLifetime";
            lblDataLifetime.Size = new System.Drawing.Size(186, 15);
            lblDataLifetime.TabIndex = 3;
            lblDataLifetime.Text = "Data lifetime, days (0 - unlimited)";
            // 
            // numDataLifetime
            // 
            numDataLifetime.Location = new System.Drawing.Point(13, 86);
            numDataLifetime.Maximum = new decimal(new int[] { 36500, 0, 0, 0 });
            numDataLifetime.Name = "numDataLifetime";
            numDataLifetime.Size = new System.Drawing.Size(75, 23);
            numDataLifetime.TabIndex = 4;
            numDataLifetime.ValueChanged += numDataLifetime_ValueChanged;
            // 
            // CtrlIndependentDevice
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbIndependentDevice);
            Name = "CtrlIndependentDevice";
            Size = new System.Drawing.Size(410, 124);
            gbIndependentDevice.ResumeLayout(false);
            gbIndependentDevice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numDataLifetime).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbIndependentDevice;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Button btnEditTemplate;
        private System.Windows.Forms.Label lblDataLifetime;
        private System.Windows.Forms.NumericUpDown numDataLifetime;
    }
}
