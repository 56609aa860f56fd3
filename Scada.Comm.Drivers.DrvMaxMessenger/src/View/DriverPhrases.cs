using Scada.Lang;

namespace Scada.Comm.Drivers.DrvMaxMessenger.View
{
    /// <summary>
    /// The class contains phrases used by view of the driver.
    /// <para>Класс содержит фразы, используемые представлением драйвера.</para>
    /// </summary>
    public static class DriverPhrases
    {
        /// <summary>
        /// Gets the form title.
        /// </summary>
        public static string FormTitle { get; private set; }

        /// <summary>
        /// Gets the caption of the add button.
        /// </summary>
        public static string AddChatButton { get; private set; }

        /// <summary>
        /// Gets the caption of the node.
        /// </summary>
        public static string OptionsNode { get; private set; }

        /// <summary>
        /// Gets the caption of the node.
        /// </summary>
        public static string ChatsNode { get; private set; }

        /// <summary>
        /// Gets the caption of new list element.
        /// </summary>
        public static string UnnamedChat { get; private set; }


        /// <summary>
        /// Initialize the class.
        /// </summary>
        public static void Init()
        {
            // All phrases come from one dictionary keyed by the provider's type name, so a renamed
            // provider class needs the dictionary renamed too.
            LocaleDict dict = Locale.GetDictionary("Scada.Comm.Drivers.DrvMaxMessenger.View.MaxConfigProvider");
            FormTitle = dict["FormTitle"];
            AddChatButton = dict["AddChatButton"];
            OptionsNode = dict["OptionsNode"];
            ChatsNode = dict["ChatsNode"];
            UnnamedChat = dict["UnnamedChat"];
        }
    }
}
