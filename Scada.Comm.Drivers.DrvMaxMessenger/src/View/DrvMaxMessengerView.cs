using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Comm.Drivers.DrvMaxMessenger.Config;
using Scada.ComponentModel;
using Scada.Lang;
using Scada.Forms;

namespace Scada.Comm.Drivers.DrvMaxMessenger.View
{
    /// <summary>
    /// Represents driver view from the administrator's point of view.
    /// <para>Представляет представление драйвера с точки зрения администратора.</para>
    /// </summary>
    public class DrvMaxMessengerView : DriverView
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public DrvMaxMessengerView()
        {
            RequireRegistration = true;
            ProductCode = DriverUtils.DriverCode;
            CanCreateDevice = true;
        }


        /// <summary>
        /// Gets the driver name.
        /// </summary>
        public override string Name => "Драйвер Max";

        /// <summary>
        /// Gets the driver description.
        /// </summary>
        public override string Descr => 
            "Отправляет уведомления через мессенджер Max.\n\n" +
            "Команды ТУ:\n" +
            $"{TagCode.Chats} - считать список чатов,\n" +
            $"{TagCode.Notif} - отправить уведомление.\n\n" +
            "Примеры команд для отправки уведомлений:\n" +
            $"chat_id;message\n" +
            $"chat_name;message";

        /// <summary>
        /// Loads driver dictionaries.
        /// </summary>
        public override void LoadDictionaries()
        {
            // A load failure is shown but does not stop the phrase setup, which then runs with
            // whatever dictionary is available.
            if (!Locale.LoadDictionaries(AppDirs.LangDir, DriverUtils.DriverCode, out string errMsg))
            {
                ScadaUiUtils.ShowError(errMsg);
            }

            // Phrases and attribute translations must be set after the dictionaries load, or they
            // get the untranslated text.
            DriverPhrases.Init();
            AttrTranslator.Translate(typeof(ChatOptions));
            AttrTranslator.Translate(typeof(DeviceOptions));
            AttrTranslator.Translate(typeof(MessageFormat));
        }

        /// <summary>
        /// Creates a new instance of the device view.
        /// </summary>
        public override DeviceView CreateDeviceView(LineConfig lineConfig, DeviceConfig deviceConfig)
        {
            return new DevMaxMessengerView(this, lineConfig, deviceConfig);
        }
    }
}
