/*
 * Removes installed modules and files, appending one timestamped line per step to the main form's
 * logging text box. Each public method handles one module. It checks each component through
 * Commons, uninstalls those it finds and logs them, then calls the matching FrmMain check and the
 * matching setter on a new Status so the form shows the new state. The program methods log a
 * closing line only when at least one component was removed. The masterlist and license methods
 * delete a fixed file when a FrmMain flag says it exists.
 */
namespace Updater
{
    /// <summary>
    /// Uninstall the different modules and write each step to the logging text box
    /// </summary>
    internal class CompleteInstallation
    {
        /// <summary>
        /// Rebuilds the whole Text from the old text plus a newline, the current time in the local
        /// culture's format, " - " and the message. Every entry, even the first, therefore starts
        /// on a new line, for example "&lt;time&gt; - Masterlist wird gelöscht.." below the
        /// previous text.
        /// </summary>
        private static void log(FrmMain frmM, string message)
        {
            frmM.tbLogging.Text = frmM.tbLogging.Text + Environment.NewLine + DateTime.Now.ToString() + " - " + message;
        }

        public void uninstallPassport(FrmMain frmM)
        {
            bool uninstalled = false;
            Status status = new Status();

            // Each component is checked and removed on its own, so a partial installation is still
            // cleaned up. The log line is written only after uninstallProgramm returns.
            if (Commons.checkInstalled(FrmMain.PassportBriefDatabase))
            {
                Commons.uninstallProgramm(FrmMain.PassportBriefDatabase);
                log(frmM, "Passport Brief Datenbank wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.PassportDataService))
            {
                Commons.uninstallProgramm(FrmMain.PassportDataService);
                log(frmM, "Passport Dataservice wird deinstalliert..");
                uninstalled = true;
            }

            // The FrmMain check runs before the Status setter, and both run even when nothing was
            // found, so the display is refreshed on every call.
            FrmMain.checkIfPassportIsInstalled();
            status.setPassportDatabaseInstalled(frmM);

            if (uninstalled)
            {
                log(frmM, "Deinstallation von Passport Brief beendet.");
            }
        }

        public void uninstallSdk(FrmMain frmM)
        {
            bool uninstalled = false;
            Status status = new Status();

            if (Commons.checkInstalled(FrmMain.RegulaDocumentReader))
            {
                Commons.uninstallProgramm(FrmMain.RegulaDocumentReader);
                log(frmM, "Regula Document Reader wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.RegulaReaderDocumentsDatabase))
            {
                Commons.uninstallProgramm(FrmMain.RegulaReaderDocumentsDatabase);
                log(frmM, "Regula Documents Datenbank wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.RegulaLicensing))
            {
                Commons.uninstallProgramm(FrmMain.RegulaLicensing);
                log(frmM, "Regula Licensing wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.RegulaReaderDriversX64))
            {
                Commons.uninstallProgramm(FrmMain.RegulaReaderDriversX64);
                log(frmM, "Regula Reader Drivers wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.RegulaFaceSDK))
            {
                Commons.uninstallProgramm(FrmMain.RegulaFaceSDK);
                log(frmM, "Regula Face SDK wird deinstalliert..");
                uninstalled = true;
            }

            FrmMain.checkIfSdkIsInstalled();
            status.setSdkInstalled(frmM);

            if (uninstalled)
            {
                log(frmM, "Deinstallation des SDK beendet.");
            }
        }

        public void uninstallIds(FrmMain frmM)
        {
            bool uninstalled = false;
            Status status = new Status();

            // The old and the current product names are checked separately, so both can be removed
            // in one call, and both log the same text.
            if (Commons.checkInstalled(FrmMain.OldIdsSoftwareName))
            {
                Commons.uninstallProgramm(FrmMain.OldIdsSoftwareName);
                log(frmM, "id-Solutions wird deinstalliert..");
                uninstalled = true;
            }
            if (Commons.checkInstalled(FrmMain.IdsSoftwareName))
            {
                Commons.uninstallProgramm(FrmMain.IdsSoftwareName);
                log(frmM, "id-Solutions wird deinstalliert..");
                uninstalled = true;
            }

            FrmMain.checkIfIdsIsInstalled();
            status.setIdsInstalled(frmM);

            if (uninstalled)
            {
                log(frmM, "Deinstallation von id-Solutions beendet.");
            }
        }

        public void uninstallMasterlist(FrmMain frmM)
        {
            Status status = new Status();

            // The delete depends on the FrmMain flag rather than on a check of this path, so the
            // flag must be current before this call.
            if (FrmMain.MasterListExists)
            {
                File.Delete("C:\\id-Solutions\\ICAO_MasterList.ml");
                log(frmM, "Masterlist wird gelöscht..");
            }

            FrmMain.checkIfMasterlistIsInstalled();
            status.setMasterlistInstalled(frmM);
        }

        public void uninstallLicense(FrmMain frmM)
        {
            Status status = new Status();

            if (FrmMain.LicenseExists)
            {
                File.Delete("C:\\id-Solutions\\license.zip");
                log(frmM, "idS-Lizenz wird gelöscht..");
            }

            FrmMain.checkIfLicenseIsInstalled();
            status.setLicenseInstalled(frmM);
        }
    }
}
