using Scada.Lang;
using Scada.Web.Plugins;
#pragma warning disable CS1591

namespace Scada.Web.Plugins.PlgNotification;

/// <summary>
/// Represents the plugin information.
/// <para>Представляет информацию о плагине.</para>
/// </summary>
class PluginInfo : LibraryInfo
{
    /// <summary>
    /// The plugin code.
    /// </summary>
    private const string PluginCode = "PlgNotification";

    /// <summary>
    /// Gets the plugin code.
    /// </summary>
    public override string Code => PluginCode;

    /// <summary>
    /// Gets the plugin name.
    /// </summary>
    public override string Name => Locale.IsRussian ?
        "Уведомления" :
        "Notification";

    /// <summary>
    /// Gets the plugin description.
    /// </summary>
    public override string Descr => Locale.IsRussian ?
        "Плагин отображает уведомления на основе событий." :
        "The plugin displays notifications based on events.";
}
