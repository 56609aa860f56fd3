using Scada.Comm.Drivers.DrvModbus.Protocol;
using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Comm.Drivers.DrvModbusSlave.View.Properties;
using Scada.Data.Models;
using Scada.Forms;
using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Forms
{
    /// <summary>
    /// Represents a form for editing the channel gateway options.
    /// <para>Представляет форму для редактирования опций шлюза каналов.</para>
    /// </summary>
    public partial class FrmChannelGatewayOptions : Form
    {
        /// <summary>
        /// Prevents a default instance of the <see cref="FrmChannelGatewayOptions"/> class from being created.
        /// </summary>
        private FrmChannelGatewayOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmChannelGatewayOptions"/> class.
        /// </summary>
        internal FrmChannelGatewayOptions(ConfigDataset configDataset, ChannelGatewayOptions options)
            : this()
        {
            ArgumentNullException.ThrowIfNull(configDataset, nameof(configDataset));
            ArgumentNullException.ThrowIfNull(options, nameof(options));

            // The form edits a copy, so Cancel leaves the device's options as they were.
            XmlElement optionsElem = new XmlDocument().AppendElem("ChannelGatewayOptions");
            options.SaveToXml(optionsElem);
            Options = new ChannelGatewayOptions();
            Options.LoadFromXml(optionsElem);
        }


        /// <summary>
        /// Gets the edited copy of the options.
        /// </summary>
        internal ChannelGatewayOptions Options { get; }


        /// <summary>
        /// Gets the node text of the data block.
        /// </summary>
        private static string GetBlockText(DataBlock dataBlock)
        {
            return dataBlock switch
            {
                DataBlock.DiscreteInputs => DriverPhrases.DiscreteInputs,
                DataBlock.Coils => DriverPhrases.Coils,
                DataBlock.InputRegisters => DriverPhrases.InputRegisters,
                _ => DriverPhrases.HoldingRegisters
            };
        }

        /// <summary>
        /// Creates a node of the element.
        /// </summary>
        private static TreeNode CreateElemNode(DataElemConfig elemConfig)
        {
            return TreeViewExtensions.CreateNode(GetElemText(elemConfig), "elem", elemConfig);
        }

        /// <summary>
        /// Gets the node text of the element.
        /// </summary>
        private static string GetElemText(DataElemConfig elemConfig)
        {
            return $"{DriverPhrases.ChannelItem} {elemConfig.CnlNum}";
        }

        /// <summary>
        /// Moves the selected element within its data block.
        /// </summary>
        private void MoveSelectedElem(int offset)
        {
            if (treeView.SelectedNode is TreeNode node && node.Tag is DataElemConfig elemConfig &&
                node.Parent is TreeNode blockNode && blockNode.Tag is DataBlockConfig blockConfig)
            {
                int index = node.Index + offset;

                if (0 <= index && index < blockNode.Nodes.Count)
                {
                    blockConfig.Remove(elemConfig);
                    blockConfig.Insert(index, elemConfig);
                    node.Remove();
                    blockNode.Nodes.Insert(index, node);
                    treeView.SelectedNode = node;
                    SetControlsEnabled();
                }
            }
        }

        /// <summary>
        /// Enables the buttons and shows the editor that the selected node allows.
        /// </summary>
        private void SetControlsEnabled()
        {
            TreeNode node = treeView.SelectedNode;
            bool elemSelected = node?.Tag is DataElemConfig;
            btnDeleteElem.Enabled = elemSelected;
            btnMoveUpElem.Enabled = elemSelected && node.PrevNode != null;
            btnMoveDownElem.Enabled = elemSelected && node.NextNode != null;
            ctrlElem.Visible = elemSelected;
        }


        private void FrmChannelGatewayOptions_Load(object sender, EventArgs e)
        {
            FormTranslator.Translate(this, GetType().FullName);
            imageList.Images.Add("folder_closed", Resources.folder_closed);
            imageList.Images.Add("folder_open", Resources.folder_open);
            imageList.Images.Add("elem", Resources.elem);

            foreach (DataBlockConfig blockConfig in Options.EnumerateDataBlocks())
            {
                TreeNode blockNode = TreeViewExtensions.CreateNode(
                    GetBlockText(blockConfig.DataBlock), "folder_closed", blockConfig);

                foreach (DataElemConfig elemConfig in blockConfig)
                {
                    blockNode.Nodes.Add(CreateElemNode(elemConfig));
                }

                treeView.Nodes.Add(blockNode);
            }

            SetControlsEnabled();
        }

        private void btnAddElem_Click(object sender, EventArgs e)
        {
            // A new element goes to the selected data block, or to the block of the selected element.
            TreeNode node = treeView.SelectedNode;
            TreeNode blockNode = node?.Tag is DataElemConfig ? node.Parent : node;

            if (blockNode?.Tag is DataBlockConfig blockConfig)
                treeView.Insert(blockNode, CreateElemNode(new DataElemConfig(blockConfig.DataBlock)));
            else
                ScadaUiUtils.ShowInfo(DriverPhrases.SelectChildNode);
        }

        private void btnDeleteElem_Click(object sender, EventArgs e)
        {
            if (treeView.SelectedNode is TreeNode node && node.Tag is DataElemConfig)
            {
                treeView.RemoveNode(node);
                SetControlsEnabled();
            }
        }

        private void btnMoveUpElem_Click(object sender, EventArgs e)
        {
            MoveSelectedElem(-1);
        }

        private void btnMoveDownElem_Click(object sender, EventArgs e)
        {
            MoveSelectedElem(1);
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DataElemConfig elemConfig)
                ctrlElem.ElemConfig = elemConfig;

            SetControlsEnabled();
        }

        private void treeView_AfterExpandCollapse(object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag is DataBlockConfig)
                e.Node.ImageKey = e.Node.SelectedImageKey = e.Node.IsExpanded ? "folder_open" : "folder_closed";
        }

        private void ctrlElem_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (treeView.SelectedNode is TreeNode node && node.Tag is DataElemConfig elemConfig)
                node.Text = GetElemText(elemConfig);
        }
    }
}
