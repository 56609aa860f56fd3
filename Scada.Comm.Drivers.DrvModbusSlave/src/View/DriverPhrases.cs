using Scada.Comm.Drivers.DrvModbus.Protocol;
using Scada.Lang;

namespace Scada.Comm.Drivers.DrvModbusSlave.View;

/// <summary>
/// Represents the driver view phrases.
/// <para>Представляет фразы представления драйвера.</para>
/// </summary>
internal class DriverPhrases
{
    /// <summary>
    /// Gets the 'Driver configuration directory required' phrase.
    /// </summary>
    public static string ConfigDirRequired { get; private set; }

    /// <summary>
    /// Gets the 'Synchronization channel not specified' phrase.
    /// </summary>
    public static string ChannelNotSpecified { get; private set; }

    /// <summary>
    /// Gets the 'Select child node' phrase.
    /// </summary>
    public static string SelectChildNode { get; private set; }

    /// <summary>
    /// Gets the 'Channel' phrase.
    /// </summary>
    public static string ChannelItem { get; private set; }

    /// <summary>
    /// Gets the 'Discrete inputs' phrase.
    /// </summary>
    public static string DiscreteInputs { get; private set; }

    /// <summary>
    /// Gets the 'Coils' phrase.
    /// </summary>
    public static string Coils { get; private set; }

    /// <summary>
    /// Gets the 'Input registers' phrase.
    /// </summary>
    public static string InputRegisters { get; private set; }

    /// <summary>
    /// Gets the 'Holding registers' phrase.
    /// </summary>
    public static string HoldingRegisters { get; private set; }


    /// <summary>
    /// Gets the text 'Independent device'.
    /// </summary>
    public static string IndependentDeviceDescription { get; private set; }

    /// <summary>
    /// Gets the text 'Device gateway'.
    /// </summary>
    public static string DeviceGatewayDescription { get; private set; }

    /// <summary>
    /// Gets the text 'Channel gateway'.
    /// </summary>
    public static string ChannelGatewayDescription { get; private set; }


    /// <summary>
    /// Initializes the phrases.
    /// </summary>
    public static void Init()
    {
        // common
        ConfigDirRequired = Locale.GetDictionary(
            "Scada.Comm.Drivers.DrvModbusSlave.View.Controls")["ConfigDirRequired"];

        // CtrlElem
        ChannelNotSpecified = Locale.GetDictionary(
            "Scada.Comm.Drivers.DrvModbusSlave.View.Controls.CtrlElem")["ChannelNotSpecified"];

        // FrmChannelGatewayOptions
        LocaleDict gatewayOptionsDict = Locale.GetDictionary(
            "Scada.Comm.Drivers.DrvModbusSlave.View.Forms.FrmChannelGatewayOptions");
        // These properties stay null until Init runs. The driver view calls Init only after
        // loading both dictionary sets. The keys here must match the entries in the channel
        // gateway form's dictionary.
        SelectChildNode = gatewayOptionsDict["SelectChildNode"];
        ChannelItem = gatewayOptionsDict["ChannelItem"];
        DiscreteInputs = gatewayOptionsDict["DiscreteInputs"];
        Coils = gatewayOptionsDict["Coils"];
        InputRegisters = gatewayOptionsDict["InputRegisters"];
        HoldingRegisters = gatewayOptionsDict["HoldingRegisters"];

        // FrmDeviceConfig
        LocaleDict deviceConfigDict = Locale.GetDictionary(
            "Scada.Comm.Drivers.DrvModbusSlave.View.Forms.FrmDeviceConfig");
        // The mode descriptions come from the device configuration form's dictionary, and their
        // keys must match its entries.
        IndependentDeviceDescription = deviceConfigDict["IndependentDeviceDescription"];
        DeviceGatewayDescription = deviceConfigDict["DeviceGatewayDescription"];
        ChannelGatewayDescription = deviceConfigDict["ChannelGatewayDescription"];
    }
}
