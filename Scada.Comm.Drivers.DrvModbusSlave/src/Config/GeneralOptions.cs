using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents the general device options.
/// <para>Представляет общие параметры устройства.</para>
/// </summary>
[Serializable]
internal class GeneralOptions
{
    /// <summary>
    /// Gets or sets the device mode.
    /// </summary>
    public DeviceMode DeviceMode { get; set; }

    /// <summary>
    /// Gets or sets the undefined value that is used for unknown input channels.
    /// </summary>
    public double UndefinedValue { get; set; }

    /// <summary>
    /// Loads the configuration from the XML node.
    /// </summary>
    public void LoadFromXml(XmlNode xmlNode)
    {
        if (xmlNode == null)
            throw new ArgumentNullException(nameof(xmlNode));

        // The current values are passed as fallbacks, so any element the read does not find keeps
        // its default.
        DeviceMode = xmlNode.GetChildAsEnum("DeviceMode", DeviceMode);
        UndefinedValue = xmlNode.GetChildAsDouble("UndefinedValue", UndefinedValue);
    }

    /// <summary>
    /// Saves the configuration into the XML node.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        // The device mode is what loading checks to decide which mode section to read.
        xmlElem.AppendElem("DeviceMode", DeviceMode);
        xmlElem.AppendElem("UndefinedValue", UndefinedValue);
    }
}
