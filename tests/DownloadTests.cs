/*
 * Drives the updater window's download paths: the package download from either page, its beta
 * variant, a failing URL, the passport download, the updater's self-update and the free-space
 * check. The package URL and the beta check box are changed inside try blocks whose finally puts
 * them back.
 */
namespace Updater.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Clicks a download button on its page (btnDownload: updates, btnDownloadUpdates: installation)
        /// </summary>
        private static void downloadPackage(UpdaterApp app, string button)
        {
            // The first argument names the page: btnDownload sits on the updates page, reached
            // through btnInstallComponents, and the other button used here sits on the
            // installation page.
            app.Click(button == "btnDownload" ? "btnInstallComponents" : "btnCompleteInstallation", app.Control<Button>(button));
            // Waits for the package URL to appear in the log and for the static downloadInProgress
            // flag to drop.
            UpdaterApp.WaitFor(() => app.Log.Contains("Download: " + DownloadUrls.idsLitePackage) && !FrmMain.downloadInProgress);
        }

        [Fact]
        public void Package_download_fills_the_components_folder_and_refreshes_statuses_and_versions()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);

            downloadPackage(app, "btnDownload");

            Assert.True(File.Exists(app.ComponentsFolder + "Regula Document Reader SDK.exe"));
            Assert.True(File.Exists(app.ComponentsFolder + "MIDETORCheckSetup.msi"));
            Assert.Contains(Translations.MIDETOR_FilesSuccesfulExtracted, app.Log);
            app.Ui(f =>
            {
                Assert.Same(FrmMain.green, f.pbSdkComponentExists.Image);
                Assert.Same(FrmMain.green, f.pbIdsComponentExists.Image);
                Assert.Equal("3.2.0", f.tbInstallComponentVersionIds.Text);
                Assert.Equal(100, f.progressBarInstallComponents.Value);
                Assert.True(f.btnDownload.Enabled && f.btnInstallAllComponents.Enabled);
            });

            // The beta check box swaps the package for the beta one
            app.Ui(f => app.Control<CheckBox>("cbDownloadBetaVersion").Checked = true);
            try
            {
                downloadPackage(app, "btnDownloadUpdates");
            }
            finally
            {
                app.Ui(f => app.Control<CheckBox>("cbDownloadBetaVersion").Checked = false);
            }

            // The beta package carries component version 3.3.0, against 3.2.0 for the released
            // one.
            Assert.Equal("3.3.0", app.Ui(f => f.tbInstallComponentVersionIds.Text));
        }

        [Fact]
        public void A_failed_download_is_logged_and_enables_the_buttons_again()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);
            // The URL is static, so the change reaches the updater's own download code; the
            // finally restores it from idsLitePackageOriginal so that later tests get the real
            // package.
            DownloadUrls.idsLitePackage = "https://packages.vendor.example/released/missing.zip";
            try
            {
                downloadPackage(app, "btnDownload");
            }
            finally
            {
                DownloadUrls.idsLitePackage = DownloadUrls.idsLitePackageOriginal;
            }

            Assert.Contains("Download fehlgeschlagen: https://packages.vendor.example/released/missing.zip", app.Log);
            // A failed download leaves no archive behind, and the SDK status stays grey.
            Assert.False(File.Exists(app.ComponentsFolder + "idS.archiv.zip"));
            app.Ui(f =>
            {
                Assert.Same(FrmMain.grey, f.pbSdkComponentExists.Image);
                Assert.True(f.btnDownload.Enabled);
            });
        }

        [Fact]
        public void Passport_download_extracts_the_package_into_the_components_folder()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);

            app.Click("btnCompleteInstallation", app.Form.btnDownloadPassportBrief);
            UpdaterApp.WaitFor(() => app.Log.Contains(Translations.MIDETOR_FilesSuccesfulExtracted));
            // The second wait lets the job finish and enable the button again before
            // downloadSucceeded is read.
            UpdaterApp.WaitFor(() => app.Ui(f => f.btnDownloadPassportBrief.Enabled));

            Assert.True(app.Form.downloadSucceeded);
            Assert.True(File.Exists(app.ComponentsFolder + "Passport Brief/Database/Regula Passport Brief Database.exe"));
        }

        [Fact]
        public void Updater_download_starts_the_newer_updater_and_closes_this_one()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);
            // Sends the downloaded updater into the test's work folder, where the file check below
            // looks for it.
            FrmMain.downloadFolderPath = app.WorkFolder;

            app.Ui(f => new InstallComponents().downloadIdsUpdater(f));
            // The download ends by closing this window, so the test waits for the form to be
            // disposed.
            UpdaterApp.WaitFor(() => app.Form.IsDisposed);

            Assert.True(File.Exists(Path.Combine(app.WorkFolder, "idS-Updater_StartUp.exe")));
            // The downloaded updater (the installer stand-in) records itself once it runs
            UpdaterApp.WaitFor(() => Commons.checkInstalled("idS-Updater"), 60);
        }

        [Fact]
        public void Free_space_check_refuses_more_than_the_drive_has()
        {
            // One unit fits on any drive with free space and long.MaxValue fits on none, so the
            // test holds whatever unit the second argument uses.
            Assert.True(InstallComponents.checkForFreeSpace(Path.GetTempPath(), 1));
            Assert.False(InstallComponents.checkForFreeSpace(Path.GetTempPath(), long.MaxValue));
        }
    }
}
