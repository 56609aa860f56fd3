namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    partial class CtrlDeviceGateway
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
            gbDeviceGateway = new System.Windows.Forms.GroupBox();
            numSourceDeviceNum = new System.Windows.Forms.NumericUpDown();
            lblSourceDeviceNum = new System.Windows.Forms.Label();
            btnEditTemplate = new System.Windows.Forms.Button();
            txtTemplate = new System.Windows.Forms.TextBox();
            lblTemplate = new System.Windows.Forms.Label();
            gbDeviceGateway.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numSourceDeviceNum).BeginInit();
            SuspendLayout();
            // 
            // gbDeviceGateway
            // 
            gbDeviceGateway.Controls.Add(numSourceDeviceNum);
            gbDeviceGateway.Controls.Add(lblSourceDeviceNum);
            gbDeviceGateway.Controls.Add(btnEditTemplate);
            gbDeviceGateway.Controls.Add(txtTemplate);
            gbDeviceGateway.Controls.Add(lblTemplate);
            gbDeviceGateway.Location = new System.Drawing.Point(0, 0);
            gbDeviceGateway.Name = "gbDeviceGateway";
            gbDeviceGateway.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            gbDeviceGateway.Size = new System.Drawing.Size(410, 124);
            gbDeviceGateway.TabIndex = 0;
            gbDeviceGateway.TabStop = false;
            gbDeviceGateway.Text = "Device Gateway Options";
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
            // lblSourceDeviceNum
            // 
            lblSourceDeviceNum.AutoSize = true;
            lblSourceDeviceNum.Location = new System.Drawing.Point(10, 68);
            lblSourceDeviceNum.Name = "lblSourceDeviceNum";
            lblSourceDeviceNum.Size = new System.Drawing.Size(122, 15);
            lblSourceDeviceNum.TabIndex = 3;
            lblSourceDeviceNum.Text = "Source device number";
            // 
            // numSourceDeviceNum
            // 
            numSourceDeviceNum.Location = new System.Drawing.Point(13, 86);
            numSourceDeviceNum.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            numSourceDeviceNum.Name = "numSourceDeviceNum";
            numSourceDeviceNum.Size = new System.Drawing.Size(75, 23);
            numSourceDeviceNum.TabIndex = 4;
            numSourceDeviceNum.ValueChanged += numSourceDeviceNum_ValueChanged;
            // 
            // CtrlDeviceGateway
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbDeviceGateway);
            Name = "CtrlDeviceGateway";
            Size = new System.Drawing.Size(410, 124);
            gbDeviceGateway.ResumeLayout(false);
            gbDeviceGateway.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numSourceDeviceNum).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbDeviceGateway;
        private System.Windows.Forms.Label lblTemplate;
        private System.Windows.Forms.TextBox txtTemplate;
        private System.Windows.Forms.Button btnEditTemplate;
        private System.Windows.Forms.Label lblSourceDeviceNum;
        private System.Windows.Forms.NumericUpDown numSourceDeviceNum;
    }
}
