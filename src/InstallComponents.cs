/*
 * Fills the version text boxes of FrmMain (installed, installation file and update versions),
 * compares the versions and colours the boxes, checks the free disk space and downloads the
 * installation package, the passport package, the database installer and a newer updater.
 */
using TextBox = System.Windows.Forms.TextBox;

namespace Updater
{
    internal class InstallComponents
    {
        /// <summary>
        /// Compares two version texts; an empty text is older than any version, and texts that are no
        /// version numbers are compared as text.
        /// </summary>
        internal static int compareVersions(string first, string second)
        {
            if (string.IsNullOrEmpty(first))
            {
                return string.IsNullOrEmpty(second) ? 0 : -1;
            }

            if (string.IsNullOrEmpty(second))
            {
                return 1;
            }

            return Version.TryParse(first, out var firstVersion) && Version.TryParse(second, out var secondVersion)
                ? firstVersion.CompareTo(secondVersion)
                : string.CompareOrdinal(first, second);
        }

        /// <summary>
        /// True when the version is newer than each of the others
        /// </summary>
        private static bool isNewer(string version, params string[] others)
        {
            return others.All(other => compareVersions(version, other) > 0);
        }

        /// <summary>
        /// Colours the version boxes of one row: those that hold the row's newest version green, older
        /// ones red, empty ones white.
        /// </summary>
        private static void colorRow(params TextBox[] textBoxes)
        {
            string newest = textBoxes.Select(textBox => textBox.Text).Aggregate((a, b) => compareVersions(a, b) >= 0 ? a : b);
            foreach (var textBox in textBoxes)
            {
                textBox.BackColor = textBox.Text == "" ? Color.White
                    : compareVersions(textBox.Text, newest) == 0 ? Color.LightGreen : Color.LightCoral;
            }
        }

        public void setTextboxesWithInstalledProgrammsVersions(FrmMain frmM)
        {
            frmM.tbInstalledVersionSdk.Text = FrmMain.InstalledVersionSdk;
            frmM.tbInstalledVersionSdkDatabase.Text = FrmMain.InstalledVersionSdkDatabase;
            frmM.tbInstalledVersionIds.Text = FrmMain.InstalledVersionIds;
            frmM.tbInstalledVersionPassportDatabase.Text = FrmMain.InstalledVersionPassportDatabase;
        }

        public void setTextboxesWithComponentVersions(FrmMain frmM)
        {
            frmM.tbInstallComponentVersionSdk.Text = FrmMain.VersionSdkLocal;
            frmM.tbInstallComponentVersionSdkDatabase.Text = FrmMain.VersionSdkDatabaseLocal;
            frmM.tbInstallComponentVersionIds.Text = FrmMain.VersionIdsLocal;
            frmM.tbInstallComponentVersionPassportDatabase.Text = FrmMain.VersionPassportDatabaseLocal;
        }

        /// <summary>
        /// Reads the version list that the start downloads, including the updater's own entry
        /// </summary>
        public void setTextboxesWithUpdateVersions(FrmMain frmM)
        {
            var iniFile = new IniFile(Path.Combine(FrmMain.getTempPath(), "UpdateVersions.ini"));
            FrmMain.VersionSdkUpdate = iniFile.Read("Regula SDK");
            FrmMain.VersionSdkDatabaseUpdate = iniFile.Read("Regula Documents Database");
            FrmMain.VersionIdsUpdate = iniFile.Read("idS");
            FrmMain.VersionPassportDatabaseUpdate = iniFile.Read("Passport Database");
            FrmMain.VersionIDSUpdaterUpdate = iniFile.Read("idS-Updater");
            FrmMain.IdsUpdaterUpdateAvaiable = isNewer(FrmMain.VersionIDSUpdaterUpdate, FrmMain.VersionIDSUpdaterCurrent);

            frmM.tbUpdateVersionSdk.Text = FrmMain.VersionSdkUpdate;
            frmM.tbUpdateVersionSdkDatabase.Text = FrmMain.VersionSdkDatabaseUpdate;
            frmM.tbUpdateVersionIds.Text = FrmMain.VersionIdsUpdate;
            frmM.tbUpdateVersionPassportDatabase.Text = FrmMain.VersionPassportDatabaseUpdate;
        }

        /// <summary>
        /// An update is a version on the server newer than the installed one and the installation file's;
        /// a component update is an installation file newer than the installed version.
        /// </summary>
        public void compareVersionAndUpdateTextboxColors(FrmMain frmM)
        {
            FrmMain.UpdateSdk = isNewer(FrmMain.VersionSdkUpdate, FrmMain.InstalledVersionSdk, FrmMain.VersionSdkLocal);
            FrmMain.UpdateSdkDatabase = isNewer(FrmMain.VersionSdkDatabaseUpdate, FrmMain.InstalledVersionSdkDatabase, FrmMain.VersionSdkDatabaseLocal);
            FrmMain.UpdateIds = isNewer(FrmMain.VersionIdsUpdate, FrmMain.InstalledVersionIds, FrmMain.VersionIdsLocal);
            FrmMain.UpdatePassportDatabase = isNewer(FrmMain.VersionPassportDatabaseUpdate, FrmMain.InstalledVersionPassportDatabase, FrmMain.VersionPassportDatabaseLocal);
            FrmMain.isComponentUpdate = isNewer(FrmMain.VersionSdkLocal, FrmMain.InstalledVersionSdk) ||
                                        isNewer(FrmMain.VersionSdkDatabaseLocal, FrmMain.InstalledVersionSdkDatabase) ||
                                        isNewer(FrmMain.VersionIdsLocal, FrmMain.InstalledVersionIds) ||
                                        isNewer(FrmMain.VersionPassportDatabaseLocal, FrmMain.InstalledVersionPassportDatabase);

            colorRow(frmM.tbInstalledVersionSdk, frmM.tbInstallComponentVersionSdk, frmM.tbUpdateVersionSdk);
            colorRow(frmM.tbInstalledVersionSdkDatabase, frmM.tbInstallComponentVersionSdkDatabase, frmM.tbUpdateVersionSdkDatabase);
            colorRow(frmM.tbInstalledVersionIds, frmM.tbInstallComponentVersionIds, frmM.tbUpdateVersionIds);
            colorRow(frmM.tbInstalledVersionPassportDatabase, frmM.tbInstallComponentVersionPassportDatabase, frmM.tbUpdateVersionPassportDatabase);
        }

