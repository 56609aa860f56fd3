using System.Collections;
using System.Xml;
using Scada.ComponentModel;

namespace Scada.Comm.Drivers.DrvMaxMessenger.Config
{
    /// <summary>
    /// Represents chat information.
    /// <para>Представляет информацию о чате.</para>
    /// </summary>
    [Serializable]
    internal class ChatOptions : ITreeNode
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatOptions"/> class.
        /// </summary>
        public ChatOptions()
        {
            // Zero and an empty name are the state of a newly added chat until the user edits it.
            ChatID = 0;
            Name = "";
        }


        /// <summary>
        /// Gets or sets chat identifier.
        /// </summary>
        [DisplayName]
        [Category]
        [Description]
        public long ChatID { get; set; }

        /// <summary>
        /// Gets or sets chat name.
        /// </summary>
        [DisplayName]
        [Category]
        [Description]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent of the node in the tree.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [field: NonSerialized] // to not serialize
        public ITreeNode Parent { get; set; }

        /// <summary>
        /// Gets the node's children.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IList Children
        {
            get
            {
                return null;
            }
        }


        /// <summary>
        /// Loads the options from the XML element.
        /// </summary>
        public void LoadFromXml(XmlElement xmlElem)
        {
            ArgumentNullException.ThrowIfNull(xmlElem, nameof(xmlElem));
            // A missing or unreadable attribute yields chat ID zero and an empty name instead of
            // an error.
            ChatID = xmlElem.GetAttrAsLong("chatID", 0);
            Name = xmlElem.GetAttrAsString("name", "");
        }

        /// <summary>
        /// Saves the options into the XML element.
        /// </summary>
        public void SaveToXml(XmlElement xmlElem)
        {
            ArgumentNullException.ThrowIfNull(xmlElem, nameof(xmlElem));
            // Attribute names must match those read in LoadFromXml, or saved chats load back as
            // zero and empty.
            xmlElem.SetAttribute("chatID", ChatID);
            xmlElem.SetAttribute("name", Name);
        }
    }
}
