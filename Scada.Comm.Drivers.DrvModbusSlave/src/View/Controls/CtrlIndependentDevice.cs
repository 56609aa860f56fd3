using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Forms;
using System.ComponentModel;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    /// <summary>
    /// Represents a control for editing the device options in the Independent device mode.
    /// <para>Представляет элемент управления для редактирования опций устройства в режиме Независимое устройство.</para>
    /// </summary>
    public partial class CtrlIndependentDevice : UserControl
    {
        private IndependentDeviceOptions options; // the independent device options to edit


        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlIndependentDevice"/> class.
        /// </summary>
        public CtrlIndependentDevice()
        {
            InitializeComponent();
            options = null;
        }


        /// <summary>
        /// Gets or sets the independent device options to edit.
        /// </summary>
        internal IndependentDeviceOptions Options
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
                numDataLifetime.Value = Math.Max(0, value?.DataLifetime ?? 0);
                options = value;
            }
        }

        /// <summary>
        /// Gets or sets the application directories.
        /// </summary>
        public AppDirs AppDirs { get; set; }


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

        private void numDataLifetime_ValueChanged(object sender, EventArgs e)
        {
            if (options != null)
            {
                options.DataLifetime = Convert.ToInt32(numDataLifetime.Value);
                OnObjectChanged();
            }
        }
    }
}
