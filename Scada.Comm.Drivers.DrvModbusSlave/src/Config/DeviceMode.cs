namespace Scada.Comm.Drivers.DrvModbusSlave.Config;

/// <summary>
/// Specifies the device modes, in the order of the mode combo box.
/// <para>Задаёт режимы устройства в порядке списка режимов.</para>
/// </summary>
internal enum DeviceMode
{
    /// <summary>
    /// The device holds the data of its own template.
    /// </summary>
    IndependentDevice,

    /// <summary>
    /// The device gives access to the data of other devices by a template.
    /// </summary>
    DeviceGateway,

    /// <summary>
    /// The device gives access to channels.
    /// </summary>
    ChannelGateway
}
