using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Comm.Drivers.DrvModbusSlave.View.Forms;
using Scada.Data.Models;
using Scada.Forms;
using System.ComponentModel;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    /// <summary>
    /// Represents a control for editing the device options in the Channel gateway mode.
    /// <para>Представляет элемент управления для редактирования опций устройства в режиме Шлюз каналов.</para>
    /// </summary>
    public partial class CtrlChannelGateway : UserControl
    {
        /// <summary>
        /// Null until the owner assigns it. OnObjectChanged passes it as the changed object.
        /// </summary>
        private ChannelGatewayOptions options; // the channel gateway options to edit


        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlChannelGateway"/> class.
        /// </summary>
        public CtrlChannelGateway()
        {
            InitializeComponent();
            options = null;
        }


        /// <summary>
        /// Gets or sets the channel gateway options to edit.
        /// </summary>
        internal ChannelGatewayOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                options = null;
                // Assigning null clears the list, because GetChannelRange returns an empty string
                // for null.
                txtChannels.Text = GetChannelRange(value);
                options = value;
            }
        }

        /// <summary>
        /// Gets or sets the configuration of the Modbus slave device.
        /// </summary>
        internal ModbusSlaveDeviceConfig DeviceConfig { get; set; }

        /// <summary>
        /// Gets or sets the application configuration.
        /// </summary>
        public ConfigDataset ConfigDataset { get; set; }


        /// <summary>
        /// Occurs when an object was changed.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;

        /// <summary>
        /// Raises an ObjectChanged event.
        /// </summary>
        private void OnObjectChanged()
        {
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(options));
        }

        /// <summary>
        /// Gets the channel gateway range for the specified options.
        /// </summary>
        private static string GetChannelRange(ChannelGatewayOptions options)
        {
            // Null options give an empty list instead of throwing.
            if (options != null)
            {
                // Collects channel numbers from all four groups: discrete inputs, coils, input
                // registers and holding registers. Numbers of zero or less are left out.
                return ScadaUtils.ToRangeString(options.DiscreteInputs
                    .Concat(options.Coils)
                    .Concat(options.InputRegisters)
                    .Concat(options.HoldingRegisters)
                    .Select(c => c.CnlNum)
                    .Where(n => n > 0));
            }

            return "";
        }


        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Does nothing until the owner has set both properties; FrmDeviceConfig sets them in
            // its constructor.
            if (ConfigDataset != null && DeviceConfig != null)
            {
                // The dialog starts from DeviceConfig's options, not from the Options property.
                FrmChannelGatewayOptions frmChannelGatewayOptions = new FrmChannelGatewayOptions(
                    ConfigDataset, DeviceConfig.ChannelGatewayOptions);

                // Only an OK result is written back and reported as a change.
                if (frmChannelGatewayOptions.ShowDialog() == DialogResult.OK)
                {
                    DeviceConfig.UpdateChannelGatewayOptions(frmChannelGatewayOptions.Options);
                    // The list is rebuilt from DeviceConfig after the update, not from the
                    // dialog's result.
                    txtChannels.Text = GetChannelRange(DeviceConfig.ChannelGatewayOptions);
                    OnObjectChanged();
                }
            }
        }
    }
}
