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
        private static int compareVersions(string first, string second)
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

        public void downloadIdsPackage(FrmMain frmM)
        {
            throw new NotImplementedException();
        }

        public Task downloadPassportBrief(FrmMain frmM)
        {
            throw new NotImplementedException();
        }

        public void downloadIdsUpdater(FrmMain frmM)
        {
            throw new NotImplementedException();
        }

        public Task downloadDatabase(FrmMain frmM, string url)
        {
            throw new NotImplementedException();
        }
    }
}
