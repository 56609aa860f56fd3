using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents options of a device that acts as a device gateway.
/// <para>Представляет параметры устройства, действющего в качестве шлюза устройств.</para>
/// </summary>
[Serializable]
internal class DeviceGatewayOptions
{
    /// <summary>
    /// Gets or sets the device template file name.
    /// </summary>
    public string TemplateFileName { get; set; } = "";

    /// <summary>
    /// Gets or sets the device number whose command buffer is used for gateway commands.
    /// </summary>
    public int SourceDeviceNum { get; set; }

    /// <summary>
    /// Loads the configuration from the XML node.
    /// </summary>
    public void LoadFromXml(XmlNode xmlNode)
    {
        if (xmlNode == null)
            throw new ArgumentNullException(nameof(xmlNode));

        // Both values are read without passing the current values as a fallback, unlike the
        // general options.
        TemplateFileName = xmlNode.GetChildAsString("TemplateFileName");
        SourceDeviceNum = xmlNode.GetChildAsInt("SourceDeviceNum");
    }

    /// <summary>
    /// Saves the configuration into the XML node.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        // Both values are always written, even an empty template file name, so loading finds both
        // elements.
        xmlElem.AppendElem("TemplateFileName", TemplateFileName);
        xmlElem.AppendElem("SourceDeviceNum", SourceDeviceNum);
    }
}
