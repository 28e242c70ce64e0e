namespace Updater.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// Starts with the SDK installed (the given SDK and database versions) and clicks "database update"
        /// </summary>
        private static UpdaterApp checkDatabase(string sdkVersion, string databaseVersion)
        {
            // The three SDK products share one version and the database gets its own, so a test
            // can set the database older than, equal to or newer than what is offered.
            var app = new UpdaterApp(a =>
            {
                foreach (var product in new[] { "Regula Document Reader SDK", "Regula Licensing", "Regula Reader Drivers (x64)" })
                {
                    UpdaterApp.RecordInstalled(product, sdkVersion);
                }

                UpdaterApp.RecordInstalled("Regula Reader Documents Database", databaseVersion);
            });
            app.Answer(DialogResult.No);
            app.Click("btnCompleteInstallation", app.Form.btnCheckDatabase);
            return app;
        }

        [Fact]
        public void Database_update_installs_the_newer_database_that_the_service_names()
        {
            using var app = checkDatabase("6.9.0.1", "6.9.0.1");

            // Answer returns the text of the dialog it replies to, here the offer of the newer
            // database.
            Assert.StartsWith("Eine neuere SDK-Datenbank (6.9.1.0) ist verfügbar.", app.Answer(DialogResult.Yes));
            UpdaterApp.WaitFor(() => app.Log.Contains("Installation der SDK-Datenbank beendet") && app.Ui(f => f.btnDownload.Enabled));

            Assert.True(File.Exists(app.ComponentsFolder + "DocumentsDatabase-6.9.1.0.exe"));
            Assert.Equal("6.9.1.0", Commons.registryDisplayNameOrVersion("Regula Reader Documents Database", 1));
            Assert.Equal("6.9.1.0", FrmMain.InstalledVersionSdkDatabaseRegulaRetrieved);
            app.Ui(f =>
            {
                Assert.Equal("6.9.1.0", f.tbInstalledVersionSdkDatabase.Text);
                Assert.Same(FrmMain.green, f.pbSdkDatabaseInstalled.Image);
            });
        }

        [Fact]
        public void A_reply_without_success_is_logged_and_nothing_is_downloaded()
        {
            using var app = checkDatabase("5.0.0.0", "5.0.0.0");

            UpdaterApp.WaitFor(() => app.Log.Contains("Der Datenbank-Service nennt keine Datenbank: No database for SDK version 5.0.0.0"), 30);
            Assert.Empty(Directory.GetFiles(app.ComponentsFolder, "DocumentsDatabase-*"));
        }

        [Fact]
        public void The_newest_installed_database_is_kept()
        {
            using var app = checkDatabase("6.9.0.1", "6.9.1.0");

            UpdaterApp.WaitFor(() => app.Log.Contains("Die SDK-Datenbank ist aktuell (6.9.1.0)"), 30);
            Assert.Empty(Directory.GetFiles(app.ComponentsFolder, "DocumentsDatabase-*"));
            Assert.Equal("6.9.1.0", Commons.registryDisplayNameOrVersion("Regula Reader Documents Database", 1));
        }
    }
}
