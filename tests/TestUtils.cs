using Scada.Comm.Config;
using Scada.Comm.Devices;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scada.Tests
{
    /// <summary>
    /// Starts views the way the host does, with a configuration folder of their own.
    /// </summary>
    internal static class TestUtils
    {
        public static AppDirs CreateAppDirs()
        {
            string configDir = Path.Combine(Path.GetTempPath(), "ScadaTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(configDir);
            return new AppDirs
            {
                ConfigDir = configDir + Path.DirectorySeparatorChar,
                LangDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang") + Path.DirectorySeparatorChar
            };
        }

        public static DeviceView CreateDeviceView(DriverView driverView, int deviceNum)
        {
            driverView.AppDirs = CreateAppDirs();
            driverView.LoadDictionaries();
            return driverView.CreateDeviceView(new LineConfig(), new DeviceConfig { DeviceNum = deviceNum });
        }
    }
}
