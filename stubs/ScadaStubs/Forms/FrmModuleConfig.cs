// Stand-in for the host's module configuration form: a tree of the configuration and a property grid.
namespace Scada.Forms.Forms
{
    /// <summary>
    /// Represents a form for editing a module configuration that a provider gives.
    /// <para>Представляет форму редактирования конфигурации модуля, которую даёт поставщик.</para>
    /// </summary>
    public partial class FrmModuleConfig : Form
    {
        private readonly ConfigProvider configProvider; // gives the configuration and its tree
        private bool modified;                          // the configuration was modified


        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        private FrmModuleConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmModuleConfig(ConfigProvider configProvider)
            : this()
        {
            this.configProvider = configProvider ?? throw new ArgumentNullException(nameof(configProvider));
            modified = false;
        }


        /// <summary>
        /// Gets or sets a value indicating whether the configuration is modified.
        /// </summary>
        private bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
                btnSave.Enabled = modified;
            }
        }


        /// <summary>
        /// Enables the buttons that the provider allows for the selected node.
        /// </summary>
        private void SetButtonsEnabled()
        {
            TreeNode selectedNode = treeView.SelectedNode;

            foreach (ToolStripItem item in toolStrip.Items)
            {
                if (item.Tag is ConfigAction action)
                    item.Enabled = configProvider.AllowAction(action, item, selectedNode);
            }
        }

        private void FrmModuleConfig_Load(object sender, EventArgs e)
        {
            Text = configProvider.FormTitle;

            if (!configProvider.LoadConfig(out string errMsg))
                ScadaUiUtils.ShowError(errMsg);

            foreach (KeyValuePair<string, Image> pair in configProvider.GetTreeViewImages())
            {
                imageList.Images.Add(pair.Key, pair.Value);
            }

            int index = 0;

            foreach (ToolStripItem button in configProvider.GetAddButtons())
            {
                button.Tag = ConfigAction.Add;
                button.Click += btnAdd_Click;
                toolStrip.Items.Insert(index++, button);
            }

            treeView.Nodes.AddRange(configProvider.GetTreeNodes());
            SetButtonsEnabled();
            Modified = false;
        }

        private void FrmModuleConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Modified)
            {
                switch (MessageBox.Show(Lang.Locale.IsRussian ? "Сохранить изменения?" : "Save changes?",
                    CommonPhrases.QuestionCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        if (configProvider.SaveConfig(out string errMsg))
                            Modified = false;
                        else
                        {
                            ScadaUiUtils.ShowError(errMsg);
                            e.Cancel = true;
                        }
                        break;

                    case DialogResult.No:
                        configProvider.RestoreConfig();
                        break;

                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            configProvider.HandleAddButtonClick(sender, treeView);
            Modified = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode is TreeNode node)
            {
                treeView.RemoveNode(node);
                Modified = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (configProvider.SaveConfig(out string errMsg))
                Modified = false;
            else
                ScadaUiUtils.ShowError(errMsg);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            propertyGrid.SelectedObject = configProvider.GetSelectedObject(e.Node);
            SetButtonsEnabled();
        }

        private void treeView_AfterExpandCollapse(object sender, TreeViewEventArgs e)
        {
            string imageKey = configProvider.GetNodeImage(e.Node);

            if (!string.IsNullOrEmpty(imageKey))
                e.Node.ImageKey = e.Node.SelectedImageKey = imageKey;
        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (treeView.SelectedNode is TreeNode node)
                node.Text = configProvider.GetNodeText(node.Tag);

            Modified = true;
        }
    }
}
