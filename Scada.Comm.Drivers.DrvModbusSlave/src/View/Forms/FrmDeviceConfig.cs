/*
 * Edits the Modbus slave configuration of one device and keeps it in a file in the configuration
 * directory, named from the device number. On load the form translates itself and its three option
 * controls, reads the file if it exists, and fills the controls. The mode combo box decides which
 * option control is visible and hands it the matching options object from the shared
 * configuration. Edits from any control or field set Modified, which drives the Save button and
 * the save prompt shown on closing.
 */
using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Data.Models;
using Scada.Forms;
using Scada.Lang;
using System.IO;
using CommPhrases = Scada.Comm.Lang.CommPhrases;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Forms
{
    /// <summary>
    /// Represents a form for editing Modbus slave device configuration.
    /// <para>Представляет форму для редактирования конфигурации Modbus-слейв устройства.</para>
    /// </summary>
    public partial class FrmDeviceConfig : Form
    {
        private readonly Comm.Config.DeviceConfig deviceConfig;        // the standard device configuration
        private readonly ModbusSlaveDeviceConfig slaveDeviceConfig;   // the device configuration
        private readonly string configFileName;                       // the file name to save modified configuration
        /// <summary>
        /// Backing field only; assign through Modified so the Save button stays in step with it.
        /// </summary>
        private bool modified;                                        // the configuration was modified


        /// <summary>
        /// Prevents a default instance of the <see cref="FrmDeviceConfig"/> class from being created.
        /// </summary>
        private FrmDeviceConfig()
        {
            // Chained by the public constructor through this(), so the designer controls exist
            // before that constructor wires them up.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmDeviceConfig"/> class.
        /// </summary>
        public FrmDeviceConfig(ConfigDataset configDataset, AppDirs appDirs,
            Comm.Config.DeviceConfig deviceConfig)
            : this()
        {
            ArgumentNullException.ThrowIfNull(configDataset, nameof(configDataset));
            ArgumentNullException.ThrowIfNull(appDirs, nameof(appDirs));
            this.deviceConfig = deviceConfig ?? throw new ArgumentNullException(nameof(deviceConfig));
            // Starts with default settings; the Load handler fills this same instance from the
            // file, so the reference given to the channel gateway control below stays valid.
            slaveDeviceConfig = new ModbusSlaveDeviceConfig();
            configFileName = Path.Combine(appDirs.ConfigDir, ModbusSlaveDeviceConfig.GetFileName(deviceConfig.DeviceNum));
            modified = false;

            ctrlIndependentDevice.AppDirs = appDirs;
            ctrlDeviceGateway.AppDirs = appDirs;
            ctrlDeviceGateway.ConfigDataset = configDataset;
            ctrlChannelGateway.ConfigDataset = configDataset;
            // The channel gateway control gets the whole configuration because its Edit button
            // writes the result back through UpdateChannelGatewayOptions.
            ctrlChannelGateway.DeviceConfig = slaveDeviceConfig;
        }


        /// <summary>
        /// Gets or sets a value indicating whether the configuration is modified.
        /// </summary>
        private bool Modified
        {
            get
            {
                return modified;
            }
            set
            {
                modified = value;
                // Save is enabled only while there are unsaved changes.
                btnSave.Enabled = modified;
            }
        }
        

        /// <summary>
        /// Loads configuration to controls.
        /// </summary>
        private void ConfigToControls()
        {
            // general options
            cbDevicesMode.SelectedIndex = (int)slaveDeviceConfig.GeneralOptions.DeviceMode;
            // The assignment above raises cbDevicesMode_SelectedIndexChanged, which hands the
            // options to the matching control and sets Modified. This one raises
            // numUndefinedValue_ValueChanged. The value must lie within the control's range of 0
            // to 1,000,000, or the assignment throws.
            numUndefinedValue.Value = Convert.ToDecimal(slaveDeviceConfig.GeneralOptions.UndefinedValue);

            // Shows the control for the loaded mode; the combo box handler raised above has
            // already passed it its options.
            switch (slaveDeviceConfig.GeneralOptions.DeviceMode)
            {
                case DeviceMode.IndependentDevice:
                    lblModeDescription.Text = DriverPhrases.IndependentDeviceDescription;
                    ctrlDeviceGateway.Visible = false;
                    ctrlIndependentDevice.Visible = true;
                    ctrlChannelGateway.Visible = false;
                    break;
                case DeviceMode.DeviceGateway:
                    lblModeDescription.Text = DriverPhrases.DeviceGatewayDescription;
                    ctrlDeviceGateway.Visible = true;
                    ctrlIndependentDevice.Visible = false;
                    ctrlChannelGateway.Visible = false;
                    break;
                case DeviceMode.ChannelGateway:
                    lblModeDescription.Text = DriverPhrases.ChannelGatewayDescription;
                    ctrlDeviceGateway.Visible = false;
                    ctrlIndependentDevice.Visible = false;
                    ctrlChannelGateway.Visible = true;
                    break;
            }

            // Clears the Modified flag that the change handlers set while the controls were being
            // filled.
            Modified = false;
        }


        /// <summary>
        /// The form is translated before the caption is formatted, so the translated caption must
        /// still contain the {0} placeholder for the device number.
        /// </summary>
        private void FrmDeviceConfig_Load(object sender, EventArgs e)
        {
            // translate the form
            FormTranslator.Translate(this, GetType().FullName);
            // Each user control is translated under its own type name, apart from the form.
            FormTranslator.Translate(ctrlIndependentDevice, ctrlIndependentDevice.GetType().FullName);
            FormTranslator.Translate(ctrlDeviceGateway, ctrlDeviceGateway.GetType().FullName);
            FormTranslator.Translate(ctrlChannelGateway, ctrlChannelGateway.GetType().FullName);

            // A missing file keeps the defaults silently; a failed load shows the error and the
            // form continues with whatever the configuration then holds.
            ScadaUiUtils.SetFilter(openFileDialog, CommonPhrases.XmlFileFilter);

            // load settings
            if (File.Exists(configFileName) && !slaveDeviceConfig.Load(configFileName, out string errMsg))
                ScadaUiUtils.ShowError(errMsg);

            // show form caption
            Text = string.Format(Text, deviceConfig.DeviceNum);

            // load configuration to controls
            ConfigToControls();
        }

        /// <summary>
        /// With unsaved changes: Yes saves and closes if the save works, otherwise it shows the
        /// error and stays open; No closes and discards; Cancel stays open.
        /// </summary>
        private void FrmDeviceConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Modified)
            {
                DialogResult result = MessageBox.Show(CommPhrases.SaveDeviceConfigConfirm,
                    CommonPhrases.QuestionCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (slaveDeviceConfig.Save(configFileName, out string errMsg))
                    {
                        return;
                    }
                    else
                    {
                        ScadaUiUtils.ShowError(errMsg);
                        e.Cancel = true;
                    }
                }
                else if (result == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
            }
        }

        private void cbDevicesMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items are in the same order as the DeviceMode values, so the index
            // casts directly to the mode.
            DeviceMode deviceMode = (DeviceMode)cbDevicesMode.SelectedIndex;

            switch (deviceMode)
            {
                case DeviceMode.IndependentDevice:
                    lblModeDescription.Text = DriverPhrases.IndependentDeviceDescription;
                    ctrlDeviceGateway.Visible = false;
                    ctrlIndependentDevice.Visible = true;
                    // The control gets the configuration's own options object, so its edits change
                    // slaveDeviceConfig directly.
                    ctrlIndependentDevice.Options = slaveDeviceConfig.IndependentDeviceOptions;
                    ctrlChannelGateway.Visible = false;
                    break;
                case DeviceMode.DeviceGateway:
                    lblModeDescription.Text = DriverPhrases.DeviceGatewayDescription;
                    ctrlDeviceGateway.Visible = true;
                    ctrlDeviceGateway.Options = slaveDeviceConfig.DeviceGatewayOptions;
                    ctrlIndependentDevice.Visible = false;
                    ctrlChannelGateway.Visible = false;
                    break;
                case DeviceMode.ChannelGateway:
                    lblModeDescription.Text = DriverPhrases.ChannelGatewayDescription;
                    ctrlDeviceGateway.Visible = false;
                    ctrlIndependentDevice.Visible = false;
                    ctrlChannelGateway.Visible = true;
                    // The Options setter also refreshes the read-only list of channel numbers.
                    ctrlChannelGateway.Options = slaveDeviceConfig.ChannelGatewayOptions;
                    break;
            }

            // Stored after the switch, so a reload followed by a save keeps the chosen mode.
            slaveDeviceConfig.GeneralOptions.DeviceMode = deviceMode;
            Modified = true;
        }

        private void numUndefinedValue_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown gives a decimal; the configuration keeps a double.
            slaveDeviceConfig.GeneralOptions.UndefinedValue = Convert.ToDouble(numUndefinedValue.Value);
            Modified = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving leaves the form open; clearing Modified disables Save and skips the prompt on
            // closing.
            if (slaveDeviceConfig.Save(configFileName, out string errMsg))
                Modified = false;
            else
                ScadaUiUtils.ShowError(errMsg);
        }

        private void ctrl_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            // Shared by all three option controls; any change they report marks the configuration
            // as modified.
            Modified = true;
        }
    }
}
