using Scada.Comm.Devices;
using System.Xml;

namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Represents configuration of the Modbus Slave device.
/// <para>Представляет конфигурацию устройства Modbus Slave.</para>
/// </summary>
/// <remarks>The class is intended for internal use only.</remarks>
[Serializable]
internal class ModbusSlaveDeviceConfig : DeviceConfigBase
{
    /// <summary>
    /// Gets the general options.
    /// </summary>
    public GeneralOptions GeneralOptions { get; private set; }

    /// <summary>
    /// Gets the independent device options.
    /// </summary>
    public IndependentDeviceOptions IndependentDeviceOptions { get; private set; }

    /// <summary>
    /// Gets the device gateway options.
    /// </summary>
    public DeviceGatewayOptions DeviceGatewayOptions { get; private set; }

    /// <summary>
    /// Gets the channel gateway options.
    /// </summary>
    public ChannelGatewayOptions ChannelGatewayOptions { get; private set; }


    /// <summary>
    /// Sets the options to default values.
    /// </summary>
    protected override void SetToDefault()
    {
        // All four options objects are created here, so none is null before loading, and any
        // section missing from the file keeps these defaults.
        GeneralOptions = new GeneralOptions();
        IndependentDeviceOptions = new IndependentDeviceOptions();
        DeviceGatewayOptions = new DeviceGatewayOptions();
        ChannelGatewayOptions = new ChannelGatewayOptions();
    }

    /// <summary>
    /// Loads the configuration from the file.
    /// </summary>
    protected override void Load(TextReader reader)
    {
        XmlDocument xmlDoc = new();
        xmlDoc.Load(reader);
        XmlElement rootElem = xmlDoc.DocumentElement;

        // General options must be read first, because the device mode they hold decides which mode
        // section gets loaded.
        if (rootElem.SelectSingleNode("GeneralOptions") is XmlNode generalOptionsNode)
            GeneralOptions.LoadFromXml(generalOptionsNode);

        // Only the section for the current mode is read. Sections for other modes are ignored and
        // stay at their defaults, and an unknown mode reads none.
        switch (GeneralOptions.DeviceMode)
        {
            case DeviceMode.IndependentDevice:
                if (rootElem.SelectSingleNode("IndependentDeviceOptions") is XmlNode independentDeviceOptionsNode)
                    IndependentDeviceOptions.LoadFromXml(independentDeviceOptionsNode);
                break;

            case DeviceMode.DeviceGateway:
                if (rootElem.SelectSingleNode("DeviceGatewayOptions") is XmlNode deviceGatewayOptionsNode)
                    DeviceGatewayOptions.LoadFromXml(deviceGatewayOptionsNode);
                break;

            case DeviceMode.ChannelGateway:
                if (rootElem.SelectSingleNode("ChannelGatewayOptions") is XmlNode channelGatewayOptionsNode)
                    ChannelGatewayOptions.LoadFromXml(channelGatewayOptionsNode);
                break;

            default:
                // не считывать другие параметры, если тип устройства неизвестен
                break;
        }
    }

    /// <summary>
    /// Saves the configuration into the file.
    /// </summary>
    protected override void Save(TextWriter writer)
    {
        XmlDocument xmlDoc = new();
        XmlDeclaration xmlDecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
        xmlDoc.AppendChild(xmlDecl);
        XmlElement rootElem = xmlDoc.CreateElement("ModbusSlaveDeviceConfig");
        xmlDoc.AppendChild(rootElem);

        GeneralOptions.SaveToXml(rootElem.AppendElem("GeneralOptions"));

        // Only the section for the current mode is written. If the mode is switched and then
        // saved, the other modes' settings are dropped from the file.
        switch (GeneralOptions.DeviceMode)
        {
            case DeviceMode.IndependentDevice:
                IndependentDeviceOptions.SaveToXml(rootElem.AppendElem("IndependentDeviceOptions"));
                break;
            case DeviceMode.DeviceGateway:
                DeviceGatewayOptions.SaveToXml(rootElem.AppendElem("DeviceGatewayOptions"));
                break;
            case DeviceMode.ChannelGateway:
                ChannelGatewayOptions.SaveToXml(rootElem.AppendElem("ChannelGatewayOptions"));
                break;
        }

        xmlDoc.Save(writer);
    }

    /// <summary>
    /// Updates the channel gateway options.
    /// </summary>
    public void UpdateChannelGatewayOptions(ChannelGatewayOptions value)
    {
        // The given object is stored by reference, so later changes made through it show up in
        // this configuration.
        ChannelGatewayOptions = value ?? 
            throw new ArgumentNullException(nameof(value));
    }

    /// <summary>
    /// Gets the full file name belonging to the device.
    /// </summary>
    public static string GetFileName(int deviceNum)
    {
        return DeviceConfigBase.GetFileName("DrvModbusSlave", deviceNum);
    }
}
