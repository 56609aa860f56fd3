/*
 * Exercises the Max messenger driver through the objects the host would use: the driver view, a
 * device view from TestUtils, the configuration provider behind the editor tree, and the device
 * configuration with its XML load and save. Most tests start from CreateProvider, which ties the
 * provider to device 7 in the device view's configuration directory, so a saved file lands where a
 * later Load or RestoreConfig reads it. The tree test drives the provider with a bare TreeView
 * instead of a form. The file tests check what reaches disk and what comes back, including
 * defaults for broken or unreadable input.
 */
using System.ComponentModel;
using System.Xml;
using Scada.Comm.Drivers.DrvMaxMessenger.Config;
using Scada.Comm.Drivers.DrvMaxMessenger.View;
using Scada.Comm.Devices;
using Scada.Data.Const;
using Scada.Forms;

namespace Scada.Tests
{
    /// <summary>
    /// Tests the Max messenger driver view, its device view and its configuration provider.
    /// </summary>
    public class DrvMaxMessengerTests
    {
        /// <summary>
        /// The device view is returned as well because tests need its AppDirs.ConfigDir to build
        /// the expected file path. The provider takes the directory and number from that view, so
        /// both refer to device 7, as the title and file-name assertions expect.
        /// </summary>
        private static MaxConfigProvider CreateProvider(out DeviceView deviceView)
        {
            deviceView = TestUtils.CreateDeviceView(new DrvMaxMessengerView(), 7);
            return new MaxConfigProvider(deviceView.AppDirs.ConfigDir, deviceView.DeviceNum);
        }

        [Fact]
        public void DictionariesTranslatePhrasesAndAttributes()
        {
            DrvMaxMessengerView view = new();
            // The returned device view is discarded; the assertions below rely only on what
            // creating it does to the driver view and its phrases.
            TestUtils.CreateDeviceView(view, 1);

            Assert.True(view.RequireRegistration);
            Assert.Equal("DrvMaxMessenger", view.ProductCode);
            Assert.Equal("Device {0} Properties - Max", DriverPhrases.FormTitle);
            Assert.Equal("Unnamed chat", DriverPhrases.UnnamedChat);
            // Display name and category are read through TypeDescriptor, the way a PropertyGrid
            // reads them, so this checks the attributes on DeviceOptions rather than the property
            // value.
            PropertyDescriptor token = TypeDescriptor.GetProperties(typeof(DeviceOptions))["AccessToken"];
            Assert.Equal("Access token", token.DisplayName);
            Assert.Equal("Connection", token.Category);
            Assert.Equal("Chat ID", TypeDescriptor.GetProperties(new ChatOptions())["ChatID"].DisplayName);
            // The enum converter must turn Html into the text HTML and turn that text back into
            // Html, so the grid can both show and parse it.
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(MessageFormat));
            Assert.Equal("HTML", converter.ConvertToString(MessageFormat.Html));
            Assert.Equal(MessageFormat.Html, converter.ConvertFromString("HTML"));
        }

        [Fact]
        public void DeviceViewGivesPollingOptionsAndChannels()
        {
            DeviceView deviceView = TestUtils.CreateDeviceView(new DrvMaxMessengerView(), 7);
            PollingOptions pollingOptions = deviceView.GetPollingOptions();
            CnlPrototype[] cnls = deviceView.GetCnlPrototypes().ToArray();

            Assert.Equal(5000, pollingOptions.Timeout);
            Assert.Equal(200, pollingOptions.Delay);
            // Order matters: Notif must come first and Chats second, each with its own channel
            // type and format code.
            Assert.Equal(2, cnls.Length);
            Assert.Equal(("Notif", CnlTypeID.InputOutput, FormatCode.N0), (cnls[0].TagCode, cnls[0].CnlTypeID, cnls[0].FormatCode));
            Assert.Equal(("Chats", CnlTypeID.Output, FormatCode.Execute), (cnls[1].TagCode, cnls[1].CnlTypeID, cnls[1].FormatCode));
        }

