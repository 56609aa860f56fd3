namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    partial class CtrlChannelGateway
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
            gbChannelGateway = new System.Windows.Forms.GroupBox();
            btnEdit = new System.Windows.Forms.Button();
            txtChannels = new System.Windows.Forms.TextBox();
            gbChannelGateway.SuspendLayout();
            SuspendLayout();
            // 
            // gbChannelGateway
            // 
            gbChannelGateway.Controls.Add(btnEdit);
            gbChannelGateway.Controls.Add(txtChannels);
            gbChannelGateway.Location = new System.Drawing.Point(0, 0);
            gbChannelGateway.Name = "gbChannelGateway";
            gbChannelGateway.Padding = new System.Windows.Forms.Padding(10, 3, 10, 10);
            gbChannelGateway.Size = new System.Drawing.Size(410, 124);
            gbChannelGateway.TabIndex = 0;
            gbChannelGateway.TabStop = false;
            gbChannelGateway.Text = "Channel Gateway Options";
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(13, 88);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(75, 23);
            btnEdit.TabIndex = 1;
            btnEdit.Text = "Edit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // txtChannels
            // 
            txtChannels.Location = new System.Drawing.Point(13, 22);
            txtChannels.Multiline = true;
            txtChannels.Name = "txtChannels";
            txtChannels.ReadOnly = true;
            txtChannels.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtChannels.Size = new System.Drawing.Size(384, 58);
            txtChannels.TabIndex = 0;
            // 
            // CtrlChannelGateway
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gbChannelGateway);
            Name = "CtrlChannelGateway";
            Size = new System.Drawing.Size(410, 124);
            gbChannelGateway.ResumeLayout(false);
            gbChannelGateway.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbChannelGateway;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.TextBox txtChannels;
    }
}
