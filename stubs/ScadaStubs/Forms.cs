// Stand-in for the host's forms library (namespace Scada.Forms).
using System.Runtime.Serialization.Formatters.Binary;
using Scada.Config;

namespace Scada.Forms
{
    /// <summary>
    /// Provides user interface utilities.
    /// <para>Предоставляет утилиты пользовательского интерфейса.</para>
    /// </summary>
    public static class ScadaUiUtils
    {
        /// <summary>
        /// Shows the error message.
        /// </summary>
        public static void ShowError(string text)
        {
            MessageBox.Show(text, CommonPhrases.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows the error message made of the format and its arguments.
        /// </summary>
        public static void ShowError(string format, params object[] args)
        {
            ShowError(string.Format(format, args));
        }

        /// <summary>
        /// Shows the information message.
        /// </summary>
        public static void ShowInfo(string text)
        {
            MessageBox.Show(text, CommonPhrases.InfoCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the filter of the file dialog.
        /// </summary>
        public static void SetFilter(FileDialog fileDialog, string filter)
        {
            fileDialog.Filter = filter;
        }
    }

    /// <summary>
    /// Translates forms and controls from a dictionary whose phrase keys are control names.
    /// <para>Переводит формы и элементы управления по словарю, ключи фраз которого - имена элементов.</para>
    /// </summary>
    public static class FormTranslator
    {
        /// <summary>
        /// Sets the text of the control and of its descendants that have a phrase.
        /// </summary>
        public static void Translate(Control control, string dictKey)
        {
            Dictionary<string, string> phrases = Lang.Locale.GetDictionary(dictKey).Phrases;

            void TranslateControl(Control c)
            {
                if (phrases.TryGetValue(c.Name, out string phrase))
                    c.Text = phrase;

                foreach (Control child in c.Controls)
                {
                    TranslateControl(child);
                }
            }

            TranslateControl(control);
        }
    }

    /// <summary>
    /// Provides data for the event of a changed object.
    /// <para>Предоставляет данные для события изменения объекта.</para>
    /// </summary>
    public class ObjectChangedEventArgs(object changedObject) : EventArgs
    {
        /// <summary>
        /// Gets the changed object.
        /// </summary>
        public object ChangedObject => changedObject;
    }

    /// <summary>
    /// Specifies the actions on a configuration tree node.
    /// <para>Задаёт действия над узлом дерева конфигурации.</para>
    /// </summary>
    public enum ConfigAction
    {
        /// <summary>
        /// Adding a node.
        /// </summary>
        Add,

        /// <summary>
        /// Deleting a node.
        /// </summary>
        Delete
    }

    /// <summary>
    /// Provides extensions of the tree view that keep the objects of the nodes in step.
    /// <para>Предоставляет расширения дерева, согласующие объекты узлов.</para>
    /// </summary>
    public static class TreeViewExtensions
    {
        /// <summary>
        /// Creates a tree node.
        /// </summary>
        public static TreeNode CreateNode(string text, string imageKey, object tag)
        {
            return new TreeNode(text) { ImageKey = imageKey, SelectedImageKey = imageKey, Tag = tag };
        }

        /// <summary>
        /// Adds the node to the parent node, its object to the children of the parent's object,
        /// and selects it.
        /// </summary>
        public static void Insert(this TreeView treeView, TreeNode parentNode, TreeNode node)
        {
            if (parentNode.Tag is ITreeNode parentObj && node.Tag is ITreeNode obj)
            {
                obj.Parent = parentObj;
                parentObj.Children.Add(obj);
            }

            parentNode.Nodes.Add(node);
            treeView.SelectedNode = node;
        }

        /// <summary>
        /// Removes the node and its object from the children of the parent's object.
        /// </summary>
        public static void RemoveNode(this TreeView treeView, TreeNode node)
        {
            if (node.Tag is ITreeNode obj && obj.Parent != null)
                obj.Parent.Children.Remove(obj);

            node.Remove();
        }

        /// <summary>
        /// Sets the parent of each descendant object.
        /// </summary>
        public static void RestoreHierarchy(this ITreeNode treeNode)
        {
            if (treeNode.Children != null)
            {
                foreach (ITreeNode child in treeNode.Children)
                {
                    child.Parent = treeNode;
                    child.RestoreHierarchy();
                }
            }
        }
    }

    /// <summary>
    /// Represents the provider of a configuration that the module configuration form edits.
    /// <para>Представляет поставщика конфигурации, редактируемой формой конфигурации модуля.</para>
    /// </summary>
    public abstract class ConfigProvider
    {
        private ConfigBase backup;

        /// <summary>
        /// Gets the configuration file name.
        /// </summary>
        public string ConfigFileName { get; protected set; }

        /// <summary>
        /// Gets the configuration.
        /// </summary>
        public ConfigBase Config { get; protected set; }

        /// <summary>
        /// Gets the form title.
        /// </summary>
        public string FormTitle { get; protected set; }

        /// <summary>
        /// Makes a deep copy of the configuration.
        /// </summary>
        private static ConfigBase Copy(ConfigBase config)
        {
            BinaryFormatter formatter = new();
            using MemoryStream stream = new();
            formatter.Serialize(stream, config);
            stream.Position = 0;
            return (ConfigBase)formatter.Deserialize(stream);
        }

        /// <summary>
        /// Loads the configuration if the file exists, and keeps a copy to restore.
        /// </summary>
        public bool LoadConfig(out string errMsg)
        {
            errMsg = "";
            bool result = !File.Exists(ConfigFileName) || Config.Load(ConfigFileName, out errMsg);
            backup = Copy(Config);
            return result;
        }

        /// <summary>
        /// Saves the configuration, and keeps a copy to restore.
        /// </summary>
        public bool SaveConfig(out string errMsg)
        {
            if (!Config.Save(ConfigFileName, out errMsg))
                return false;

            backup = Copy(Config);
            return true;
        }

        /// <summary>
        /// Restores the configuration as it was loaded or saved last.
        /// </summary>
        public virtual void RestoreConfig()
        {
            Config = Copy(backup);
        }

        /// <summary>
        /// Gets the buttons that add nodes.
        /// </summary>
        public virtual ToolStripItem[] GetAddButtons()
        {
            return [];
        }

        /// <summary>
        /// Handles a click of an add button.
        /// </summary>
        public virtual void HandleAddButtonClick(object button, TreeView treeView)
        {
        }

        /// <summary>
        /// Indicates whether the action is allowed for the selected node.
        /// </summary>
        public virtual bool AllowAction(ConfigAction action, object button, TreeNode selectedNode)
        {
            return true;
        }

        /// <summary>
        /// Gets the tree view images by key.
        /// </summary>
        public virtual Dictionary<string, Image> GetTreeViewImages()
        {
            return [];
        }

        /// <summary>
        /// Gets the top tree nodes.
        /// </summary>
        public virtual TreeNode[] GetTreeNodes()
        {
            return [];
        }

        /// <summary>
        /// Gets the image key of the node, or an empty string to keep its image.
        /// </summary>
        public virtual string GetNodeImage(TreeNode treeNode)
        {
            return "";
        }

        /// <summary>
        /// Gets the text of the node of the object.
        /// </summary>
        public virtual string GetNodeText(object obj)
        {
            return obj?.ToString() ?? "";
        }

        /// <summary>
        /// Gets the object that the property grid edits for the selected node.
        /// </summary>
        public virtual object GetSelectedObject(TreeNode selectedNode)
        {
            return selectedNode?.Tag;
        }
    }
}
