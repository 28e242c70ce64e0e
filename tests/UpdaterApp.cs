/*
 * Runs the updater as Program.Main joins it (SetLanguage, then FrmMain, then the message loop) on a
 * UI thread of its own, in a fresh working folder (the code's C:\ paths are file names there) and
 * with a fresh components folder, against the stand-ins that the test command starts. The
 * registry is the tests' own (MONO_REGISTRY_PATH); its Uninstall keys are cleared for each app.
 */
using System.Globalization;
using System.Reflection;
using Microsoft.Win32;
using Updater;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Updater.Tests
{
    public sealed class UpdaterApp : IDisposable
    {
        public const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        public static readonly string StubsFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        public string WorkFolder { get; }
        public string ComponentsFolder { get; }
        public FrmMain Form { get; private set; }
        private readonly Thread uiThread;

        /// <param name="prepare">runs in the working folder before the program starts</param>
        public UpdaterApp(Action<UpdaterApp> prepare = null)
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
            {
                throw new InvalidOperationException("Run the tests with MONO_REGISTRY_PATH set to a registry folder of their own (see README)");
            }

            WorkFolder = Path.Combine(Path.GetTempPath(), "updater-tests", Guid.NewGuid().ToString("N"));
            ComponentsFolder = Path.Combine(WorkFolder, "components") + "/";
            Directory.CreateDirectory(ComponentsFolder);
            Directory.SetCurrentDirectory(WorkFolder);
            Registry.LocalMachine.DeleteSubKeyTree(UninstallKeyPath, false);

            FrmMain.ComponentsDirectory = ComponentsFolder;
            FrmMain.IsOnStart = true;
            FrmMain.Langcode = "de";
            prepare?.Invoke(this);

            Exception failure = null;
            uiThread = new Thread(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    var translations = new Translations();
                    translations.SetLanguage();
                    Form = new FrmMain(new Translator(), translations);
                }
                catch (Exception e)
                {
                    failure = e;
                    return;
                }

                Application.Run(Form);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            WaitFor(() => failure != null || (Form != null && Form.IsHandleCreated), 60);
            if (failure != null)
            {
                throw new Exception("The program failed to start", failure);
            }
        }

        public T Ui<T>(Func<FrmMain, T> read)
        {
            return (T)Form.Invoke(new Func<T>(() => read(Form)));
        }

        public void Ui(Action<FrmMain> act)
        {
            Form.Invoke(new Action(() => act(Form)));
        }

        /// <summary>
        /// Finds a control of the form by its designer name
        /// </summary>
        public T Control<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public static void WaitFor(Func<bool> condition, int seconds = 120)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("Condition not met in " + seconds + " s");
                }

                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits for a dialog (a message box or CustomMessageBox), answers it and returns its text
        /// </summary>
        public string Answer(DialogResult answer, int seconds = 120)
        {
            Form dialog = null;
            WaitFor(() => (dialog = openDialog()) != null, seconds);
            string text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog) as string
                          ?? dialog.Controls.OfType<Label>().FirstOrDefault()?.Text;
            dialog.Invoke(new Action(() => dialog.DialogResult = answer));
            WaitFor(() => openDialog() != dialog, 30);
            return text;
        }

        private Form openDialog()
        {
            return Ui(f => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != f && form.Modal));
        }

        public string Log => Ui(f => f.tbrLogging.Text);

        public void Dispose()
        {
            Ui(f => f.Close());
            uiThread.Join(30000);
        }
    }
}
