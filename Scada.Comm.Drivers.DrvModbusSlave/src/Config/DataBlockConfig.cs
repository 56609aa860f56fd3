using Scada.Comm.Drivers.DrvModbus.Protocol;
using System.Collections;
using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents a collection of modbus elements' configuration including a data block.
/// <para>Представляет коллекцию конфигураций элементов modbus, в том числе блок данных.</para>
/// </summary>
[Serializable]
internal class DataBlockConfig : List<DataElemConfig>, ITreeNode
{
    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public DataBlockConfig(DataBlock dataBlock)
    {
        DataBlock = dataBlock;
    }

    /// <summary>
    /// Get the data block.
    /// </summary>
    public DataBlock DataBlock { get; }

    /// <summary>
    /// Gets or sets the parent tree node.
    /// </summary>
    ITreeNode ITreeNode.Parent
    {
        // A block is always a tree root, so its parent is null and cannot be assigned.
        get
        {
            return null;
        }
        set
        {
            throw new InvalidOperationException();
        }
    }

    /// <summary>
    /// Gets the collection of child nodes.
    /// </summary>
    IList ITreeNode.Children => this;

    /// <summary>
    /// Loads the configuration from the XML node.
    /// </summary>
    public void LoadFromXml(XmlNode xmlNode)
    {
        if (xmlNode == null)
            throw new ArgumentNullException(nameof(xmlNode));

        foreach (XmlElement elemConfigElem in xmlNode.SelectNodes("Elem"))
        {
            // Each element gets this block's data block, which sets its defaults and which options
            // it may change. It points back to this block as its parent.
            DataElemConfig elemConfig = new(DataBlock)
            {
                Parent = this
            };
            elemConfig.LoadFromXml(elemConfigElem);
            // Elements are appended after any that are already in the block.
            Add(elemConfig);
        }
    }

    /// <summary>
    /// Saves the configuration into the XML node.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        foreach (var elemConfig in this)
        {
            elemConfig.SaveToXml(xmlElem.AppendElem("Elem"));
        }
    }
}
