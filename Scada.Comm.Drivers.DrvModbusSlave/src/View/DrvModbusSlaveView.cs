using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Forms;
using Scada.Lang;

namespace Scada.Comm.Drivers.DrvModbusSlave.View;

/// <summary>
/// Represents the Modbus Slave driver view.
/// <para>Представляет представление драйвера Modbus Slave.</para>
/// </summary>
internal class DrvModbusSlaveView : DriverView
{
    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public DrvModbusSlaveView()
        : base()
    {
        RequireRegistration = true;
        ProductCode = "DrvModbusSlave";
        CanCreateDevice = true;
    }


    /// <summary>
    /// Gets the driver name.
    /// </summary>
    public override string Name => Locale.IsRussian ?
        "Драйвер Modbus Slave" :
        "Modbus Slave Driver";

    /// <summary>
    /// Gets the driver description.
    /// </summary>
    public override string Descr => Locale.IsRussian ?
        "Взаимодействует с контроллерами по протоколу Modbus в качестве ведомого устройства." :
        "Interacts with controllers via Modbus protocol as a slave device.";


    /// <summary>
    /// Loads dictionaries.
    /// </summary>
    public override void LoadDictionaries()
    {
        // A load error is shown, and loading carries on with the next dictionary.
        if (!Locale.LoadDictionaries(AppDirs.LangDir, "DrvModbusSlave", out string errMsg))
            ScadaUiUtils.ShowError(errMsg);

        // The base Modbus driver dictionaries are loaded as well, because the template editor used
        // by this driver comes from that driver.
        if (!Locale.LoadDictionaries(AppDirs.LangDir, "DrvModbus", out errMsg))
            ScadaUiUtils.ShowError(errMsg);

        // Phrases are initialized only after both dictionary sets are loaded, because Init reads
        // its values from them.
        DriverPhrases.Init();
        DrvModbus.View.DriverPhrases.Init();
    }

    /// <summary>
    /// Creates a new instance of the device view object.
    /// </summary>
    public override DeviceView CreateDeviceView(LineConfig lineConfig, DeviceConfig deviceConfig)
    {
        return new DevModbusSlaveView(this, lineConfig, deviceConfig);
    }
}
