/*
 * Drives whole installation, update and uninstall runs of the updater through UpdaterApp and
 * checks what they leave in the registry, the application database, the data folders and the form.
 * Each test starts a fresh app and answers its dialogs in the order the program shows them. Click
 * returns before its handler ends, so the following Answer can catch the dialog that the click
 * opens. packageProducts holds the versions the package is expected to record, and query reads the
 * database file the installation leaves behind. The last test calls the uninstall helper without
 * starting the form.
 */
using System.Data.SQLite;

namespace Updater.Tests
{
    public class InstallationTests
    {
        /// <summary>
        /// Display names mapped to the versions the package should record in the registry; the
        /// new-installation test checks every entry, and the uninstall test records every entry and
        /// expects each one gone.
        /// </summary>
        private static readonly Dictionary<string, string> packageProducts = new()
        {
            ["Regula Document Reader SDK"] = "6.9.0.1", ["Regula Licensing"] = "6.9.0.1", ["Regula Reader Documents Database"] = "6.9.0.1",
            ["Regula Reader Drivers (x64)"] = "6.9.0.1", ["Regula Face Processing Service (CPU)"] = "5.2.0", ["MIDETOR id-Solutions"] = "3.2.0"
        };

        /// <summary>
        /// Accepts the start's offer to download the installation package, as a user does before installing
        /// </summary>
        private static void downloadPackage(UpdaterApp app)
        {
            // Answer returns the dialog's text, so this also proves the start offered the download
            // before Yes is given.
            Assert.Equal(Translations.MIDETOR_MessageWantToDownloadNewIDSVersion, app.Answer(DialogResult.Yes));
            // Waits until the download flag is clear and the install button is enabled, reading
            // the button on the UI thread through Ui; WaitFor polls every 100 ms and throws after
            // its default 120 seconds.
            UpdaterApp.WaitFor(() => !FrmMain.downloadInProgress && app.Ui(f => f.btnInstallAllComponents.Enabled));
        }

        /// <summary>
        /// Answers the prompts with which an installation without a connected reader ends
        /// </summary>
        private static void answerInstallationPrompts(UpdaterApp app)
        {
            // Answer waits for each dialog in turn, so these two prompts must arrive in this order
            // or the text comparison fails.
            Assert.Equal(Translations.MIDETOR_MessagePleaseReconnectScanner, app.Answer(DialogResult.OK));
            Assert.Equal(Translations.MIDETOR_InstallationFinished, app.Answer(DialogResult.OK));
        }

        /// <summary>
        /// Runs a two-column query against the application database and returns each row as
        /// "first=second", so results compare as plain string arrays; rows come in the order the
        /// SQL gives, so callers expecting several rows add ORDER BY.
        /// </summary>
        private static List<string> query(string sql)
        {
            // Opens the database anew for each call, and the using declarations close reader and
            // connection on return, so nothing holds the file between assertions.
            using var connection = new SQLiteConnection("Data Source=" + UpdaterApp.Database);
            connection.Open();
            using var reader = new SQLiteCommand(sql, connection).ExecuteReader();
            var values = new List<string>();
            while (reader.Read())
            {
                // Example: the row ('language', 'English') becomes "language=English"; a NULL
                // column reads as DBNull and joins as empty text.
                values.Add(reader[0] + "=" + reader[1]);
            }

            return values;
        }

