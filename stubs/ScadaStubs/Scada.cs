// Stand-in for the host's shared library (namespace Scada): only the members that the parts call.
using System.Xml;

namespace Scada
{
    /// <summary>
    /// Represents information about a library.
    /// <para>Представляет информацию о библиотеке.</para>
    /// </summary>
    public abstract class LibraryInfo
    {
        /// <summary>
        /// Gets the library code.
        /// </summary>
        public abstract string Code { get; }

        /// <summary>
        /// Gets the library name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the library description.
        /// </summary>
        public abstract string Descr { get; }
    }

    /// <summary>
    /// Represents the directories of an application.
    /// <para>Представляет директории приложения.</para>
    /// </summary>
    public class AppDirs
    {
        /// <summary>
        /// Gets or sets the configuration directory, ending with a path separator.
        /// </summary>
        public string ConfigDir { get; set; } = "";

        /// <summary>
        /// Gets or sets the language files directory, ending with a path separator.
        /// </summary>
        public string LangDir { get; set; } = "";
    }

    /// <summary>
    /// Represents the part of a module view that the host uses.
    /// <para>Представляет часть представления модуля, используемую приложением.</para>
    /// </summary>
    public abstract class ModuleView
    {
        /// <summary>
        /// Gets or sets the application directories.
        /// </summary>
        public AppDirs AppDirs { get; set; } = new();

        /// <summary>
        /// Gets a value indicating whether the module requires registration.
        /// </summary>
        public bool RequireRegistration { get; protected set; }

        /// <summary>
        /// Gets the code of the product to register.
        /// </summary>
        public string ProductCode { get; protected set; }

        /// <summary>
        /// Loads the module dictionaries.
        /// </summary>
        public virtual void LoadDictionaries()
        {
        }
    }
}
