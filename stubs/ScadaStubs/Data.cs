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
