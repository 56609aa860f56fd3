/*
 * Drives the Modbus slave driver the way a user would. The device view opens the properties form,
 * and the tests click its controls and answer its dialogs through the Modal helper. The saved XML
 * file is then read back with ModbusSlaveDeviceConfig. Every test works on device 3, and the
 * helpers build the file path from the device view's config directory, so the form, the helpers
 * and GetCnlPrototypes all use one file. Other tests call the configuration and channel prototype
 * code directly. They check which mode's options reach the file and how a device template turns
 * into channel prototypes.
 */
using System.Xml;
using Scada.Comm.Devices;
using Scada.Comm.Drivers.DrvModbus.Protocol;
using Scada.Comm.Drivers.DrvModbusSlave.Config;
using Scada.Comm.Drivers.DrvModbusSlave.View;
using Scada.Lang;

namespace Scada.Tests
{
    /// <summary>
    /// Tests the Modbus slave driver view, its device properties form and its channel prototypes.
    /// </summary>
    public class DrvModbusSlaveTests
    {
        /// <summary>
        /// The template has one active group with a Bool element and a Float element, and one
        /// inactive group holding a UShort element. It is used to check the prototypes built from a
        /// template, including that an inactive group gives inactive channels.
        /// </summary>
        private const string Template =
            "<DeviceTemplate><ElemGroups>" +
            "<ElemGroup><Elem name='Pump' tagCode='Pump' elemType='Bool' /><Elem name='Flow' tagCode='Flow' elemType='Float' /></ElemGroup>" +
            "<ElemGroup active='false'><Elem name='Spare' tagCode='Spare' elemType='UShort' /></ElemGroup>" +
            "</ElemGroups></DeviceTemplate>";

        /// <summary>
        /// Device number 3 must agree with GetFileName(3) in the helpers below and with the form
        /// title checked in the tests.
        /// </summary>
        private static DeviceView CreateDeviceView()
        {
            return TestUtils.CreateDeviceView(new DrvModbusSlaveView(), 3);
        }

        private static ModbusSlaveDeviceConfig LoadConfig(DeviceView deviceView)
        {
            ModbusSlaveDeviceConfig config = new();
            // The error message is the assertion message, so a failed load reports why.
            Assert.True(config.Load(Path.Combine(deviceView.AppDirs.ConfigDir, ModbusSlaveDeviceConfig.GetFileName(3)), out string errMsg), errMsg);
            return config;
        }

        private static void SaveConfig(DeviceView deviceView, ModbusSlaveDeviceConfig config)
        {
            Assert.True(config.Save(Path.Combine(deviceView.AppDirs.ConfigDir, ModbusSlaveDeviceConfig.GetFileName(3)), out string errMsg), errMsg);
        }

        private static void ShowProperties(DeviceView deviceView, Action<Form> action)
        {
            // The action is queued for the first modal form that ShowProperties opens, which is
            // the properties form. Dialogs opened inside the action are queued with further
            // Modal.Then calls, in the order they are expected to appear.
            Modal.Then(action);

            try
            {
                deviceView.ShowProperties();
            }
            finally
            {
                // Modal.Check runs in finally, so it is reached even when ShowProperties or an
                // assertion inside the action throws.
                Modal.Check();
            }
        }

        [Theory]
        [InlineData("en-GB", "Modbus Slave Driver")]
        [InlineData("ru-RU", "Драйвер Modbus Slave")]
        public void ViewGivesNameAndLoadsDictionaries(string culture, string name)
        {
            // The culture is set before the view is created. It is set back with null in finally,
            // so a failed assertion does not leave it for other tests.
            Locale.SetCulture(culture);

            try
            {
                DriverView view = new DrvModbusSlaveView();
                TestUtils.CreateDeviceView(view, 3);

                Assert.Equal(name, view.Name);
                Assert.Contains("Modbus", view.Descr);
                Assert.True(view.RequireRegistration);
                Assert.Equal("DrvModbusSlave", view.ProductCode);
                Assert.Equal("Channel", DriverPhrases.ChannelItem);
                Assert.Contains("{0}", DriverPhrases.ConfigDirRequired);
                // The template title comes from the general Modbus driver's phrases, so that
                // dictionary is expected to be loaded as well.
                Assert.Equal("Device Template", Comm.Drivers.DrvModbus.View.DriverPhrases.TemplateTitle);
            }
            finally
            {
                Locale.SetCulture(null);
            }
        }

