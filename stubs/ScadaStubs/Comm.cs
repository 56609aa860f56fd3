// Stand-in for the host's communication library (namespaces Scada.Comm.*): driver and device views.
using Scada.Comm.Config;
using Scada.Data.Models;

namespace Scada.Comm.Config
{
    /// <summary>
    /// Represents the configuration of a communication line.
    /// <para>Представляет конфигурацию линии связи.</para>
    /// </summary>
    public class LineConfig
    {
    }

    /// <summary>
    /// Represents the configuration of a device on a line.
    /// <para>Представляет конфигурацию устройства на линии.</para>
    /// </summary>
    public class DeviceConfig
    {
        /// <summary>
        /// Gets or sets the device number.
        /// </summary>
        public int DeviceNum { get; set; }
    }
}

namespace Scada.Comm.Devices
{
    /// <summary>
    /// Represents the base class of a device configuration.
    /// <para>Представляет базовый класс конфигурации устройства.</para>
    /// </summary>
    [Serializable]
    public abstract class DeviceConfigBase : Scada.Config.ConfigBase
    {
        /// <summary>
        /// Gets the configuration file name of the driver's device.
        /// </summary>
        public static string GetFileName(string driverCode, int deviceNum)
        {
            return $"{driverCode}_{deviceNum:D3}.xml";
        }
    }

    /// <summary>
    /// Represents a driver view.
    /// <para>Представляет представление драйвера.</para>
    /// </summary>
    public abstract class DriverView : ModuleView
    {
        /// <summary>
        /// Gets the driver name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the driver description.
        /// </summary>
        public abstract string Descr { get; }

        /// <summary>
        /// Gets a value indicating whether the driver can create device views.
        /// </summary>
        public bool CanCreateDevice { get; protected set; }

        /// <summary>
        /// Creates a device view.
        /// </summary>
        public virtual DeviceView CreateDeviceView(LineConfig lineConfig, DeviceConfig deviceConfig)
        {
            return null;
        }
    }

    /// <summary>
    /// Represents a device view.
    /// <para>Представляет представление устройства.</para>
    /// </summary>
    public abstract class DeviceView(DriverView parentView, LineConfig lineConfig, DeviceConfig deviceConfig)
    {
        /// <summary>
        /// Gets the application directories of the driver.
        /// </summary>
        public AppDirs AppDirs => parentView.AppDirs;

        /// <summary>
        /// Gets the line configuration.
        /// </summary>
        public LineConfig LineConfig => lineConfig;

        /// <summary>
        /// Gets the device configuration.
        /// </summary>
        public DeviceConfig DeviceConfig => deviceConfig;

        /// <summary>
        /// Gets the device number.
        /// </summary>
        public int DeviceNum => deviceConfig.DeviceNum;

        /// <summary>
        /// Gets or sets the configuration database.
        /// </summary>
        public ConfigDataset ConfigDataset { get; set; }

        /// <summary>
        /// Gets a value indicating whether the view can show device properties.
        /// </summary>
        public bool CanShowProperties { get; protected set; }

        /// <summary>
        /// Shows the device properties, returning whether the device configuration changed.
        /// </summary>
        public virtual bool ShowProperties()
        {
            return false;
        }

        /// <summary>
        /// Gets the polling options, or null for the defaults.
        /// </summary>
        public virtual PollingOptions GetPollingOptions()
        {
            return null;
        }

        /// <summary>
        /// Gets the channel prototypes, or null if there are none.
        /// </summary>
        public virtual ICollection<CnlPrototype> GetCnlPrototypes()
        {
            return null;
        }
    }

    /// <summary>
    /// Represents the polling options of a device.
    /// <para>Представляет параметры опроса устройства.</para>
    /// </summary>
    public class PollingOptions(int timeout, int delay)
    {
        /// <summary>
        /// Gets the request timeout, ms.
        /// </summary>
        public int Timeout => timeout;

        /// <summary>
        /// Gets the delay after a request, ms.
        /// </summary>
        public int Delay => delay;
    }

    /// <summary>
    /// Represents a prototype of a channel to create.
    /// <para>Представляет прототип создаваемого канала.</para>
    /// </summary>
    public class CnlPrototype
    {
        /// <summary>
        /// Gets or sets a value indicating whether the channel is active.
        /// </summary>
        public bool Active { get; set; } = true;

        /// <summary>
        /// Gets or sets the channel name.
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Gets or sets the channel type ID, an input channel (1) unless set.
        /// </summary>
        public int CnlTypeID { get; set; } = 1;

        /// <summary>
        /// Gets or sets the tag code.
        /// </summary>
        public string TagCode { get; set; }

        /// <summary>
        /// Gets or sets the format code.
        /// </summary>
        public string FormatCode { get; set; }

        /// <summary>
        /// Gets or sets the quantity code.
        /// </summary>
        public string QuantityCode { get; set; }

        /// <summary>
        /// Gets or sets the event mask.
        /// </summary>
        public int EventMask { get; set; }

        /// <summary>
        /// Gets or sets the archive mask.
        /// </summary>
        public int ArchiveMask { get; set; }
    }
}
