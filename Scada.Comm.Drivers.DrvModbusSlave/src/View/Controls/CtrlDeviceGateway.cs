using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Data.Models;
using Scada.Forms;
using System.ComponentModel;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    /// <summary>
    /// Represents a control for editing the device options in the Device gateway mode.
    /// <para>Представляет элемент управления для редактирования опций устройства в режиме Шлюз устройств.</para>
    /// </summary>
    public partial class CtrlDeviceGateway : UserControl
    {
        private DeviceGatewayOptions options; // the device gateway options to edit


        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlDeviceGateway"/> class.
        /// </summary>
        public CtrlDeviceGateway()
        {
            InitializeComponent();
            options = null;
        }


        /// <summary>
        /// Gets or sets the device gateway options to edit.
        /// </summary>
        internal DeviceGatewayOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                // The controls are filled while the options are null, so filling raises no change.
                options = null;
                txtTemplate.Text = value?.TemplateFileName ?? "";
                numSourceDeviceNum.Value = Math.Max(0, value?.SourceDeviceNum ?? 0);
                options = value;
            }
        }

        /// <summary>
        /// Gets or sets the application directories.
        /// </summary>
        public AppDirs AppDirs { get; set; }

        /// <summary>
        /// Gets or sets the configuration database.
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


        private void btnEditTemplate_Click(object sender, EventArgs e)
        {
            if (AppDirs != null)
                UiUtils.EditDeviceTemplate(AppDirs, txtTemplate);
        }

        private void txtTemplate_TextChanged(object sender, EventArgs e)
        {
            if (options != null)
            {
                options.TemplateFileName = txtTemplate.Text;
                OnObjectChanged();
            }
        }

        private void numSourceDeviceNum_ValueChanged(object sender, EventArgs e)
        {
            if (options != null)
            {
                options.SourceDeviceNum = Convert.ToInt32(numSourceDeviceNum.Value);
                OnObjectChanged();
            }
        }
    }
}
