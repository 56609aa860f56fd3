namespace Scada.Forms.Forms
{
    partial class FrmModuleConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolStrip = new System.Windows.Forms.ToolStrip();
            btnDelete = new System.Windows.Forms.ToolStripButton();
            btnSave = new System.Windows.Forms.ToolStripButton();
            splitContainer = new System.Windows.Forms.SplitContainer();
            treeView = new System.Windows.Forms.TreeView();
            imageList = new System.Windows.Forms.ImageList(components);
            propertyGrid = new System.Windows.Forms.PropertyGrid();
            toolStrip.SuspendLayout();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnDelete, btnSave });
            toolStrip.Location = new System.Drawing.Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new System.Drawing.Size(684, 25);
            toolStrip.TabIndex = 0;
            // 
            // btnDelete
            // 
            btnDelete.Name = "btnDelete";
            btnDelete.Tag = ConfigAction.Delete;
            btnDelete.Text = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // btnSave
            // 
            btnSave.Enabled = false;
            btnSave.Name = "btnSave";
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // splitContainer
            // 
            splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer.Location = new System.Drawing.Point(0, 25);
            splitContainer.Name = "splitContainer";
            splitContainer.Panel1.Controls.Add(treeView);
            splitContainer.Panel2.Controls.Add(propertyGrid);
            splitContainer.Size = new System.Drawing.Size(684, 436);
            splitContainer.SplitterDistance = 250;
            splitContainer.TabIndex = 1;
            // 
            // treeView
            // 
            treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.ImageList = imageList;
            treeView.Name = "treeView";
            treeView.TabIndex = 0;
            treeView.AfterCollapse += treeView_AfterExpandCollapse;
            treeView.AfterExpand += treeView_AfterExpandCollapse;
            treeView.AfterSelect += treeView_AfterSelect;
            // 
            // imageList
            // 
            imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imageList.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // propertyGrid
            // 
            propertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            propertyGrid.Name = "propertyGrid";
            propertyGrid.TabIndex = 0;
            propertyGrid.PropertyValueChanged += propertyGrid_PropertyValueChanged;
            // 
            // FrmModuleConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(684, 461);
            Controls.Add(splitContainer);
            Controls.Add(toolStrip);
            Name = "FrmModuleConfig";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Module Configuration";
            FormClosing += FrmModuleConfig_FormClosing;
            Load += FrmModuleConfig_Load;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView treeView;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PropertyGrid propertyGrid;
    }
}
