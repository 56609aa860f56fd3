// Stand-in for the host's web plugin library (namespace Scada.Web.Plugins).
namespace Scada.Web.Plugins
{
    /// <summary>
    /// Represents the view of a web plugin.
    /// <para>Представляет представление веб-плагина.</para>
    /// </summary>
    public abstract class PluginView : ModuleView
    {
        /// <summary>
        /// Gets the plugin information.
        /// </summary>
        public LibraryInfo Info { get; protected set; }
    }
}
