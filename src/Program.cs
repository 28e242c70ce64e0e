/*
 * Starts the tool. It shows a splash screen, ends running reader and companion processes by name,
 * sets the language and builds the main form. It then closes the splash and runs the form's
 * message loop until the form is closed. The splash is shown before the processes are ended and
 * closed only after FrmMain has been constructed.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;

namespace Updater
{
    static class Program
    {
        // GUIDs
        private static string idSappGuid = "cf62b7b9-4e51-48cf-9b6a-a05dfe4e56c4";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These settings must come before the first window is created, since
            // SetCompatibleTextRenderingDefault throws once a window exists; that is why they
            // precede the splash screen.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FrmLoadingSreen.ShowSplashScreen();

            // All kills share one try block, so an exception on any process skips every name after
            // it, and startup then continues regardless.
            try
            {
                // GetProcessesByName takes the name without .exe and returns an empty array when
                // no such process runs, so the loop then does nothing.
                Process[] localByName = Process.GetProcessesByName("READERDEMO");

                foreach (var process in localByName)
                {
                    process.Kill();
                }

                localByName = Process.GetProcessesByName("Regula Document Reader Application");

                foreach (var process in localByName)
                {
                    process.Kill();
                }

                localByName = Process.GetProcessesByName("WFP Check");
                if (localByName.Length > 0)
                {
                    foreach (var process in localByName)
                    {
                        process.Kill();
                    }
                }

                localByName = Process.GetProcessesByName("lorleRix");
                if (localByName.Length > 0)
                {
                    foreach (var process in localByName)
                    {
                        process.Kill();
                    }
                }

                localByName = Process.GetProcessesByName("WFP lorleRix");
                if (localByName.Length > 0)
                {
                    foreach (var process in localByName)
                    {
                        process.Kill();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            Translator translator = new Translator();
            Translations translations = new Translations();
            // The language is set before FrmMain is constructed with the translator and
            // translations.
            translations.SetLanguage();

            FrmMain frmM = new FrmMain(translator, translations);
            FrmLoadingSreen.CloseForm();

            Application.Run(frmM);
        }
    }
}
