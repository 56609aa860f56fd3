/*
 * Provides the configurator view of a Modbus slave device: it opens a modal properties form and
 * builds channel prototypes from the device's saved configuration. GetCnlPrototypes reads the
 * device configuration file first, then, only for an independent device with a template set, reads
 * that Modbus template and turns every element of every group into an input/output channel. Two
 * time channels are appended at the end.
 */
using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Comm.Drivers.DrvModbusSlave.View.Forms;
using Scada.Data.Const;
using Scada.Data.Entities;
using Scada.Data.Models;

namespace Scada.Comm.Drivers.DrvModbusSlave.View;

/// <summary>
/// Represents the view of the Modbus Slave device.
/// <para>Представляет представление устройства Modbus Slave.</para>
/// </summary>
internal class DevModbusSlaveView : DeviceView
{
    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public DevModbusSlaveView(DriverView parentView, LineConfig lineConfig, DeviceConfig deviceConfig)
        : base(parentView, lineConfig, deviceConfig)
    {
        CanShowProperties = true;
    }


    /// <summary>
    /// Shows device properties modal.
    /// </summary>
    public override bool ShowProperties()
    {
        FrmDeviceConfig frmDeviceConfig = new(ConfigDataset, AppDirs, DeviceConfig);
        frmDeviceConfig.ShowDialog();
        // Returns false whatever the user does in the form.
        return false;
    }

    /// <summary>
    /// Gets the channel prototypes.
    /// </summary>
    public override ICollection<CnlPrototype> GetCnlPrototypes()
    {
        // загрузка конфигурации устройства
        ModbusSlaveDeviceConfig deviceConfig = new();
        // A configuration file that cannot be read becomes a ScadaException carrying the loader's
        // message, so the caller sees the error instead of a missing channel list.
        if (!deviceConfig.Load(Path.Combine(AppDirs.ConfigDir,
            ModbusSlaveDeviceConfig.GetFileName(DeviceNum)), out string errMsg))
        {
            throw new ScadaException(errMsg);
        }

        // отказ от создания каналов, если устройство не является независимым
        if (deviceConfig.GeneralOptions.DeviceMode != DeviceMode.IndependentDevice ||
            string.IsNullOrEmpty(deviceConfig.IndependentDeviceOptions.TemplateFileName))
        {
            // Gateway modes, unknown modes and an empty template name all yield null rather than
            // an empty list.
            return null;
        }

        // загрузка шаблона устройства
        DrvModbus.Config.DeviceTemplate deviceTemplate = new();
        // The stored template name is relative to the configuration directory, as
        // UiUtils.ValidateTemplatePath strips that prefix, so it is joined with ConfigDir again
        // here.
        if (!deviceTemplate.Load(Path.Combine(AppDirs.ConfigDir,
            deviceConfig.IndependentDeviceOptions.TemplateFileName), out errMsg))
        {
            throw new ScadaException(errMsg);
        }

        List<CnlPrototype> cnlPrototypes = [];

        // создание каналов
        foreach (DrvModbus.Config.ElemGroupConfig elemGroup in deviceTemplate.ElemGroups)
        {
            foreach (DrvModbus.Config.ElemConfig elem in elemGroup.Elems)
            {
                // Bool elements become status channels that raise events on data change and use
                // the OffOn format. Other types raise events on status change instead. Both kinds
                // keep command events.
                bool isStatus = elem.ElemType == DrvModbus.Protocol.ElemType.Bool;
                int eventMask = new EventMask
                {
                    Enabled = true,
                    DataChange = isStatus,
                    StatusChange = !isStatus,
                    Command = true
                }.Value;

                cnlPrototypes.Add(new CnlPrototype
                {
                    Active = elemGroup.Active,
                    Name = elem.Name,
                    CnlTypeID = CnlTypeID.InputOutput,
                    TagCode = elem.TagCode,
                    FormatCode = isStatus ? "OffOn" : null,
                    EventMask = eventMask
                });
            }
        }

        // добавление каналов запроса и ответа
        int archiveMask = new ArchiveMask
        {
            Current = true,
        }.Value;

        // The read and write time channels have only the current archive enabled and use the
        // DateTime format. They follow all template channels.
        cnlPrototypes.Add(new CnlPrototype
        {
            Name = TagName.ReadTime,
            TagCode = "ReadTime",
            ArchiveMask = archiveMask,
            FormatCode = "DateTime",
            QuantityCode = "t"
        });

        cnlPrototypes.Add(new CnlPrototype
        {
            Name = TagName.WriteTime,
            TagCode = "WriteTime",
            ArchiveMask = archiveMask,
            FormatCode = "DateTime",
            QuantityCode = "t"
        });


        return cnlPrototypes;
    }
}
