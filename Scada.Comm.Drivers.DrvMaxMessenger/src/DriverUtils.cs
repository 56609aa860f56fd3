namespace Scada.Comm.Drivers.DrvMaxMessenger
{
    /// <summary>
    /// Provides common constants and methods of the driver.
    /// <para>Предоставляет общие константы и методы драйвера.</para>
    /// </summary>
    internal static class DriverUtils
    {
        /// <summary>
        /// The driver code.
        /// </summary>
        public const string DriverCode = "DrvMaxMessenger";
    }
}
