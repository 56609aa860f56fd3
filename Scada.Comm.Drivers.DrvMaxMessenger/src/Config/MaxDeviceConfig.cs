using System.Xml;
using Scada.Comm.Devices;

namespace Scada.Comm.Drivers.DrvMaxMessenger.Config
{
    /// <summary>
    /// Represents configuration of a Max device.
    /// <para>Представляет конфигурацию устройства Max мессенджера.</para>
    /// </summary>
    [Serializable]
    internal class MaxDeviceConfig : DeviceConfigBase
    {
        /// <summary>
        /// Gets the device options.
        /// </summary>
        public DeviceOptions DeviceOptions { get; private set; }

        /// <summary>
        /// Gets the chats information.
        /// </summary>
        public ChatList Chats { get; private set; }


        /// <summary>
        /// Sets the default configuration.
        /// </summary>
        protected override void SetToDefault()
        {
            DeviceOptions = new DeviceOptions();
            Chats = new ChatList();
        }

        /// <summary>
        /// Loads the configuration from the XML document.
        /// </summary>
        protected override void LoadFromXml(XmlDocument xmlDoc)
        {
            XmlElement rootElem = xmlDoc.DocumentElement;

            // A missing section leaves the defaults from SetToDefault in place rather than
            // failing.
            XmlNode optionsElem = rootElem.SelectSingleNode("DeviceOptions");
            if (optionsElem != null)
                DeviceOptions.LoadFromXml(optionsElem);

            XmlNode chatsElem = rootElem.SelectSingleNode("Chats");
            if (chatsElem != null)
            {
                // Chats are appended in file order, so order in the tree and the file stay the
                // same across a save and load.
                foreach (XmlElement chatElem in chatsElem.SelectNodes("Chat"))
                {
                    // Parent is set before adding so each chat can reach its list in the tree; it
                    // is not serialized and is not restored from XML.
                    ChatOptions chatOptions = new() { Parent = Chats };
                    chatOptions.LoadFromXml(chatElem);
                    Chats.Add(chatOptions);
                }
            }
        }

        /// <summary>
        /// Saves the configuration into the XML document.
        /// </summary>
        protected override void SaveToXml(XmlDocument xmlDoc)
        {
            // The root element is created fresh here, so the document is expected to be empty when
            // saving.
            XmlElement rootElem = xmlDoc.CreateElement("MaxDeviceConfig");
            xmlDoc.AppendChild(rootElem);
            DeviceOptions.SaveToXml(rootElem.AppendElem("DeviceOptions"));

            // The Chats element is always written, even with no chats, giving an empty list on the
            // next load.
            XmlElement chatsElem = rootElem.AppendElem("Chats");
            foreach (ChatOptions chatOptions in Chats)
            {
                chatOptions.SaveToXml(chatsElem.AppendElem("Chat"));
            }
        }


        /// <summary>
        /// Gets the configuration file name.
        /// </summary>
        public static string GetFileName(int deviceNum)
        {
            return GetFileName(DriverUtils.DriverCode, deviceNum);
        }
    }
}
