namespace Scada.Web.Plugins.PlgNotification.View;

/// <summary>
/// Represents the notification plugin view.
/// <para>Представляет вид плагина уведомлений.</para>
/// </summary>
public class PlgNotificationView : PluginView
{
    /// <summary>
    /// Initializes a new instance of the class.
    /// </summary>
    public PlgNotificationView()
    {
        // Supplies the bilingual name and description, chosen by the current locale.
        Info = new PluginInfo();
        // Marks the plugin as a product that must be registered.
        RequireRegistration = true;
        ProductCode = "PlgNotification";
    }
}
