// Stand-in for the host's localization (namespaces Scada.Lang and Scada.Comm.Lang).
using System.Xml;

namespace Scada.Lang
{
    /// <summary>
    /// Provides the current language and the loaded dictionaries.
    /// <para>Предоставляет текущий язык и загруженные словари.</para>
    /// </summary>
    public static class Locale
    {
        private static readonly Dictionary<string, LocaleDict> dictionaries = [];

        /// <summary>
        /// The culture whose dictionaries are loaded when a culture has none.
        /// </summary>
        public const string DefaultCulture = "en-GB";

        /// <summary>
        /// Gets the current culture name.
        /// </summary>
        public static string Culture { get; private set; } = DefaultCulture;

        /// <summary>
        /// Gets a value indicating whether the current language is Russian.
        /// </summary>
        public static bool IsRussian => Culture.StartsWith("ru", StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Sets the current culture.
        /// </summary>
        public static void SetCulture(string cultureName)
        {
            Culture = string.IsNullOrEmpty(cultureName) ? DefaultCulture : cultureName;
        }

        /// <summary>
        /// Loads the dictionaries from the file PREFIX.CULTURE.xml, or PREFIX.en-GB.xml if there is none.
        /// </summary>
        public static bool LoadDictionaries(string langDir, string filePrefix, out string errMsg)
        {
            string fileName = Path.Combine(langDir, $"{filePrefix}.{Culture}.xml");

            if (!File.Exists(fileName))
                fileName = Path.Combine(langDir, $"{filePrefix}.{DefaultCulture}.xml");

            try
            {
                XmlDocument xmlDoc = new();
                xmlDoc.Load(fileName);

                foreach (XmlElement dictElem in xmlDoc.DocumentElement.SelectNodes("Dictionary"))
                {
                    string key = dictElem.GetAttribute("key");

                    if (!dictionaries.TryGetValue(key, out LocaleDict dict))
                        dictionaries.Add(key, dict = new LocaleDict());

                    foreach (XmlElement phraseElem in dictElem.SelectNodes("Phrase"))
                    {
                        dict.Phrases[phraseElem.GetAttribute("key")] = phraseElem.InnerText;
                    }
                }

                errMsg = "";
                return true;
            }
            catch (Exception ex)
            {
                errMsg = $"Error loading dictionaries from file {fileName}: {ex.Message}";
                return false;
            }
        }

        /// <summary>
        /// Gets the dictionary by key, an empty one if it is not loaded.
        /// </summary>
        public static LocaleDict GetDictionary(string key)
        {
            return dictionaries.TryGetValue(key, out LocaleDict dict) ? dict : new LocaleDict();
        }
    }

    /// <summary>
    /// Represents a dictionary of phrases.
    /// <para>Представляет словарь фраз.</para>
    /// </summary>
    public class LocaleDict
    {
        /// <summary>
        /// Gets the phrases accessed by key.
        /// </summary>
        public Dictionary<string, string> Phrases { get; } = [];

        /// <summary>
        /// Gets the phrase by key, or the key in brackets if the phrase is missing.
        /// </summary>
        public string this[string key] => Phrases.TryGetValue(key, out string phrase) ? phrase : $"[{key}]";
    }
}

namespace Scada.Comm.Lang
{
    /// <summary>
    /// Provides the phrases of the communication application.
    /// <para>Предоставляет фразы приложения связи.</para>
    /// </summary>
    public static class CommPhrases
    {
        /// <summary>
        /// Gets the question whether to save the device configuration.
        /// </summary>
        public static string SaveDeviceConfigConfirm => Scada.Lang.Locale.IsRussian ?
            "Конфигурация устройства была изменена. Сохранить изменения?" :
            "The device configuration has been changed. Save changes?";
    }
}
