// Stand-in for the host's shared library (namespace Scada): only the members that the parts call.
using System.Collections;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Scada
{
    /// <summary>
    /// Represents information about a library.
    /// <para>Представляет информацию о библиотеке.</para>
    /// </summary>
    public abstract class LibraryInfo
    {
        /// <summary>
        /// Gets the library code.
        /// </summary>
        public abstract string Code { get; }

        /// <summary>
        /// Gets the library name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the library description.
        /// </summary>
        public abstract string Descr { get; }
    }

    /// <summary>
    /// Represents the directories of an application.
    /// <para>Представляет директории приложения.</para>
    /// </summary>
    public class AppDirs
    {
        /// <summary>
        /// Gets or sets the configuration directory, ending with a path separator.
        /// </summary>
        public string ConfigDir { get; set; } = "";

        /// <summary>
        /// Gets or sets the language files directory, ending with a path separator.
        /// </summary>
        public string LangDir { get; set; } = "";
    }

    /// <summary>
    /// Represents the part of a module view that the host uses.
    /// <para>Представляет часть представления модуля, используемую приложением.</para>
    /// </summary>
    public abstract class ModuleView
    {
        /// <summary>
        /// Gets or sets the application directories.
        /// </summary>
        public AppDirs AppDirs { get; set; } = new();

        /// <summary>
        /// Gets a value indicating whether the module requires registration.
        /// </summary>
        public bool RequireRegistration { get; protected set; }

        /// <summary>
        /// Gets the code of the product to register.
        /// </summary>
        public string ProductCode { get; protected set; }

        /// <summary>
        /// Loads the module dictionaries.
        /// </summary>
        public virtual void LoadDictionaries()
        {
        }
    }

    /// <summary>
    /// Represents a node of an object tree.
    /// <para>Представляет узел дерева объектов.</para>
    /// </summary>
    public interface ITreeNode
    {
        /// <summary>
        /// Gets or sets the parent node.
        /// </summary>
        ITreeNode Parent { get; set; }

        /// <summary>
        /// Gets the child nodes.
        /// </summary>
        IList Children { get; }
    }

    /// <summary>
    /// Provides common phrases.
    /// <para>Предоставляет общие фразы.</para>
    /// </summary>
    public static class CommonPhrases
    {
        /// <summary>
        /// Gets the caption of a question.
        /// </summary>
        public static string QuestionCaption => Lang.Locale.IsRussian ? "Вопрос" : "Question";

        /// <summary>
        /// Gets the caption of an error.
        /// </summary>
        public static string ErrorCaption => Lang.Locale.IsRussian ? "Ошибка" : "Error";

        /// <summary>
        /// Gets the caption of information.
        /// </summary>
        public static string InfoCaption => Lang.Locale.IsRussian ? "Информация" : "Information";

        /// <summary>
        /// Gets the filter of XML files for file dialogs.
        /// </summary>
        public static string XmlFileFilter => Lang.Locale.IsRussian ?
            "Файлы XML (*.xml)|*.xml|Все файлы (*.*)|*.*" :
            "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
    }

    /// <summary>
    /// Represents an exception of the system.
    /// <para>Представляет исключение системы.</para>
    /// </summary>
    public class ScadaException(string message) : Exception(message)
    {
    }

    /// <summary>
    /// Provides utility methods.
    /// <para>Предоставляет вспомогательные методы.</para>
    /// </summary>
    public static class ScadaUtils
    {
        private static readonly byte[] SecretKey = Convert.FromBase64String("kY7Q1mXwYc0s3N9pT2rVhA8eLbZ4uJ6oWq5iGf1dCxE=");

        /// <summary>
        /// Encrypts the string, giving the hexadecimal initialization vector and cipher text.
        /// </summary>
        public static string Encrypt(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";

            using Aes aes = Aes.Create();
            aes.Key = SecretKey;
            byte[] plain = Encoding.UTF8.GetBytes(s);
            byte[] cipher = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            return BitConverter.ToString([.. aes.IV, .. cipher]).Replace("-", "");
        }

        /// <summary>
        /// Writes the numbers in ascending order, a run of consecutive numbers as FIRST-LAST.
        /// </summary>
        public static string ToRangeString(IEnumerable<int> values)
        {
            List<string> ranges = [];
            int[] sorted = values.Distinct().OrderBy(v => v).ToArray();

            for (int i = 0; i < sorted.Length; i++)
            {
                int first = sorted[i];

                while (i + 1 < sorted.Length && sorted[i + 1] == sorted[i] + 1)
                {
                    i++;
                }

                ranges.Add(first == sorted[i] ? first.ToString() : $"{first}-{sorted[i]}");
            }

            return string.Join(", ", ranges);
        }

        /// <summary>
        /// Decrypts the string that Encrypt gave.
        /// </summary>
        public static string Decrypt(string s)
        {
            if (string.IsNullOrEmpty(s))
                return "";

            byte[] bytes = new byte[s.Length / 2];

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(s.Substring(i * 2, 2), NumberStyles.HexNumber);
            }

            using Aes aes = Aes.Create();
            aes.Key = SecretKey;
            aes.IV = bytes.Take(16).ToArray();
            byte[] plain = aes.CreateDecryptor().TransformFinalBlock(bytes, 16, bytes.Length - 16);
            return Encoding.UTF8.GetString(plain);
        }
    }

    /// <summary>
    /// Provides extension methods for XML nodes, using the invariant culture.
    /// <para>Предоставляет методы расширения для узлов XML, использующие инвариантную культуру.</para>
    /// </summary>
    public static class XmlExtensions
    {
        /// <summary>
        /// Converts the string to the type, or gives the default value if it cannot.
        /// </summary>
        private static T Parse<T>(string s, T defaultValue)
        {
            try
            {
                return s == null ? defaultValue : typeof(T).IsEnum ?
                    (T)Enum.Parse(typeof(T), s, true) :
                    (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException or ArgumentException or OverflowException)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Gets the attribute value, or null if there is no such attribute.
        /// </summary>
        private static string GetAttr(XmlElement xmlElem, string name)
        {
            return xmlElem.HasAttribute(name) ? xmlElem.GetAttribute(name) : null;
        }

        /// <summary>
        /// Gets the attribute value as a string.
        /// </summary>
        public static string GetAttrAsString(this XmlElement xmlElem, string name, string defaultValue = "")
        {
            return GetAttr(xmlElem, name) ?? defaultValue;
        }

        /// <summary>
        /// Gets the attribute value as an integer.
        /// </summary>
        public static int GetAttrAsInt(this XmlElement xmlElem, string name, int defaultValue = 0)
        {
            return Parse(GetAttr(xmlElem, name), defaultValue);
        }

        /// <summary>
        /// Gets the attribute value as a long integer.
        /// </summary>
        public static long GetAttrAsLong(this XmlElement xmlElem, string name, long defaultValue = 0)
        {
            return Parse(GetAttr(xmlElem, name), defaultValue);
        }

        /// <summary>
        /// Gets the attribute value as a real number.
        /// </summary>
        public static double GetAttrAsDouble(this XmlElement xmlElem, string name, double defaultValue = 0)
        {
            return Parse(GetAttr(xmlElem, name), defaultValue);
        }

        /// <summary>
        /// Gets the attribute value as a boolean.
        /// </summary>
        public static bool GetAttrAsBool(this XmlElement xmlElem, string name, bool defaultValue = false)
        {
            return Parse(GetAttr(xmlElem, name), defaultValue);
        }

        /// <summary>
        /// Gets the attribute value as an enumeration value given by name.
        /// </summary>
        public static T GetAttrAsEnum<T>(this XmlElement xmlElem, string name, T defaultValue = default) where T : struct
        {
            return Parse(GetAttr(xmlElem, name), defaultValue);
        }

        /// <summary>
        /// Gets the text of the child element as a string.
        /// </summary>
        public static string GetChildAsString(this XmlNode xmlNode, string name, string defaultValue = "")
        {
            return xmlNode.SelectSingleNode(name)?.InnerText ?? defaultValue;
        }

        /// <summary>
        /// Gets the text of the child element as an integer.
        /// </summary>
        public static int GetChildAsInt(this XmlNode xmlNode, string name, int defaultValue = 0)
        {
            return Parse(xmlNode.SelectSingleNode(name)?.InnerText, defaultValue);
        }

        /// <summary>
        /// Gets the text of the child element as a real number.
        /// </summary>
        public static double GetChildAsDouble(this XmlNode xmlNode, string name, double defaultValue = 0)
        {
            return Parse(xmlNode.SelectSingleNode(name)?.InnerText, defaultValue);
        }

        /// <summary>
        /// Gets the text of the child element as a boolean.
        /// </summary>
        public static bool GetChildAsBool(this XmlNode xmlNode, string name, bool defaultValue = false)
        {
            return Parse(xmlNode.SelectSingleNode(name)?.InnerText, defaultValue);
        }

        /// <summary>
        /// Gets the text of the child element as an enumeration value given by name.
        /// </summary>
        public static T GetChildAsEnum<T>(this XmlNode xmlNode, string name, T defaultValue = default) where T : struct
        {
            return Parse(xmlNode.SelectSingleNode(name)?.InnerText, defaultValue);
        }

        /// <summary>
        /// Sets the attribute to the value written in the invariant culture.
        /// </summary>
        public static void SetAttribute(this XmlElement xmlElem, string name, object value)
        {
            xmlElem.SetAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Appends a child element holding the value written in the invariant culture.
        /// </summary>
        public static XmlElement AppendElem(this XmlNode xmlNode, string name, object value = null)
        {
            XmlElement xmlElem = (xmlNode.OwnerDocument ?? (XmlDocument)xmlNode).CreateElement(name);

            if (value != null)
                xmlElem.InnerText = Convert.ToString(value, CultureInfo.InvariantCulture);

            return (XmlElement)xmlNode.AppendChild(xmlElem);
        }
    }
}