        [Fact]
        public void EditorTreeAddsChatsAndAllowsActionsOnChatsOnly()
        {
            MaxConfigProvider provider = CreateProvider(out DeviceView deviceView);
            Assert.Equal("Device 7 Properties - Max", provider.FormTitle);
            Assert.True(provider.LoadConfig(out _));
            using TreeView treeView = new();
            treeView.Nodes.AddRange(provider.GetTreeNodes());
            TreeNode optionsNode = treeView.Nodes[0];
            TreeNode chatsNode = treeView.Nodes[1];
            Assert.Equal(["Options", "Chats"], treeView.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Same(provider.DeviceConfig.DeviceOptions, provider.GetSelectedObject(optionsNode));
            Assert.Null(provider.GetSelectedObject(chatsNode));

            // The options node is selected on purpose. The new chat still goes under the Chats
            // node, so adding does not depend on the selection.
            treeView.SelectedNode = optionsNode;
            provider.HandleAddButtonClick(null, treeView);
            // The new node is the first child of Chats. Its Tag is the same ChatOptions object
            // that went into the configuration, and that chat's Parent is the Chats list.
            TreeNode chatNode = chatsNode.Nodes[0];
            ChatOptions chat = Assert.Single(provider.DeviceConfig.Chats);
            Assert.Same(chat, chatNode.Tag);
            Assert.Same(provider.DeviceConfig.Chats, chat.Parent);
            // A chat without a name shows the UnnamedChat phrase; once Name is set, GetNodeText
            // gives the name instead.
            Assert.Equal("Unnamed chat", chatNode.Text);
            chat.Name = "alerts";
            Assert.Equal("alerts", provider.GetNodeText(chat));

            // Add is allowed even with no node. Delete is allowed only for a chat node: not for
            // either root node, and not when nothing is selected.
            Assert.True(provider.AllowAction(ConfigAction.Add, null, null));
            Assert.True(provider.AllowAction(ConfigAction.Delete, null, chatNode));
            Assert.False(provider.AllowAction(ConfigAction.Delete, null, optionsNode));
            Assert.False(provider.AllowAction(ConfigAction.Delete, null, chatsNode));
            Assert.False(provider.AllowAction(ConfigAction.Delete, null, null));
        }

        [Fact]
        public void SaveEncryptsTokenAndLoadsBack()
        {
            MaxConfigProvider provider = CreateProvider(out DeviceView deviceView);
            provider.DeviceConfig.DeviceOptions.AccessToken = "secret-token";
            provider.DeviceConfig.DeviceOptions.RequestUpdates = false;
            provider.DeviceConfig.DeviceOptions.MessageFormat = MessageFormat.Markdown;
            provider.DeviceConfig.Chats.Add(new ChatOptions { ChatID = -100123456789, Name = "alerts" });
            // errMsg is the assertion message, so a failed save shows its reason.
            Assert.True(provider.SaveConfig(out string errMsg), errMsg);

            string fileName = Path.Combine(deviceView.AppDirs.ConfigDir, MaxDeviceConfig.GetFileName(7));
            // The provider's file is the device's file name inside the config directory, which is
            // the same path Load reads below.
            Assert.Equal(provider.ConfigFileName, fileName);
            string text = File.ReadAllText(fileName);
            // The token must not appear as plain text, yet its element must still be written.
            Assert.DoesNotContain("secret-token", text);
            Assert.Contains("<AccessToken>", text);

            // A fresh config is loaded instead of the provider's, so every value checked comes
            // from the file.
            MaxDeviceConfig config = new();
            Assert.True(config.Load(fileName, out errMsg), errMsg);
            Assert.Equal("secret-token", config.DeviceOptions.AccessToken);
            Assert.False(config.DeviceOptions.RequestUpdates);
            Assert.Equal(MessageFormat.Markdown, config.DeviceOptions.MessageFormat);
            ChatOptions chat = Assert.Single(config.Chats);
            Assert.Equal((-100123456789, "alerts"), (chat.ChatID, chat.Name));
            // Parent is set again on load, so a chat read from XML points to the list that holds
            // it.
            Assert.Same(config.Chats, chat.Parent);
        }

        [Fact]
        public void RestoreDropsUnsavedChangesAndRebuildsParents()
        {
            MaxConfigProvider provider = CreateProvider(out _);
            provider.DeviceConfig.Chats.Add(new ChatOptions { ChatID = 1, Name = "saved" });
            Assert.True(provider.SaveConfig(out _));
            // These two changes are never saved.
            provider.DeviceConfig.Chats.Add(new ChatOptions { ChatID = 2 });
            provider.DeviceConfig.DeviceOptions.AccessToken = "unsaved";

            provider.RestoreConfig();

            // Restore reloads the saved file. The unsaved chat is gone, and the saved chat gets
            // its Parent again.
            ChatOptions chat = Assert.Single(provider.DeviceConfig.Chats);
            Assert.Equal("saved", chat.Name);
            Assert.Same(provider.DeviceConfig.Chats, chat.Parent);
            // The token is empty again, which is the value it had at the save because the test
            // never set it before saving.
            Assert.Equal("", provider.DeviceConfig.DeviceOptions.AccessToken);
        }

        [Fact]
        public void InvalidFileGivesErrorAndDefaults()
        {
            MaxConfigProvider provider = CreateProvider(out _);
            // A chat is added first so the test can show that a failed load does not keep earlier
            // contents.
            provider.DeviceConfig.Chats.Add(new ChatOptions());
            // The XML is cut off, so parsing fails.
            File.WriteAllText(provider.ConfigFileName, "<MaxDeviceConfig><Chats>");

            Assert.False(provider.LoadConfig(out string errMsg));
            // On failure the message names the file, and the configuration is reset to defaults:
            // no chats, and RequestUpdates is true.
            Assert.Contains(provider.ConfigFileName, errMsg);
            Assert.Empty(provider.DeviceConfig.Chats);
            Assert.True(provider.DeviceConfig.DeviceOptions.RequestUpdates);
        }

        [Fact]
        public void UnreadableValuesLoadAsDefaults()
        {
            XmlDocument xmlDoc = new();
            // The file holds values that cannot be parsed: a chat ID that is not a number, and a
            // boolean that is neither true nor false.
            xmlDoc.LoadXml("<Config><Chat chatID='abc' /><Options><RequestUpdates>maybe</RequestUpdates></Options></Config>");
            // The chat starts with nonzero values so the test shows that loading overwrites them.
            ChatOptions chat = new() { ChatID = 5, Name = "old" };
            chat.LoadFromXml((XmlElement)xmlDoc.SelectSingleNode("Config/Chat"));
            DeviceOptions options = new();
            options.LoadFromXml(xmlDoc.SelectSingleNode("Config/Options"));

            // The unparsable ID gives 0 and the missing name gives an empty string. The bad
            // boolean gives true, and the missing format and token give their defaults.
            Assert.Equal((0, ""), (chat.ChatID, chat.Name));
            Assert.True(options.RequestUpdates);
            Assert.Equal(MessageFormat.Default, options.MessageFormat);
            Assert.Equal("", options.AccessToken);
        }
    }
}
