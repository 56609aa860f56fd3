using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents options of an independent device.
/// <para>Представляет параметры независимого устройства.</para>
/// </summary>
[Serializable]
internal class IndependentDeviceOptions
{
    /// <summary>
    /// Gets or sets the device template file name.
    /// </summary>
    public string TemplateFileName { get; set; } = "";

    /// <summary>
    /// Gets or sets the data lifetime in days. If the value is less than 1, then it is infinite. 
    /// </summary>
    public int DataLifetime { get; set; }

    /// <summary>
    /// Loads the configuration from the XML node.
    /// </summary>
    public void LoadFromXml(XmlNode xmlNode)
    {
        if (xmlNode == null)
            throw new ArgumentNullException(nameof(xmlNode));

        // The template file name is relative to the configuration directory. The device view joins
        // the two when it builds channels.
        TemplateFileName = xmlNode.GetChildAsString("TemplateFileName");
        DataLifetime = xmlNode.GetChildAsInt("DataLifetime");
    }

    /// <summary>
    /// Saves the configuration into the XML node.
    /// </summary>
    public void SaveToXml(XmlElement xmlElem)
    {
        if (xmlElem == null)
            throw new ArgumentNullException(nameof(xmlElem));

        xmlElem.AppendElem("TemplateFileName", TemplateFileName);
        // Both values are always written, even an empty template file name.
        xmlElem.AppendElem("DataLifetime", DataLifetime);
    }
}
