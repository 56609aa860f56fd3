using System.Reflection;
using Scada.Comm.Config;
using Scada.Comm.Devices;
using Scada.Data.Models;
using Timer = System.Windows.Forms.Timer;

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
            DeviceView deviceView = driverView.CreateDeviceView(new LineConfig(), new DeviceConfig { DeviceNum = deviceNum });
            deviceView.ConfigDataset = new ConfigDataset();
            return deviceView;
        }
    }

    /// <summary>
    /// Drives the modal forms that the code under test opens, one queued action a form in order, from
    /// timers on the thread of the forms. A timer answers one form and starts another in its place, so that
    /// a form that an action opens gets answered too. A form with no action left is closed with No and
    /// fails the test.
    /// </summary>
    internal static class Modal
    {
        private static readonly Queue<Action<Form>> actions = new();
        private static readonly List<Timer> timers = [];
        private static readonly HashSet<Form> handledForms = [];
        private static Exception error;

        public static void Then(Action<Form> action)
        {
            actions.Enqueue(action);
            StartTimer();
        }

        /// <summary>
        /// Throws what went wrong in the actions, and forgets the actions left and the timers,
        /// whose thread the next test may not have.
        /// </summary>
        public static void Check()
        {
            timers.ForEach(t => t.Dispose());
            timers.Clear();
            Exception ex = error ?? (actions.Count > 0 ? new InvalidOperationException("A form did not open.") : null);
            error = null;
            actions.Clear();

            if (ex != null)
                throw ex;
        }

        /// <summary>
        /// Gets the text of a message box.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(messageBox);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void StartTimer()
        {
            Timer timer = new() { Interval = 50 };
            timer.Tick += Timer_Tick;
            timers.Add(timer);
            timer.Start();
        }

        private static void Timer_Tick(object sender, EventArgs e)
        {
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !handledForms.Contains(f));

            if (form == null)
                return;

            handledForms.Add(form);
            ((Timer)sender).Stop();
            StartTimer();

            try
            {
                if (error != null || actions.Count == 0)
                    throw error ?? new InvalidOperationException($"Unexpected form {form.Text}.");

                actions.Dequeue()(form);
            }
            catch (Exception ex)
            {
                error ??= ex;
                form.DialogResult = DialogResult.No;
            }
        }
    }
}