        [Fact]
        public void New_installation_records_every_product_and_ends_with_the_summary()
        {
            using var app = new UpdaterApp();
            downloadPackage(app);

            // Opens the installation page and starts the full install; Click does not wait for the
            // handler, so the dialogs it shows are answered below.
            app.Click("btnCompleteInstallation", app.Form.btnInstallAllComponents);
            // The waiting screen must appear before the prompts are answered; the wait is capped
            // at 60 seconds.
            UpdaterApp.WaitFor(() => Application.OpenForms.OfType<FrmInstallationWaitingScreen>().Any(), 60);
            answerInstallationPrompts(app);
            // After installing, the program reports the package as up to date, the same dialog as
            // a start with everything installed.
            Assert.Equal(Translations.MIDETOR_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed, app.Answer(DialogResult.OK));

            // For every display name in packageProducts, the call with argument 1 must return
            // exactly that product's expected version.
            Assert.All(packageProducts, product => Assert.Equal(product.Value, Commons.registryDisplayNameOrVersion(product.Key, 1)));
            Assert.False(Application.OpenForms.OfType<FrmInstallationWaitingScreen>().Any());
            Assert.True(File.Exists(UpdaterApp.Database));
            Assert.Contains("Kein Scanner verbunden", app.Log);
            // Assert.Same requires the very static green bitmap of FrmMain, not an equal image.
            app.Ui(f =>
            {
                Assert.Same(FrmMain.green, f.pbSdkInstalled.Image);
                Assert.Same(FrmMain.green, f.pbSdkDatabaseInstalled.Image);
                Assert.Same(FrmMain.green, f.pbIdsInstalled.Image);
                Assert.Same(FrmMain.green, f.pbMasterlistInstalled.Image);
                Assert.Equal("3.2.0", f.tbInstalledVersionIds.Text);
                Assert.True(f.btnInstallAllComponents.Enabled);
            });
        }

        [Fact]
        public void Update_keeping_settings_and_dossiers_brings_them_into_the_new_database()
        {
            // prepare runs before the program starts, so the start finds an existing database and
            // install folder as an earlier installation left them.
            using var app = new UpdaterApp(a =>
            {
                // The database of an earlier installation, with user settings and two dossiers, one of
                // them without its folder
                UpdaterApp.CreateDatabase("UPDATE UserConfiguration SET Value = 'English' WHERE Parameter_name = 'language';" +
                                          "INSERT INTO UserConfiguration VALUES ('scanMode', 'auto');" +
                                          "INSERT INTO OasisBlacklist VALUES (7, 'X1234567');" +
                                          @"INSERT INTO Dossiers VALUES (1, 'Kept', 'C:\RD\1'), (2, 'Lost', 'C:\RD\2');");
                // Only the first dossier gets its folder; the second is expected to be dropped
                // from the new database.
                Directory.CreateDirectory(@"C:\id-Solutions");
                Directory.CreateDirectory(@"C:\RD\1");
            });
            downloadPackage(app);

            // Opens the components page and starts the update on top of the existing data.
            app.Click("btnInstallComponents", app.Form.btnInstallUpdates);
            answerInstallationPrompts(app);
            // The dialog after the prompts is answered without checking its text.
            app.Answer(DialogResult.OK);

            Assert.True(Commons.checkInstalled("MIDETOR id-Solutions"));
            // Both the changed language and the added setting must survive; ORDER BY keeps the
            // comparison stable.
            Assert.Equal(new[] { "language=English", "scanMode=auto" }, query("SELECT Parameter_name, Value FROM UserConfiguration ORDER BY Parameter_name"));
            Assert.Equal(new[] { "7=X1234567" }, query("SELECT Id, Value FROM OasisBlacklist"));
            // Only the dossier whose folder exists is carried over.
            Assert.Equal(new[] { "1=Kept" }, query("SELECT Id, Name FROM Dossiers"));
            Assert.True(Directory.Exists(@"C:\RD\1"));
        }

        [Fact]
        public void Passport_installation_answers_not_licensed_without_a_licence()
        {
            // With the product already recorded, the start's first dialog differs from a clean
            // start's download offer; it is declined.
            using var app = new UpdaterApp(a => UpdaterApp.RecordInstalled("MIDETOR id-Solutions", "3.2.0"));
            Assert.Equal(Translations.MIDETOR_MessageNewIDSVersion, app.Answer(DialogResult.No));

            app.Click("btnCompleteInstallation", app.Form.btnInstallPassportBrief);

            // Without a licence the click only yields the not-licensed message; neither the flag
            // nor the database product gets set.
            Assert.Equal(Translations.MIDETOR_PassportBriefNotLicensed, app.Answer(DialogResult.OK));
            Assert.False(FrmMain.PassportBrief);
            Assert.False(Commons.checkInstalled("Regula Passport Brief Database"));
        }

