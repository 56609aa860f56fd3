using Scada.Comm.Drivers.DrvModbus.Protocol;
using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents options of a device that acts as a channel gateway.
/// <para>Представляет параметры устройства, действющего в качестве шлюза каналов.</para>
/// </summary>
[Serializable]
[System.Runtime.Serialization.KnownType(typeof(DataBlockConfig))]
internal class ChannelGatewayOptions
{
    /// <summary>
    /// Gets the DiscreteInputs element containing configuration.
    /// </summary>
    public DataBlockConfig DiscreteInputs { get; } =
        new(DataBlock.DiscreteInputs);

    /// <summary>
    /// Gets the Coils element containing configuration.
    /// </summary>
    public DataBlockConfig Coils { get; } =
        new(DataBlock.Coils);

    /// <summary>
    /// Gets the InputRegisters element containing configuration.
    /// </summary>
    public DataBlockConfig InputRegisters { get; } =
        new(DataBlock.InputRegisters);

    /// <summary>
    /// Gets the HoldingRegisters element containing configuration.
    /// </summary>
    public DataBlockConfig HoldingRegisters { get; } =
        new(DataBlock.HoldingRegisters);

    /// <summary>
    /// Loads the configuration from the XML node.
    /// </summary>
    public void LoadFromXml(XmlNode xmlNode)
    {
        if (xmlNode == null)
            throw new ArgumentNullException(nameof(xmlNode));

        // A missing block element is skipped and that block keeps what it already holds. Loading
        // only appends elements and never clears a block.
        if (xmlNode.SelectSingleNode("DiscreteInputs") is XmlElement discreteInputsElem)
            DiscreteInputs.LoadFromXml(discreteInputsElem);

        if (xmlNode.SelectSingleNode("Coils") is XmlElement coilsElem)
            Coils.LoadFromXml(coilsElem);

        if (xmlNode.SelectSingleNode("InputRegisters") is XmlElement inputRegistersElem)
            InputRegisters.LoadFromXml(inputRegistersElem);

        if (xmlNode.SelectSingleNode("HoldingRegisters") is XmlElement holdingRegistersElem)
            HoldingRegisters.LoadFromXml(holdingRegistersElem);
    }

    /// <summary>
    /// Saves the configuration into the XML node.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        // All four blocks are written even when empty, so a saved file always has the four
        // elements that loading looks for.
        DiscreteInputs.SaveToXml(xmlElem.AppendElem("DiscreteInputs"));
        Coils.SaveToXml(xmlElem.AppendElem("Coils"));
        InputRegisters.SaveToXml(xmlElem.AppendElem("InputRegisters"));
        HoldingRegisters.SaveToXml(xmlElem.AppendElem("HoldingRegisters"));
    }

    /// <summary>
    /// Enumerates the data blocks.
    /// </summary>
    public IEnumerable<DataBlockConfig> EnumerateDataBlocks()
    {
        // The blocks always come in this fixed order: discrete inputs, coils, input registers,
        // then holding registers.
        yield return DiscreteInputs;
        yield return Coils;
        yield return InputRegisters;
        yield return HoldingRegisters;
    }
}
