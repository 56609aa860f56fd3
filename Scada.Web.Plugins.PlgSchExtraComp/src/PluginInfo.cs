using Scada.Lang;

namespace Scada.Web.Plugins.PlgSchExtraComp
{
    /// <summary>
    /// Information about the plugin.
    /// <para>Информация о плагине.</para>
    /// </summary>
    internal partial class PluginInfo : Scada.LibraryInfo
    {
        /// <summary>
        /// The plugin code.
        /// </summary>
        private const string PluginCode = "PlgSchExtraComp";

        /// <summary>
        /// Gets the plugin code.
        /// </summary>
        public override string Code
        {
            get
            {
                return PluginCode;
            }
        }

        /// <summary>
        /// Gets the plugin name taking language into account.
        /// </summary>
        public override string Name
        {
            get
            {
                // Checked on every read, so the name follows the language active at that moment;
                // any language other than Russian gets the English text.
                return Locale.IsRussian ?
                    "Дополнительные компоненты схем" :
                    "Extra Scheme Components";
            }
        }

        /// <summary>
        /// Gets the plugin description taking language into account.
        /// </summary>
        public override string Descr
        {
            get
            {
                // Like Name, only Russian and English exist, and every other language gets
                // English, so edit both strings together.
                return Locale.IsRussian ?
                    "Набор дополнительных компонентов для отображения на мнемосхемах." :
                    "A set of extra components for display on schemes.";
            }
        }
    }
}
