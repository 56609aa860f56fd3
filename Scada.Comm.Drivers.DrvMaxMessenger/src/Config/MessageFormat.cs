using Scada.ComponentModel;

namespace Scada.Comm.Drivers.DrvMaxMessenger.Config
{
    /// <summary>
    /// Specifies variants of notification message in different formats.
    /// <para>Задает варианты формата сообщения.</para>
    /// </summary>
    [System.ComponentModel.TypeConverter(typeof(EnumConverter))]
    internal enum MessageFormat
    {
        /// <summary>
        /// Default message.
        /// </summary>
        [Description("Default")]
        Default,

        /// <summary>
        /// Markdown message.
        /// </summary>
        [Description("Markdown")]
        Markdown,

        /// <summary>
        /// HTML message.
        /// </summary>
        [Description("Html")]
        Html
    }
}
