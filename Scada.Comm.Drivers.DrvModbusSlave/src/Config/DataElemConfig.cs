using Scada.Comm.Drivers.DrvModbus.Protocol;
using System.Collections;
using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents a modbus element configuration.
/// <para>Представляет конфигурацию элемента modbus.</para>
/// </summary>
[Serializable]
internal class DataElemConfig : ITreeNode
{
    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public DataElemConfig(DataBlock dataBlock)
    {
        // The data block must be set first, because the default data type and read-only option
        // below are derived from it.
        DataBlock = dataBlock;
        CnlNum = 0;
        Address = 0;
        DataType = DefaultDataType;
        Ratio = 1;
        // Discrete inputs and input registers default to read-only, and they cannot change this
        // option.
        ReadOnly = DefaultReadOnly;
        Parent = null;
    }


    /// <summary>
    /// Gets the data block.
    /// </summary>
    public DataBlock DataBlock { get; }

    /// <summary>
    /// Gets or sets the channel number.
    /// </summary>
    public int CnlNum { get; set; }

    /// <summary>
    /// Gets or sets the modbus address.
    /// </summary>
    public int Address { get; set; }

    /// <summary>
    /// Gets or sets the modbus element type.
    /// </summary>
    public ElemType DataType { get; set; }

    /// <summary>
    /// Gets or sets the conversion ratio.
    /// </summary>
    public double Ratio { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether only reading is allowed, otherwise only writing is allowed.
    /// </summary>
    public bool ReadOnly { get; set; }

    /// <summary>
    /// Gets the number of registers.
    /// </summary>
    public int Quantity => ModbusUtils.GetQuantity(DataType);

    /// <summary>
    /// Gets the default element type.
    /// </summary>
    public ElemType DefaultDataType => 
        DataBlock switch
        {
            DataBlock.Custom => ElemType.Undefined,
            DataBlock.DiscreteInputs or DataBlock.Coils => ElemType.Bool,
            _ => ElemType.UShort
        };


    /// <summary>
    /// Gets a value indicating whether the data type is enabled.
    /// </summary>
    public bool DataTypeEnabled => 
        DataBlock == DataBlock.InputRegisters || DataBlock == DataBlock.HoldingRegisters;

    /// <summary>
    /// Gets a value indicating whether the ratio is enabled.
    /// </summary>
    public bool RatioEnabled => 
        DataBlock == DataBlock.InputRegisters || DataBlock == DataBlock.HoldingRegisters;

    /// <summary>
    /// Gets the default read-only option.
    /// </summary>
    public bool DefaultReadOnly => 
        DataBlock == DataBlock.DiscreteInputs || DataBlock == DataBlock.InputRegisters;

    /// <summary>
    /// Gets a value indicating whether read-only option is enabled.
    /// </summary>
    public bool ReadOnlyEnabled => !DefaultReadOnly;

    /// <summary>
    /// Gets or sets the parent tree node.
    /// </summary>
    [field: NonSerialized]
    public ITreeNode Parent { get; set; }

    /// <summary>
    /// Gets the collection of child nodes.
    /// </summary>
    public IList Children => null;

    /// <summary>
    /// Loads the configuration from the XML element.
    /// </summary>
    public void LoadFromXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        CnlNum = xmlElem.GetAttrAsInt("cnlNum");
        Address = xmlElem.GetAttrAsInt("address");
        // Type, ratio and read-only use their current values as the fallback, and these are the
        // block defaults set by the constructor.
        DataType = xmlElem.GetAttrAsEnum("type", DataType);
        Ratio = xmlElem.GetAttrAsDouble("ratio", Ratio);
        ReadOnly = xmlElem.GetAttrAsBool("readOnly", ReadOnly);
    }

    /// <summary>
    /// Saves the configuration into the XML element.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        xmlElem.SetAttribute("cnlNum", CnlNum);
        xmlElem.SetAttribute("address", Address);

        // Options the block does not allow are not saved, and on load they keep their block
        // defaults. For example, a coil saves cnlNum, address and readOnly. A discrete input saves
        // only cnlNum and address. A holding register saves all five.
        if (DataTypeEnabled)
            xmlElem.SetAttribute("type", DataType);

        if (RatioEnabled)
            xmlElem.SetAttribute("ratio", Ratio);

        if (ReadOnlyEnabled)
            xmlElem.SetAttribute("readOnly", ReadOnly);
    }
}
