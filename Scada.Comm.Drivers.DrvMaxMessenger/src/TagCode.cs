namespace Scada.Comm.Drivers.DrvMaxMessenger
{
    /// <summary>
    /// Represents the codes of commands for Max notification devices.
    /// <para>Представляет коды команд для КП уведомлений Max.</para>
    /// </summary>
    internal static class TagCode
    {
        /// <summary>
        /// Уведомления.
        /// </summary>
        public const string Notif = nameof(Notif);

        /// <summary>
        /// Получить чаты.
        /// </summary>
        public const string Chats = nameof(Chats);
    }
}
