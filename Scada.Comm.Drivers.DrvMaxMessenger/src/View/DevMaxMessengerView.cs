using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Data.Const;
using Scada.Forms;
using Scada.Forms.Forms;

namespace Scada.Comm.Drivers.DrvMaxMessenger.View
{
    /// <summary>
    /// Represents a device view.
    /// <para>Представляет представление КП.</para>
    /// </summary>
    internal class DevMaxMessengerView : DeviceView
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DevMaxMessengerView(DriverView parentView, LineConfig lineConfig, DeviceConfig deviceConfig) :
            base(parentView, lineConfig, deviceConfig)
        {
            // Enables the properties command, which opens the configuration form.
            CanShowProperties = true;
        }


        /// <summary>
        /// Shows the form for displaying and editing device properties.
        /// </summary>
        public override bool ShowProperties()
        {
            FrmModuleConfig frmModuleConfig = new(
                new MaxConfigProvider(AppDirs.ConfigDir, DeviceNum));
            frmModuleConfig.ShowDialog();
            // Returns false even after the dialog, since the form saves its own file and the
            // device entry itself is left unchanged.
            return false;
        }

        /// <summary>
        /// Gets polling options.
        /// </summary>
        public override PollingOptions GetPollingOptions()
        {
            return new PollingOptions(5000, 200);
        }

        /// <summary>
        /// Gets prototypes of CNL that can be created for the current device.
        /// </summary>
        public override ICollection<CnlPrototype> GetCnlPrototypes()
        {
            // The notification channel is input-output with an integer format, while the chat list
            // channel is output only and runs as a command.
            return
            [
                new CnlPrototype
                {
                    Name = TagName.Notif,
                    CnlTypeID = CnlTypeID.InputOutput,
                    TagCode = TagCode.Notif,
                    FormatCode = FormatCode.N0
                },
                new CnlPrototype
                {
                    Name = TagName.Chats,
                    CnlTypeID = CnlTypeID.Output,
                    TagCode = TagCode.Chats,
                    FormatCode = FormatCode.Execute
                }
            ];
        }
    }
}
