namespace Scada.Comm.Drivers.DrvMaxMessenger
{
    /// <summary>
    /// Represents the names of commands for Max notification devices.
    /// </summary>
    internal static class TagName
    {
        /// <summary>
        /// Уведомления.
        /// </summary>
        public const string Notif = "Уведомления";

        /// <summary>
        /// Получить чаты.
        /// </summary>
        public const string Chats = "Получить чаты";
    }
}
