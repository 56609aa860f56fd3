// Stand-in for the Modbus driver's template editor: it only picks the template file name.
namespace Scada.Comm.Drivers.DrvModbus.View.Forms
{
    /// <summary>
    /// Represents a form that picks a device template file.
    /// <para>Представляет форму выбора файла шаблона устройства.</para>
    /// </summary>
    public partial class FrmDeviceTemplate : Form
    {
        private readonly AppDirs appDirs; // the application directories


        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        private FrmDeviceTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmDeviceTemplate(AppDirs appDirs, CustomUi customUi)
            : this()
        {
            this.appDirs = appDirs ?? throw new ArgumentNullException(nameof(appDirs));
            ArgumentNullException.ThrowIfNull(customUi, nameof(customUi));
        }


        /// <summary>
        /// Gets or sets the full name of the template file.
        /// </summary>
        public string FileName { get; set; }


        private void FrmDeviceTemplate_Load(object sender, EventArgs e)
        {
            Scada.Forms.FormTranslator.Translate(this, GetType().FullName);
            Text = DriverPhrases.TemplateTitle;
            txtFileName.Text = FileName;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog.InitialDirectory = appDirs.ConfigDir;
            Scada.Forms.ScadaUiUtils.SetFilter(openFileDialog, CommonPhrases.XmlFileFilter);

            if (openFileDialog.ShowDialog() == DialogResult.OK)
                txtFileName.Text = openFileDialog.FileName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            FileName = txtFileName.Text.Trim();
        }
    }
}