        /// <summary>
        /// True when the drive of the directory has at least the given number of bytes free
        /// </summary>
        public static bool checkForFreeSpace(string directory, long requiredBytes)
        {
            return new DriveInfo(Path.GetPathRoot(Path.GetFullPath(directory))).AvailableFreeSpace >= requiredBytes;
        }

        /// <summary>
        /// Downloads the url into the file, showing the progress on both progress bars and the download
        /// rate; a failed download is logged in red. Returns whether it worked.
        /// </summary>
        private static async Task<bool> downloadFile(FrmMain frmM, string url, string filePath)
        {
            frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - Download: " + url);
            try
            {
                using var httpClient = new HttpClient();
                using var response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
                response.EnsureSuccessStatusCode();
                long length = response.Content.Headers.ContentLength ?? 0;
                using var source = await response.Content.ReadAsStreamAsync();
                using var target = File.Create(filePath);
                var buffer = new byte[81920];
                var watch = System.Diagnostics.Stopwatch.StartNew();
                long received = 0;
                int read;
                while ((read = await source.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    await target.WriteAsync(buffer, 0, read);
                    received += read;
                    int percent = length > 0 ? (int)(received * 100 / length) : 0;
                    frmM.Invoke(new Action(() =>
                    {
                        frmM.progressBarCompleteInstallation.Value = percent;
                        frmM.progressBarInstallComponents.Value = percent;
                    }));
                    frmM.SetDownloadSpeed(received / 1024.0 / Math.Max(watch.Elapsed.TotalSeconds, 0.001));
                }

                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - Download fehlgeschlagen: " + url + " (" + e.Message + ")", Color.Red);
                return false;
            }
        }

        /// <summary>
        /// Downloads the installation package into the components folder in the background, then extracts
        /// it there (checkAndExtractIDSPackage refreshes statuses and versions) and enables the buttons again
        /// </summary>
        public async void downloadIdsPackage(FrmMain frmM)
        {
            FrmMain.downloadInProgress = true;
            if (await downloadFile(frmM, DownloadUrls.idsLitePackage, Path.Combine(FrmMain.ComponentsDirectory, "idS.archiv.zip")))
            {
                frmM.checkAndExtractIDSPackage();
            }

            FrmMain.downloadInProgress = false;
            frmM.enableOrDisableAllButtons(true);
        }

        /// <summary>
        /// Downloads the passport package into the components folder and extracts it there; downloadSucceeded
        /// tells whether both worked
        /// </summary>
        public async Task downloadPassportBrief(FrmMain frmM)
        {
            string zipFile = Path.Combine(FrmMain.ComponentsDirectory, "passport.archiv.zip");
            frmM.downloadSucceeded = await downloadFile(frmM, DownloadUrls.PassportBrief, zipFile);
            if (frmM.downloadSucceeded)
            {
                frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesGetExtracted);
                try
                {
                    await Task.Run(() => Commons.extractZipToDirectory(zipFile, FrmMain.ComponentsDirectory, null));
                    frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesSuccesfulExtracted);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesExtractionError, Color.Red);
                    frmM.downloadSucceeded = false;
                }

                FrmMain.checkIfComponentsExist();
                new Status().setStatusOfComponents(frmM);
            }
        }

        /// <summary>
        /// Downloads the newer updater into the Downloads folder, starts it and closes this one; a failed
        /// download enables the buttons again
        /// </summary>
        public async void downloadIdsUpdater(FrmMain frmM)
        {
            string updater = Path.Combine(FrmMain.downloadFolderPath, Path.GetFileName(new Uri(DownloadUrls.idsUpdater).LocalPath));
            if (await downloadFile(frmM, DownloadUrls.idsUpdater, updater))
            {
                System.Diagnostics.Process.Start(updater);
                frmM.Close();
                return;
            }

            FrmMain.updaterGetsUpdated = false;
            FrmMain.downloadInProgress = false;
            frmM.enableOrDisableAllButtons(true);
        }

        /// <summary>
        /// Downloads the database installer into the components folder
        /// </summary>
        public async Task downloadDatabase(FrmMain frmM, string url)
        {
            FrmMain.downloadInProgress = true;
            await downloadFile(frmM, url, Path.Combine(FrmMain.ComponentsDirectory, Path.GetFileName(new Uri(url).LocalPath)));
            FrmMain.downloadInProgress = false;
        }
    }
}