        [Fact]
        public void IndependentDeviceTakesTemplateInConfigDirOnly()
        {
            DeviceView deviceView = CreateDeviceView();
            // Both files are named Meter.xml; only the first lies in the device's config
            // directory.
            string templateFileName = Path.Combine(deviceView.AppDirs.ConfigDir, "Meter.xml");
            string otherFileName = Path.Combine(Path.GetTempPath(), "Meter.xml");

            ShowProperties(deviceView, form =>
            {
                Assert.Equal("Device 3 Properties - Modbus Slave", form.Text);
                // A new device opens in independent device mode, so that mode's description and
                // control are shown.
                Assert.Equal(DriverPhrases.IndependentDeviceDescription, Modal.Find<Label>(form, "lblModeDescription").Text);
                Control ctrl = Modal.Find<Control>(form, "ctrlIndependentDevice");
                TextBox txtTemplate = Modal.Find<TextBox>(ctrl, "txtTemplate");
                Button btnEditTemplate = Modal.Find<Button>(ctrl, "btnEditTemplate");

                // This handles the template dialog that btnEditTemplate opens: it types the file
                // name and confirms.
                Modal.Then(frm =>
                {
                    Modal.Find<TextBox>(frm, "txtFileName").Text = templateFileName;
                    Modal.Find<Button>(frm, "btnOK").PerformClick();
                });
                btnEditTemplate.PerformClick();
                // Only the file name is shown, and only the file name is saved, as the check after
                // closing shows.
                Assert.Equal("Meter.xml", txtTemplate.Text);

                // The second choice lies outside the config directory, so two dialogs are queued
                // in order: the template dialog, then the message box that rejects the path with
                // the directory in its text.
                Modal.Then(frm =>
                {
                    Modal.Find<TextBox>(frm, "txtFileName").Text = otherFileName;
                    Modal.Find<Button>(frm, "btnOK").PerformClick();
                });
                Modal.Then(messageBox =>
                {
                    Assert.Equal(string.Format(DriverPhrases.ConfigDirRequired, deviceView.AppDirs.ConfigDir), Modal.MessageText(messageBox));
                    messageBox.DialogResult = DialogResult.OK;
                });
                btnEditTemplate.PerformClick();
                // The text still reads Meter.xml from the first choice. Because both files share
                // that name, this check alone does not prove the rejection; the message box check
                // does.
                Assert.Equal("Meter.xml", txtTemplate.Text);

                Modal.Find<NumericUpDown>(ctrl, "numDataLifetime").Value = 30;
                // Closing with unsaved changes asks whether to save. Yes saves, which the config
                // read after the form has closed confirms.
                Modal.Then(question => question.DialogResult = DialogResult.Yes);
                form.Close();
            });

            ModbusSlaveDeviceConfig config = LoadConfig(deviceView);
            Assert.Equal(DeviceMode.IndependentDevice, config.GeneralOptions.DeviceMode);
            Assert.Equal("Meter.xml", config.IndependentDeviceOptions.TemplateFileName);
            Assert.Equal(30, config.IndependentDeviceOptions.DataLifetime);
        }

