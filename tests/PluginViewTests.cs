/*
 * Checks that each web plugin view reports its code, localized name and description, its
 * registration requirement and its product code, in English and in Russian.
 */
using Scada.Lang;
using Scada.Web.Plugins;
using Scada.Web.Plugins.PlgNotification.View;
using Scada.Web.Plugins.PlgSchExtraComp.View;

namespace Scada.Tests
{
    /// <summary>
    /// Tests the plugin views as the host reads them.
    /// </summary>
    public class PluginViewTests
    {
        [Theory]
        [InlineData("en-GB", "Extra Scheme Components", "A set of extra components for display on schemes.")]
        [InlineData("ru-RU", "Дополнительные компоненты схем", "Набор дополнительных компонентов для отображения на мнемосхемах.")]
        public void PlgSchExtraCompInfo(string culture, string name, string descr)
        {
            AssertInfo(new PlgSchExtraCompView(), culture, "PlgSchExtraComp", name, descr);
        }

        [Theory]
        [InlineData("en-GB", "Notification", "The plugin displays notifications based on events.")]
        [InlineData("ru-RU", "Уведомления", "Плагин отображает уведомления на основе событий.")]
        public void PlgNotificationInfo(string culture, string name, string descr)
        {
            AssertInfo(new PlgNotificationView(), culture, "PlgNotification", name, descr);
        }

        /// <summary>
        /// The culture is set before Info is read and set back with null in finally, so a failed
        /// assertion does not leave it for other tests. The plugin code must also equal the product
        /// code.
        /// </summary>
        private static void AssertInfo(PluginView view, string culture, string code, string name, string descr)
        {
            Locale.SetCulture(culture);

            try
            {
                Assert.Equal(code, view.Info.Code);
                Assert.Equal(name, view.Info.Name);
                Assert.Equal(descr, view.Info.Descr);
                Assert.True(view.RequireRegistration);
                Assert.Equal(code, view.ProductCode);
            }
            finally
            {
                Locale.SetCulture(null);
            }
        }
    }
}
