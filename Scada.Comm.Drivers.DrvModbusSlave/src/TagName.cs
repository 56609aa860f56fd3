using Scada.Lang;

namespace Scada.Comm.Drivers.DrvModbusSlave;

/// <summary>
/// Specifies the tag names.
/// <para>Задаёт имена тегов.</para>
/// </summary>
internal static class TagName
{
    /// <summary>
    /// Gets the name of the read time tag.
    /// </summary>
    public static string ReadTime { get; }

    /// <summary>
    /// Gets the name of the write time tag.
    /// </summary>
    public static string WriteTime { get; }


    /// <summary>
    /// Initializes the class.
    /// </summary>
    static TagName()
    {
        // The names are fixed once, when the class is first used, so a later change of language
        // does not rename these tags.
        if (Locale.IsRussian)
        {
            ReadTime = "Время чтения";
            WriteTime = "Время записи";
        }
        else
        {
            ReadTime = "Read time";
            WriteTime = "Write time";
        }
    }
}
