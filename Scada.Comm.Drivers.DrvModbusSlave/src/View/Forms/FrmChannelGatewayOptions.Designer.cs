namespace Scada.Comm.Drivers.DrvModbusSlave.View.Forms
{
    partial class FrmChannelGatewayOptions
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
            components = new System.ComponentModel.Container();
            toolStrip = new System.Windows.Forms.ToolStrip();
            btnAddElem = new System.Windows.Forms.ToolStripButton();
            btnDeleteElem = new System.Windows.Forms.ToolStripButton();
            btnMoveUpElem = new System.Windows.Forms.ToolStripButton();
            btnMoveDownElem = new System.Windows.Forms.ToolStripButton();
            treeView = new System.Windows.Forms.TreeView();
            imageList = new System.Windows.Forms.ImageList(components);
            ctrlElem = new Controls.CtrlElem();
            btnOK = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            toolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnAddElem, btnDeleteElem, btnMoveUpElem, btnMoveDownElem });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(584, 25);
            toolStrip.TabIndex = 0;
            // 
            // btnAddElem
            // 
            btnAddElem.Image = Properties.Resources.add;
            btnAddElem.Name = "btnAddElem";
            btnAddElem.Text = "Add";
            btnAddElem.Click += btnAddElem_Click;
            // 
            // btnDeleteElem
            // 
            btnDeleteElem.Image = Properties.Resources.delete;
            btnDeleteElem.Name = "btnDeleteElem";
            btnDeleteElem.Text = "Delete";
            btnDeleteElem.Click += btnDeleteElem_Click;
            // 
            // btnMoveUpElem
            // 
            btnMoveUpElem.Image = Properties.Resources.move_up;
            btnMoveUpElem.Name = "btnMoveUpElem";
            btnMoveUpElem.Text = "Move Up";
            btnMoveUpElem.Click += btnMoveUpElem_Click;
            // 
            // btnMoveDownElem
            // 
            btnMoveDownElem.Image = Properties.Resources.move_down;
            btnMoveDownElem.Name = "btnMoveDownElem";
            btnMoveDownElem.Text = "Move Down";
            btnMoveDownElem.Click += btnMoveDownElem_Click;
            // 
            // treeView
            // 
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            treeView.Location = new System.Drawing.Point(12, 34);
            treeView.Name = "treeView";
            treeView.Size = new System.Drawing.Size(254, 250);
            treeView.TabIndex = 1;
            treeView.AfterCollapse += treeView_AfterExpandCollapse;
            treeView.AfterExpand += treeView_AfterExpandCollapse;
            treeView.AfterSelect += treeView_AfterSelect;
            // 
            // imageList
            // 
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // ctrlElem
            // 
            ctrlElem.Location = new System.Drawing.Point(272, 34);
            ctrlElem.Name = "ctrlElem";
            ctrlElem.Size = new System.Drawing.Size(300, 250);
            ctrlElem.TabIndex = 2;
            ctrlElem.ObjectChanged += ctrlElem_ObjectChanged;
            // 
            // btnOK
            // 
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(416, 296);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 3;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(497, 296);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmChannelGatewayOptions
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(584, 331);
            Controls.Add(toolStrip);
            Controls.Add(treeView);
            Controls.Add(ctrlElem);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmChannelGatewayOptions";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Channel Gateway Options";
            Load += FrmChannelGatewayOptions_Load;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnAddElem;
        private System.Windows.Forms.ToolStripButton btnDeleteElem;
        private System.Windows.Forms.ToolStripButton btnMoveUpElem;
        private System.Windows.Forms.ToolStripButton btnMoveDownElem;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageList;
        private Controls.CtrlElem ctrlElem;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