        [Fact]
        public void GatewayModesEditAndSaveTheirOptions()
        {
            DeviceView deviceView = CreateDeviceView();

            ShowProperties(deviceView, form =>
            {
                ComboBox cbDevicesMode = Modal.Find<ComboBox>(form, "cbDevicesMode");
                Button btnSave = Modal.Find<Button>(form, "btnSave");
                // The index is cast from DeviceMode, so the combo box items must follow the enum's
                // order.
                cbDevicesMode.SelectedIndex = (int)DeviceMode.DeviceGateway;
                Assert.Equal(DriverPhrases.DeviceGatewayDescription, Modal.Find<Label>(form, "lblModeDescription").Text);
                Control ctrlDeviceGateway = Modal.Find<Control>(form, "ctrlDeviceGateway");
                Assert.True(ctrlDeviceGateway.Visible);
                Modal.Find<NumericUpDown>(ctrlDeviceGateway, "numSourceDeviceNum").Value = 4;
                // Save writes the file while the form stays open, so the source device number can
                // be checked at once.
                btnSave.PerformClick();
                Assert.Equal(4, LoadConfig(deviceView).DeviceGatewayOptions.SourceDeviceNum);

                cbDevicesMode.SelectedIndex = (int)DeviceMode.ChannelGateway;
                Assert.Equal(DriverPhrases.ChannelGatewayDescription, Modal.Find<Label>(form, "lblModeDescription").Text);
                Control ctrlChannelGateway = Modal.Find<Control>(form, "ctrlChannelGateway");
                Button btnEdit = Modal.Find<Button>(ctrlChannelGateway, "btnEdit");

                // This handles the channel editor that btnEdit opens. Its tree has one root node
                // per Modbus data block, in the order asserted below.
                Modal.Then(frm =>
                {
                    TreeView treeView = Modal.Find<TreeView>(frm, "treeView");
                    ToolStripItem btnAddElem = Modal.Find<ToolStrip>(frm, "toolStrip").Items["btnAddElem"];
                    Control ctrlElem = Modal.Find<Control>(frm, "ctrlElem");
                    NumericUpDown numCnlNum = Modal.Find<NumericUpDown>(ctrlElem, "numCnlNum");
                    Assert.Equal([DriverPhrases.DiscreteInputs, DriverPhrases.Coils, DriverPhrases.InputRegisters,
                        DriverPhrases.HoldingRegisters], treeView.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    // With nothing selected, Add shows SelectChildNode and adds nothing.
                    treeView.SelectedNode = null;
                    Modal.Then(messageBox =>
                    {
                        Assert.Equal(DriverPhrases.SelectChildNode, Modal.MessageText(messageBox));
                        messageBox.DialogResult = DialogResult.OK;
                    });
                    btnAddElem.PerformClick();

                    // The element is added under discrete inputs. With no channel set, the label
                    // says so, and data type and read-only are disabled for this block.
                    treeView.SelectedNode = treeView.Nodes[0];
                    btnAddElem.PerformClick();
                    Assert.Equal(DriverPhrases.ChannelNotSpecified, Modal.Find<Label>(ctrlElem, "lblChannelInfo").Text);
                    Assert.False(Modal.Find<ComboBox>(ctrlElem, "cbDataType").Enabled);
                    Assert.False(Modal.Find<CheckBox>(ctrlElem, "chkReadOnly").Enabled);
                    numCnlNum.Value = 101;
                    // Setting the channel number renames the selected node, which shows that the
                    // new element was selected when it was added.
                    Assert.Equal("Channel 101", treeView.SelectedNode.Text);

                    // Two elements are added under holding registers: 103 first, then 102, added
                    // while the first new element is selected. Data type can be chosen in this
                    // block. Moving 102 up gives the order 102, 103.
                    treeView.SelectedNode = treeView.Nodes[3];
                    btnAddElem.PerformClick();
                    numCnlNum.Value = 103;
                    btnAddElem.PerformClick();
                    numCnlNum.Value = 102;
                    Assert.True(Modal.Find<ComboBox>(ctrlElem, "cbDataType").Enabled);
                    Modal.Find<ToolStrip>(frm, "toolStrip").Items["btnMoveUpElem"].PerformClick();
                    Assert.Equal(["Channel 102", "Channel 103"], treeView.Nodes[3].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Modal.Find<Button>(frm, "btnOK").PerformClick();
                });
                btnEdit.PerformClick();
                TextBox txtChannels = Modal.Find<TextBox>(ctrlChannelGateway, "txtChannels");
                // With channels 101, 102 and 103 in the editor, the summary reads 101-103.
                Assert.Equal("101-103", txtChannels.Text);

                // The discrete input is deleted in the editor, but the editor is closed with
                // Cancel, so the summary and the saved config keep it.
                Modal.Then(frm =>
                {
                    TreeView treeView = Modal.Find<TreeView>(frm, "treeView");
                    treeView.SelectedNode = treeView.Nodes[0].Nodes[0];
                    Modal.Find<ToolStrip>(frm, "toolStrip").Items["btnDeleteElem"].PerformClick();
                    Assert.Empty(treeView.Nodes[0].Nodes);
                    Modal.Find<Button>(frm, "btnCancel").PerformClick();
                });
                btnEdit.PerformClick();
                Assert.Equal("101-103", txtChannels.Text);
                // This save writes the channel gateway mode and its elements before the unsaved
                // change below.
                btnSave.PerformClick();

                // This change is left unsaved. Cancel in the save question keeps the form open,
                // then No closes it without saving, so UndefinedValue stays 0 in the file.
                Modal.Find<NumericUpDown>(form, "numUndefinedValue").Value = 5;
                Modal.Then(question => question.DialogResult = DialogResult.Cancel);
                form.Close();
                Assert.True(form.Visible);
                Modal.Then(question => question.DialogResult = DialogResult.No);
                form.Close();
            });

            ModbusSlaveDeviceConfig config = LoadConfig(deviceView);
            Assert.Equal(DeviceMode.ChannelGateway, config.GeneralOptions.DeviceMode);
            Assert.Equal(0, config.GeneralOptions.UndefinedValue);
            // Discrete input 101 survived the cancelled deletion, and the holding registers keep
            // the order set by moving 102 up.
            Assert.Equal(101, Assert.Single(config.ChannelGatewayOptions.DiscreteInputs).CnlNum);
            Assert.Equal([102, 103], config.ChannelGatewayOptions.HoldingRegisters.Select(e => e.CnlNum));
        }

        [Fact]
        public void PrototypesFollowTemplateInIndependentModeOnly()
        {
            DeviceView deviceView = CreateDeviceView();
            // With no config file yet, getting prototypes throws.
            Assert.Throws<ScadaException>(() => deviceView.GetCnlPrototypes());

            ModbusSlaveDeviceConfig config = new();
            config.IndependentDeviceOptions.TemplateFileName = "Meter.xml";
            SaveConfig(deviceView, config);
            // A config naming a template file that does not exist also throws.
            Assert.Throws<ScadaException>(() => deviceView.GetCnlPrototypes());

            File.WriteAllText(Path.Combine(deviceView.AppDirs.ConfigDir, "Meter.xml"), Template);
            // Once the template exists, each element gives a channel in template order, followed
            // by ReadTime and WriteTime.
            CnlPrototype[] cnls = deviceView.GetCnlPrototypes().ToArray();
            Assert.Equal(["Pump", "Flow", "Spare", "ReadTime", "WriteTime"], cnls.Select(c => c.TagCode));
            Assert.Equal(["Pump", "Flow", "Spare", "Read time", "Write time"], cnls.Select(c => c.Name));
            // Spare is inactive because its group is inactive.
            Assert.Equal([true, true, false, true, true], cnls.Select(c => c.Active));
            Assert.Equal([2, 2, 2, 1, 1], cnls.Select(c => c.CnlTypeID));
            // The Bool element gets the OffOn format and the two time channels get DateTime; the
            // Float and UShort elements get no format.
            Assert.Equal(["OffOn", null, null, "DateTime", "DateTime"], cnls.Select(c => c.FormatCode));
            // Event masks depend on the element type: the Bool channel reacts to data changes and
            // the Float channel to status changes, both with commands enabled.
            Assert.Equal(new Data.Entities.EventMask { Enabled = true, DataChange = true, Command = true }.Value, cnls[0].EventMask);
            Assert.Equal(new Data.Entities.EventMask { Enabled = true, StatusChange = true, Command = true }.Value, cnls[1].EventMask);
            // WriteTime keeps only the current value archive.
            Assert.Equal(new Data.Entities.ArchiveMask { Current = true }.Value, cnls[4].ArchiveMask);

            // Until here the new config's default mode, independent device, was in force. In
            // device gateway mode the driver gives no prototypes at all.
            config.GeneralOptions.DeviceMode = DeviceMode.DeviceGateway;
            SaveConfig(deviceView, config);
            Assert.Null(deviceView.GetCnlPrototypes());
        }

        [Fact]
        public void OnlyTheCurrentModeSectionIsSavedAndLoaded()
        {
            DeviceView deviceView = CreateDeviceView();
            ModbusSlaveDeviceConfig config = new();
            // Channel gateway mode is used while independent device options are also set, to show
            // that only the active mode's section is written.
            config.GeneralOptions.DeviceMode = DeviceMode.ChannelGateway;
            config.IndependentDeviceOptions.TemplateFileName = "Meter.xml";
            config.ChannelGatewayOptions.Coils.Add(new DataElemConfig(DataBlock.Coils) { CnlNum = 7, ReadOnly = true });
            config.ChannelGatewayOptions.DiscreteInputs.Add(new DataElemConfig(DataBlock.DiscreteInputs) { CnlNum = 8, Ratio = 2 });
            SaveConfig(deviceView, config);

            XmlDocument xmlDoc = new();
            xmlDoc.Load(Path.Combine(deviceView.AppDirs.ConfigDir, ModbusSlaveDeviceConfig.GetFileName(3)));
            // No independent device section is written, although its template file name was set.
            Assert.Null(xmlDoc.SelectSingleNode("//IndependentDeviceOptions"));
            XmlElement coilElem = (XmlElement)xmlDoc.SelectSingleNode("//Coils/Elem");
            // The coil writes readOnly. The discrete input writes neither readOnly nor its ratio
            // of 2, so loading cannot take those values from the file.
            Assert.Equal(["cnlNum", "address", "readOnly"], coilElem.Attributes.Cast<XmlAttribute>().Select(a => a.Name));
            XmlElement inputElem = (XmlElement)xmlDoc.SelectSingleNode("//DiscreteInputs/Elem");
            Assert.Equal(["cnlNum", "address"], inputElem.Attributes.Cast<XmlAttribute>().Select(a => a.Name));

            ModbusSlaveDeviceConfig loaded = LoadConfig(deviceView);
            DataElemConfig coil = Assert.Single(loaded.ChannelGatewayOptions.Coils);
            // On load the coil's data type is Bool and read-only comes back true. Parent is
            // rebuilt to the list that holds the coil.
            Assert.Equal((7, ElemType.Bool, true), (coil.CnlNum, coil.DataType, coil.ReadOnly));
            Assert.Same(loaded.ChannelGatewayOptions.Coils, coil.Parent);
            DataElemConfig input = Assert.Single(loaded.ChannelGatewayOptions.DiscreteInputs);
            // The discrete input loads with ratio 1.0 and read-only true, although neither value
            // was written.
            Assert.Equal((1.0, true), (input.Ratio, input.ReadOnly));
            // Its section was not saved, so the template file name loads as empty.
            Assert.Equal("", loaded.IndependentDeviceOptions.TemplateFileName);
        }
    }
}
