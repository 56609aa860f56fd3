namespace Scada.Web.Plugins.PlgSchExtraComp.View
{
    /// <summary>
    /// Represents a plugin intended for displaying views.
    /// <para>Представляет плагин, предназначенный для отображения представлений.</para>
    /// </summary>
    public class PlgSchExtraCompView : PluginView
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public PlgSchExtraCompView()
        {
            Info = new PluginInfo();
            // With registration required, ProductCode below names the product that the
            // registration applies to.
            RequireRegistration = true;
            ProductCode = "PlgSchExtraComp";
        }
    }
}
