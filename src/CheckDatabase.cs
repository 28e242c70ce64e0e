/*
 * Database update: asks the SDK-database service which database belongs to the installed SDK
 * version and, when it names a newer one than the installed database, offers to download and
 * install it.
 */
using Newtonsoft.Json;

namespace Updater
{
    internal static class CheckDatabase
    {
        /// <summary>
        /// Prefixes a line break and the local time to the message; with no colour given, null is
        /// passed on.
        /// </summary>
        private static void log(FrmMain frmM, string message, Color? color = null)
        {
            frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - " + message, color);
        }

        /// <summary>
        /// Index 1 makes the registry lookup return DisplayVersion; a product that is not found
        /// gives an empty string, so the request then ends with no version.
        /// </summary>
        public static void Main(FrmMain frmM)
        {
            FrmMain.installedSDKVersion = Commons.registryDisplayNameOrVersion(FrmMain.RegulaDocumentReader, 1);
            FrmMain.installedDatabaseVersion = Commons.registryDisplayNameOrVersion(FrmMain.RegulaReaderDocumentsDatabase, 1);

            string reply = frmM.Get(DownloadUrls.DatabaseRequest + FrmMain.installedSDKVersion);
            if (string.IsNullOrEmpty(reply))
            {
                log(frmM, "Der Datenbank-Service ist nicht erreichbar", Color.Red);
                return;
            }

            var answer = JsonConvert.DeserializeObject<JsonAnswer>(reply);
            // Any success value other than the exact text "true", or a missing listing, stops here
            // before the retrieved version or download address is stored.
            if (answer.success != "true" || answer.listing == null)
            {
                log(frmM, "Der Datenbank-Service nennt keine Datenbank: " + answer.message, Color.Red);
                return;
            }

            // The listing is the newest database for the installed SDK
            FrmMain.InstalledVersionSdkDatabaseRegulaRetrieved = answer.listing.version;
            DownloadUrls.DatabaseDownloadURL = answer.listing.url;

            // compareVersions treats an empty installed version as older than any, so a missing
            // database always leads to the offer; "6.10" against "6.9" parses as versions and
            // counts as newer.
            if (InstallComponents.compareVersions(answer.listing.version, FrmMain.installedDatabaseVersion) > 0)
            {
                if (MessageBox.Show("Eine neuere SDK-Datenbank (" + answer.listing.version + ") ist verfügbar. Möchten Sie sie herunterladen und installieren?",
                        Translations.MIDETOR_Info, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Answering No keeps the stored address but downloads nothing.
                    frmM.startDownloadDatabase(DownloadUrls.DatabaseDownloadURL);
                }
            }
            else
            {
                log(frmM, "Die SDK-Datenbank ist aktuell (" + FrmMain.installedDatabaseVersion + ")");
            }
        }
    }
}
