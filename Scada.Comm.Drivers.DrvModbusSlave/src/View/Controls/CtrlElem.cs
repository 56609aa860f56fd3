using Scada.Comm.Drivers.DrvModbus.Protocol;
using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Forms;
using System.ComponentModel;

namespace Scada.Comm.Drivers.DrvModbusSlave.View.Controls
{
    /// <summary>
    /// Represents a control for editing a Modbus element of the channel gateway.
    /// <para>Представляет элемент управления для редактирования элемента Modbus шлюза каналов.</para>
    /// </summary>
    public partial class CtrlElem : UserControl
    {
        private DataElemConfig elemConfig; // the element configuration to edit


        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlElem"/> class.
        /// </summary>
        public CtrlElem()
        {
            InitializeComponent();
            cbDataType.Items.AddRange(Enum.GetValues(typeof(ElemType)).Cast<object>().ToArray());
            elemConfig = null;
        }


        /// <summary>
        /// Gets or sets the element configuration to edit.
        /// </summary>
        internal DataElemConfig ElemConfig
        {
            get
            {
                return elemConfig;
            }
            set
            {
                // The controls are filled while the element is null, so filling raises no change.
                elemConfig = null;

                if (value != null)
                {
                    numCnlNum.Value = value.CnlNum;
                    numAddress.Value = value.Address;
                    cbDataType.SelectedItem = value.DataType;
                    numRatio.Value = Convert.ToDecimal(value.Ratio);
                    chkReadOnly.Checked = value.ReadOnly;

                    // Which options may change depends on the element's data block.
                    cbDataType.Enabled = value.DataTypeEnabled;
                    numRatio.Enabled = value.RatioEnabled;
                    chkReadOnly.Enabled = value.ReadOnlyEnabled;
                    ShowChannelInfo();
                }

                elemConfig = value;
            }
        }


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
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(elemConfig));
        }

        /// <summary>
        /// Shows a notice when the channel number is not specified.
        /// </summary>
        private void ShowChannelInfo()
        {
            lblChannelInfo.Text = numCnlNum.Value == 0 ? DriverPhrases.ChannelNotSpecified : "";
        }


        private void numCnlNum_ValueChanged(object sender, EventArgs e)
        {
            ShowChannelInfo();

            if (elemConfig != null)
            {
                elemConfig.CnlNum = Convert.ToInt32(numCnlNum.Value);
                OnObjectChanged();
            }
        }

        private void numAddress_ValueChanged(object sender, EventArgs e)
        {
            if (elemConfig != null)
            {
                elemConfig.Address = Convert.ToInt32(numAddress.Value);
                OnObjectChanged();
            }
        }

        private void cbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (elemConfig != null && cbDataType.SelectedItem is ElemType dataType)
            {
                elemConfig.DataType = dataType;
                OnObjectChanged();
            }
        }

        private void numRatio_ValueChanged(object sender, EventArgs e)
        {
            if (elemConfig != null)
            {
                elemConfig.Ratio = Convert.ToDouble(numRatio.Value);
                OnObjectChanged();
            }
        }

        private void chkReadOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (elemConfig != null)
            {
                elemConfig.ReadOnly = chkReadOnly.Checked;
                OnObjectChanged();
            }
        }
    }
}
