// Stand-in for the host administrator application: loads a part's view and does the host's part.
using System.Reflection;
using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Data.Models;
using Scada.Lang;
using Scada.Web.Plugins;

namespace Scada.Admin
{
    /// <summary>
    /// Represents the program that loads a module view the way the host does.
    /// <para>Представляет программу, загружающую представление модуля так же, как приложение.</para>
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Usage: ScadaAdmin [-lang CULTURE] [-config DIR] CODE [DEVNUM [props]]
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            List<string> argList = [.. args];
            Locale.SetCulture(TakeOption(argList, "-lang"));
            string configDir = TakeOption(argList, "-config") ?? "Config";

            if (argList.Count == 0)
            {
                Console.WriteLine("Usage: ScadaAdmin [-lang CULTURE] [-config DIR] CODE [DEVNUM [props]]");
                return 2;
            }

            try
            {
                ModuleView view = CreateView(argList[0]);

                if (view == null)
                {
                    Console.WriteLine($"No view found for {argList[0]}.");
                    return 1;
                }

                view.AppDirs = new AppDirs
                {
                    ConfigDir = WithSeparator(Path.GetFullPath(configDir)),
                    LangDir = WithSeparator(Path.Combine(AppContext.BaseDirectory, "Lang"))
                };
                Directory.CreateDirectory(view.AppDirs.ConfigDir);
                view.LoadDictionaries();

                if (argList.Count == 1)
                {
                    PrintView(view);
                    return 0;
                }

                if (view is not DriverView driverView || !int.TryParse(argList[1], out int deviceNum))
                {
                    Console.WriteLine($"{argList[0]} has no device {argList[1]}.");
                    return 1;
                }

                DeviceView deviceView = driverView.CreateDeviceView(new LineConfig(), new DeviceConfig { DeviceNum = deviceNum });
                deviceView.ConfigDataset = new ConfigDataset();

                if (argList.Count > 2 && argList[2] == "props")
                {
                    if (deviceView.CanShowProperties)
                        Console.WriteLine("Device configuration changed: " + deviceView.ShowProperties());
                    else
                        Console.WriteLine("The device has no properties to show.");
                }
                else
                {
                    PrintDevice(deviceView);
                }

                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error: " + ex.Message);
                return 1;
            }
        }

        /// <summary>
        /// Removes the option and its value from the arguments and returns the value.
        /// </summary>
        private static string TakeOption(List<string> argList, string name)
        {
            int index = argList.IndexOf(name);

            if (index < 0 || index + 1 >= argList.Count)
                return null;

            string value = argList[index + 1];
            argList.RemoveRange(index, 2);
            return value;
        }

        /// <summary>
        /// Appends a path separator to the directory if it has none.
        /// </summary>
        private static string WithSeparator(string dir)
        {
            return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Creates the view found in the file CODE.View.dll beside the program.
        /// </summary>
        private static ModuleView CreateView(string code)
        {
            string fileName = Path.Combine(AppContext.BaseDirectory, code + ".View.dll");

            if (!File.Exists(fileName))
                return null;

            Type viewType = Assembly.LoadFrom(fileName).GetTypes().FirstOrDefault(
                t => t.Name == code + "View" && typeof(ModuleView).IsAssignableFrom(t));
            return viewType == null ? null : (ModuleView)Activator.CreateInstance(viewType, true);
        }

        /// <summary>
        /// Prints the view information and its registration requirement.
        /// </summary>
        private static void PrintView(ModuleView view)
        {
            if (view is PluginView pluginView)
            {
                Console.WriteLine("Code: " + pluginView.Info.Code);
                Console.WriteLine("Name: " + pluginView.Info.Name);
                Console.WriteLine("Description: " + pluginView.Info.Descr);
            }
            else if (view is DriverView driverView)
            {
                Console.WriteLine("Name: " + driverView.Name);
                Console.WriteLine("Description: " + driverView.Descr);
            }

            Console.WriteLine(view.RequireRegistration ?
                $"Registration is required for product {view.ProductCode}." :
                "Registration is not required.");
        }

        /// <summary>
        /// Prints the polling options and the channel prototypes of the device.
        /// </summary>
        private static void PrintDevice(DeviceView deviceView)
        {
            if (deviceView.GetPollingOptions() is PollingOptions pollingOptions)
                Console.WriteLine($"Polling options: timeout {pollingOptions.Timeout} ms, delay {pollingOptions.Delay} ms");

            ICollection<CnlPrototype> cnlPrototypes = deviceView.GetCnlPrototypes();

            if (cnlPrototypes == null || cnlPrototypes.Count == 0)
            {
                Console.WriteLine("The device gives no channel prototypes.");
                return;
            }

            foreach (CnlPrototype cnl in cnlPrototypes)
            {
                Console.WriteLine($"Channel: {cnl.Name}; active {cnl.Active}; type {cnl.CnlTypeID}; tag {cnl.TagCode}; " +
                    $"format {cnl.FormatCode}; quantity {cnl.QuantityCode}; events {cnl.EventMask}; archives {cnl.ArchiveMask}");
            }
        }
    }
}
