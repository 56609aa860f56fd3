// Stand-in for the host's data library (namespaces Scada.Data.*).
namespace Scada.Data.Const
{
    /// <summary>
    /// Specifies the channel type IDs.
    /// <para>Задаёт идентификаторы типов каналов.</para>
    /// </summary>
    public static class CnlTypeID
    {
        /// <summary>
        /// Input and output channel.
        /// </summary>
        public const int InputOutput = 2;

        /// <summary>
        /// Output channel.
        /// </summary>
        public const int Output = 4;
    }

    /// <summary>
    /// Specifies the format codes.
    /// <para>Задаёт коды форматов.</para>
    /// </summary>
    public static class FormatCode
    {
        /// <summary>
        /// Integer number.
        /// </summary>
        public const string N0 = "N0";

        /// <summary>
        /// Execution of a command.
        /// </summary>
        public const string Execute = "Execute";
    }
}

namespace Scada.Data.Models
{
    /// <summary>
    /// Represents the configuration database.
    /// <para>Представляет базу конфигурации.</para>
    /// </summary>
    public class ConfigDataset
    {
    }
}

namespace Scada.Data.Entities
{
    /// <summary>
    /// Represents the event mask of a channel, one bit a flag.
    /// <para>Представляет маску событий канала.</para>
    /// </summary>
    public class EventMask
    {
        /// <summary>
        /// Gets or sets a value indicating whether events are enabled.
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a change of data raises an event.
        /// </summary>
        public bool DataChange { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a change of status raises an event.
        /// </summary>
        public bool StatusChange { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether a command raises an event.
        /// </summary>
        public bool Command { get; set; }

        /// <summary>
        /// Gets the mask value.
        /// </summary>
        public int Value => (Enabled ? 1 : 0) | (DataChange ? 2 : 0) | (StatusChange ? 4 : 0) | (Command ? 8 : 0);
    }

    /// <summary>
    /// Represents the archive mask of a channel, one bit an archive.
    /// <para>Представляет маску архивов канала.</para>
    /// </summary>
    public class ArchiveMask
    {
        /// <summary>
        /// Gets or sets a value indicating whether the current data archive is used.
        /// </summary>
        public bool Current { get; set; }

        /// <summary>
        /// Gets the mask value.
        /// </summary>
        public int Value => Current ? 1 : 0;
    }
}