        [Fact]
        public void Complete_uninstall_removes_the_products_and_the_data_folders()
        {
            using var app = new UpdaterApp(a =>
            {
                foreach (var product in packageProducts)
                {
                    UpdaterApp.RecordInstalled(product.Key, product.Value);
                }

                Directory.CreateDirectory(@"C:\RD\1");
                Directory.CreateDirectory(@"C:\RD_ZIP");
                // Where '/' is the only path separator, the backslash stays part of the name, so
                // this gives the folder named C:\id-Solutions a subfolder, the layout the program
                // reaches through its own paths.
                Directory.CreateDirectory(@"C:\id-Solutions/MIDETOR DB");
                File.WriteAllText(@"C:\id-Solutions/license.zip", "");
            });
            // With every product recorded the start reports the package as up to date; OK
            // continues to the form.
            Assert.Equal(Translations.MIDETOR_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed, app.Answer(DialogResult.OK));
            Assert.Same(FrmMain.green, app.Ui(f => f.pbSdkInstalled.Image));

            // No dialog is answered for the uninstall; the finished message in the log marks its
            // end instead.
            app.Click("btnCompleteInstallation", app.Form.btnCompleteUninstall);
            UpdaterApp.WaitFor(() => app.Log.Contains(Translations.MIDETOR_CompleteInstallationFinished));

            Assert.All(packageProducts, product => Assert.False(Commons.checkInstalled(product.Key), product.Key));
            // The reader folders must be gone entirely, while the install folder itself remains
            // but must be empty.
            Assert.False(Directory.Exists(@"C:\RD") || Directory.Exists(@"C:\RD_ZIP"));
            Assert.Empty(Directory.GetFileSystemEntries(@"C:\id-Solutions"));
            app.Ui(f =>
            {
                Assert.Same(FrmMain.grey, f.pbSdkInstalled.Image);
                Assert.Same(FrmMain.grey, f.pbIdsInstalled.Image);
                Assert.Equal("", f.tbInstalledVersionIds.Text);
            });
        }

        [Fact]
        public void A_failing_installer_is_named_in_the_error_summary()
        {
            using var app = new UpdaterApp();
            downloadPackage(app);
            string path = Environment.GetEnvironmentVariable("PATH");
            // Without the stand-ins' folder on PATH there is no msiexec.exe to run the MSI
            Environment.SetEnvironmentVariable("PATH", string.Join(":", path.Split(':').Where(p => !p.StartsWith(UpdaterApp.StubsFolder))));
            try
            {
                app.Click("btnCompleteInstallation", app.Form.btnInstallAllComponents);
                answerInstallationPrompts(app);
                // The summary follows the two prompts; it must open with the manual-install
                // message and name the failed component.
                string summary = app.Answer(DialogResult.OK);
                Assert.StartsWith(Translations.MIDETOR_ErrorMessageInstallationPleaseManuallyInstall, summary);
                Assert.Contains(Translations.MIDETOR_ErrorIDSComponentSeeInstruction, summary);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }

            // The SDK product, not installed through the MSI, stays recorded, while the MSI
            // product is missing and the log carries the warning.
            app.Answer(DialogResult.OK);
            Assert.True(Commons.checkInstalled("Regula Document Reader SDK"));
            Assert.False(Commons.checkInstalled("MIDETOR id-Solutions"));
            Assert.Contains(Translations.MIDETOR_WarningInstallIDS, app.Log);
        }

        [Fact]
        public void Uninstalling_a_product_that_is_not_installed_leaves_the_others()
        {
            UpdaterApp.RecordInstalled("Regula Licensing", "6.9.0.1");

            // Uninstalling a name that has no Uninstall entry must leave the recorded product
            // alone.
            Commons.uninstallProgramm("Regula Reader Drivers (x64)");
            Assert.True(Commons.checkInstalled("Regula Licensing"));

            // Uninstalling the recorded name removes its entry.
            Commons.uninstallProgramm("Regula Licensing");
            Assert.False(Commons.checkInstalled("Regula Licensing"));
        }
    }
}
