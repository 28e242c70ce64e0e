/*
 * Runs the updater as Program.Main joins it (SetLanguage, then FrmMain, then the form is shown) on
 * the tests' UI thread, in a fresh working folder (the code's C:\ paths are file names there) and
 * with a fresh components folder, against the stand-ins that the test command starts. The
 * registry is the tests' own (MONO_REGISTRY_PATH); its Uninstall keys are cleared for each app.
 */
using System.Data.SQLite;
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
        public const string Database = @"C:\id-Solutions\MIDETOR DB\MIDETOR.db";
        public static readonly string StubsFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        public string WorkFolder { get; }
        public string ComponentsFolder { get; }
        public FrmMain Form { get; private set; }

        /// <summary>
        /// A control of the one UI thread that runs every app, as the program has one: Mono's WinForms
        /// sends all async continuations to the first thread that made a control.
        /// </summary>
        private static readonly Control uiThread = startUiThread();

        private static Control startUiThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return control;
        }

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

            // The translation file as an earlier start left it
            File.Copy(Path.Combine(StubsFolder, "server/files/devserver.vendor.example/midetor-languages/json/idS/all"), Translator.TranslationFile);
            FrmMain.ComponentsDirectory = ComponentsFolder;
            // The static state that a fresh program starts with
            foreach (var version in typeof(FrmMain).GetProperties(BindingFlags.Public | BindingFlags.Static)
                         .Where(p => p.Name.StartsWith("Version") && p.CanWrite))
            {
                version.SetValue(null, "");
            }

            FrmMain.RegulaScannerSerialNumber = "";
            FrmMain.scannerConnected = FrmMain.PassportBrief = FrmMain.IdsLite = FrmMain.IdsPro = FrmMain.updaterGetsUpdated = false;
            FrmMain.IsOnStart = true;
            FrmMain.Langcode = "de";
            prepare?.Invoke(this);

            uiThread.Invoke(new Action(() =>
            {
                // The system language German; set here, as Mono runs an invoked delegate in the invoker's culture
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                var translations = new Translations();
                translations.SetLanguage();
                Form = new FrmMain(new Translator(), translations);
            }));
            uiThread.BeginInvoke(new Action(() => Form.Show()));
            WaitFor(() => Form.IsHandleCreated, 60);
        }

        /// <summary>
        /// The application database of an earlier installation: the installer stand-in's tables, then the given SQL
        /// </summary>
        public static void CreateDatabase(string sql)
        {
            using var connection = new SQLiteConnection("Data Source=" + Database);
            connection.Open();
            new SQLiteCommand(File.ReadAllText(Path.Combine(StubsFolder, "packages/released/MIDETOR.db.sql")) + sql, connection).ExecuteNonQuery();
        }

        /// <summary>
        /// Records an installed product as the installer stand-in does
        /// </summary>
        public static void RecordInstalled(string displayName, string version)
        {
            using var key = Registry.LocalMachine.CreateSubKey(UninstallKeyPath + "\\" + displayName);
            key.SetValue("DisplayName", displayName);
            key.SetValue("DisplayVersion", version);
            key.SetValue("UninstallString", "\"" + Path.Combine(StubsFolder, "bin", "installer.exe") + "\" /uninstall \"" + displayName + "\"");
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
        /// Opens a page (the side button btnCompleteInstallation or btnInstallComponents) and clicks a button
        /// on it, without waiting for the click's handler, which may show a dialog
        /// </summary>
        public void Click(string page, Button button)
        {
            Ui(f => Control<Button>(page).PerformClick());
            Form.BeginInvoke(new Action(button.PerformClick));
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
            if (!Form.IsDisposed)
            {
                Ui(f => f.Close());
            }
        }
    }
}
