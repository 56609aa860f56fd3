// Stand-in for the host's configuration base (namespace Scada.Config).
using System.Xml;

namespace Scada.Config
{
    /// <summary>
    /// Represents the base class of a configuration stored in an XML file.
    /// <para>Представляет базовый класс конфигурации, хранящейся в файле XML.</para>
    /// </summary>
    [Serializable]
    public abstract class ConfigBase
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        protected ConfigBase()
        {
            SetToDefault();
        }

        /// <summary>
        /// Sets the default configuration.
        /// </summary>
        protected abstract void SetToDefault();

        /// <summary>
        /// Loads the configuration from the XML document.
        /// </summary>
        protected virtual void LoadFromXml(XmlDocument xmlDoc)
        {
        }

        /// <summary>
        /// Saves the configuration into the XML document.
        /// </summary>
        protected virtual void SaveToXml(XmlDocument xmlDoc)
        {
        }

        /// <summary>
        /// Loads the configuration from the reader.
        /// </summary>
        protected virtual void Load(TextReader reader)
        {
            XmlDocument xmlDoc = new();
            xmlDoc.Load(reader);
            LoadFromXml(xmlDoc);
        }

        /// <summary>
        /// Saves the configuration into the writer.
        /// </summary>
        protected virtual void Save(TextWriter writer)
        {
            XmlDocument xmlDoc = new();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null));
            SaveToXml(xmlDoc);
            xmlDoc.Save(writer);
        }

        /// <summary>
        /// Loads the configuration from the file, after setting the defaults.
        /// </summary>
        public bool Load(string fileName, out string errMsg)
        {
            SetToDefault();

            try
            {
                using StreamReader reader = new(fileName);
                Load(reader);
                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error loading configuration from file {fileName}: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Saves the configuration into the file.
        /// </summary>
        public bool Save(string fileName, out string errMsg)
        {
            try
            {
                using StreamWriter writer = new(fileName);
                Save(writer);
                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error saving configuration to file {fileName}: {ex.Message}";
                return false;
            }
        }
    }
}
