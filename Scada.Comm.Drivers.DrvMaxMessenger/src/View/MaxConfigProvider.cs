using Scada.Comm.Drivers.DrvMaxMessenger.Config;
using Scada.ComponentModel;
using Scada.Forms;
using System.Collections;
using Scada.Config;
using Scada.Comm.Drivers.DrvMaxMessenger.View.Properties;

namespace Scada.Comm.Drivers.DrvMaxMessenger.View
{
    /// <summary>
    /// Represents the configuration provider of the driver.
    /// <para>Представляет поставщика конфигурации драйвера.</para>
    /// </summary>
    internal class MaxConfigProvider : ConfigProvider
    {
        /// <summary>
        /// Tag images.
        /// </summary>
        private static class ImageKey
        {
            public const string Chat = "chat.png";
            public const string FolderClosed = "folder_closed.png";
            public const string FolderOpen = "folder_open.png";
            public const string Options = "options.png";
        }


        /// <summary>
        /// The chats parent node.
        /// </summary>
        private TreeNode chatsNode;


        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public MaxConfigProvider(string configDir, int deviceNum)
        {
            // The chats node exists only after GetTreeNodes runs; adding a chat before that
            // inserts under null.
            chatsNode = null;
            ConfigFileName = Path.Combine(configDir, MaxDeviceConfig.GetFileName(deviceNum));
            Config = new MaxDeviceConfig();
            // The title phrase is expected to hold a placeholder for the device number.
            FormTitle = string.Format(DriverPhrases.FormTitle, deviceNum);
        }


        /// <summary>
        /// Gets the device configuration.
        /// </summary>
        public MaxDeviceConfig DeviceConfig => Config as MaxDeviceConfig;


        /// <summary>
        /// Creates a new chat node.
        /// </summary>
        private static TreeNode CreateChatNode(ChatOptions chatOptions)
        {
            return TreeViewExtensions.CreateNode(GetChatNodeText(chatOptions), ImageKey.Chat, chatOptions);
        }

        /// <summary>
        /// Gets the chat node text.
        /// </summary>
        private static string GetChatNodeText(ChatOptions chatOptions)
        {
            // A chat with no name shows the localized placeholder so the tree never shows an empty
            // label.
            return string.IsNullOrEmpty(chatOptions.Name) ? DriverPhrases.UnnamedChat : chatOptions.Name;
        }


        /// <summary>
        /// Restores the configuration.
        /// </summary>
        public override void RestoreConfig()
        {
            base.RestoreConfig();
            // Restoring from the saved copy drops parent links, so they are rebuilt here for the
            // chats.
            DeviceConfig.Chats.RestoreHierarchy();
        }

        /// <summary>
        /// Gets the add buttons.
        /// </summary>
        public override ToolStripItem[] GetAddButtons()
        {
            return [
                new ToolStripMenuItem(DriverPhrases.AddChatButton, Resources.chat)
            ];
        }

        /// <summary>
        /// Handles the add button click.
        /// </summary>
        public override void HandleAddButtonClick(object button, TreeView treeView)
        {
            // New chats always go under the chats node, whatever node is selected.
            ChatOptions chatOptions = new();
            treeView.Insert(chatsNode, CreateChatNode(chatOptions));
        }

        /// <summary>
        /// Indicates whether the action is allowed for the selected node.
        /// </summary>
        public override bool AllowAction(ConfigAction action, object button, TreeNode selectedNode)
        {
            if (base.AllowAction(action, button, selectedNode))
            {
                // Adding is allowed anywhere; every other action needs a selected chat, which
                // keeps the options and chats nodes from being moved or deleted.
                return action switch
                {
                    ConfigAction.Add => true,
                    _ => selectedNode?.Tag is ChatOptions,
                };
            }

            return false;
        }

        /// <summary>
        /// Gets the tree view images.
        /// </summary>
        public override Dictionary<string, Image> GetTreeViewImages()
        {
            return new Dictionary<string, Image>()
            {
                { ImageKey.Chat, Resources.chat },
                { ImageKey.FolderClosed, Resources.folder_closed },
                { ImageKey.FolderOpen, Resources.folder_open },
                { ImageKey.Options, Resources.options },
            };
        }

        /// <summary>
        /// Gets the tree nodes.
        /// </summary>
        public override TreeNode[] GetTreeNodes()
        {
            TreeNode optionsNode = TreeViewExtensions.CreateNode(DriverPhrases.OptionsNode, ImageKey.Options, DeviceConfig.DeviceOptions);
            // The node is kept in a field so later add clicks know where to insert.
            chatsNode = TreeViewExtensions.CreateNode(DriverPhrases.ChatsNode, ImageKey.FolderClosed, DeviceConfig.Chats);

            foreach (ChatOptions chatOptions in DeviceConfig.Chats)
            {
                chatsNode.Nodes.Add(CreateChatNode(chatOptions));
            }

            return [optionsNode, chatsNode];
        }

        /// <summary>
        /// Gets the node image key.
        /// </summary>
        public override string GetNodeImage(TreeNode treeNode)
        {
            // Only list nodes switch images with expansion; an empty string leaves other nodes
            // unchanged.
            if (treeNode?.Tag is IList)
            {
                return treeNode.IsExpanded ? ImageKey.FolderOpen : ImageKey.FolderClosed;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Gets the node text.
        /// </summary>
        public override string GetNodeText(object obj)
        {
            return obj switch
            {
                DeviceOptions => DriverPhrases.OptionsNode,
                ChatOptions chatOptions => GetChatNodeText(chatOptions),
                _ => base.GetNodeText(obj),
            };
        }

        /// <summary>
        /// Gets the properties of the selected object.
        /// </summary>
        public override object GetSelectedObject(TreeNode selectedNode)
        {
            object obj = selectedNode?.Tag;
            // A list node gives no object to the property grid, so only the options and single
            // chats can be edited.
            return obj is IList ? null : obj;
        }
    }
}
