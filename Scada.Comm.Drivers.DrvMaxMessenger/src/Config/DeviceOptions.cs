using System.Xml;
using Scada.ComponentModel;

namespace Scada.Comm.Drivers.DrvMaxMessenger.Config
{
    /// <summary>
    /// Represents device options.
    /// <para>Представляет опции КП.</para>
    /// </summary>
    [Serializable]
    internal class DeviceOptions
    {
        /// <summary>
        /// Gets or sets API access token.
        /// </summary>
        [DisplayName]
        [Category]
        [Description]
        [System.ComponentModel.PasswordPropertyText(true)]
        public string AccessToken { get; set; } = "";

        /// <summary>
        /// Gets or sets a value indicating whether to request to send updates.
        /// </summary>
        [DisplayName]
        [Category]
        [Description]
        [System.ComponentModel.TypeConverter(typeof(BooleanConverter))]
        public bool RequestUpdates { get; set; } = true;

        /// <summary>
        /// Gets or sets the message format.
        /// </summary>
        [DisplayName]
        [Category]
        [Description]
        public MessageFormat MessageFormat { get; set; }


        /// <summary>
        /// Loads the options from the XML node.
        /// </summary>
        public void LoadFromXml(XmlNode xmlNode)
        {
            ArgumentNullException.ThrowIfNull(xmlNode, nameof(xmlNode));
            // The token is stored encrypted and decrypted here on load; SaveToXml encrypts it
            // again, so both sides must use the same scheme.
            AccessToken = ScadaUtils.Decrypt(xmlNode.GetChildAsString("AccessToken"));
            // Missing elements keep the current values, so an older file without these settings
            // loads with defaults.
            RequestUpdates = xmlNode.GetChildAsBool("RequestUpdates", RequestUpdates);
            MessageFormat = xmlNode.GetChildAsEnum("MessageFormat", MessageFormat);
        }

        /// <summary>
        /// Saves the options into the XML node.
        /// </summary>
        public void SaveToXml(XmlNode xmlNode)
        {
            // Elements are appended, so the node should be empty or saving twice duplicates them.
            ArgumentNullException.ThrowIfNull(xmlNode, nameof(xmlNode));
            xmlNode.AppendElem("AccessToken", ScadaUtils.Encrypt(AccessToken));
            xmlNode.AppendElem("RequestUpdates", RequestUpdates);
            xmlNode.AppendElem("MessageFormat", MessageFormat);
        }
    }
}
