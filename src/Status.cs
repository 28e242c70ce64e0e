using System.Windows.Forms;

namespace Updater
{
    /// <summary>
    /// Handle statuses of different modules to check if update or installation must done. This class
    /// also sets all statuses to TXT labels as GREEN or RED colored with texts "INSTALLED" or "NOT INSTALLED"
    /// </summary>
    internal class Status
    {
        public Boolean SdkVersionLatest { get; set; } = false;
        public Boolean DocumentDatabaseVersionLatest { get; set; } = false;

        public Boolean setSdkInstalled(FrmMain frmM)
        {
            if (FrmMain.SDK_Installed)
            {
                frmM.lbStatusSDK.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusSDK.ForeColor = Color.DarkGreen;
            }
            else
            {
                frmM.lbStatusSDK.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusSDK.ForeColor = Color.Red;
            }
            return FrmMain.SDK_Installed;
        }
        public Boolean setIdsInstalled(FrmMain frmM)
        {
            if (FrmMain.IDS_Installed)
            {
                frmM.lbStatusIdSystem.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusIdSystem.ForeColor = Color.DarkGreen;
            }
            else
            {
                frmM.lbStatusIdSystem.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusIdSystem.ForeColor = Color.Red;
            }
            return FrmMain.IDS_Installed;
        }
        public Boolean setMasterlistInstalled(FrmMain frmM)
        {
            if (FrmMain.MasterListExists)
            {
                frmM.lbStatusMasterlist.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusMasterlist.ForeColor = Color.DarkGreen;
            }
            else
            {
                frmM.lbStatusMasterlist.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusMasterlist.ForeColor = Color.Red;
            }
            return FrmMain.MasterListExists;
        }
        public Boolean setLicenseInstalled(FrmMain frmM)
        {
            if (FrmMain.LicenseExists)
            {
                frmM.lbStatusLicense.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusLicense.ForeColor = Color.DarkGreen;
            }
            else
            {
                frmM.lbStatusLicense.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusLicense.ForeColor = Color.Red;
            }
            return FrmMain.LicenseExists;
        }
        public Boolean setPassportDatabaseInstalled(FrmMain frmM)
        {
            if (FrmMain.PassportBriefDatabaseInstalled && FrmMain.PassportDataServiceInstalled)
            {
                frmM.lbStatusPassportBriefDatabase.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusPassportBriefDatabase.ForeColor = Color.DarkGreen;
            }
            else
            {
                frmM.lbStatusPassportBriefDatabase.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusPassportBriefDatabase.ForeColor = Color.Red;
            }
            return FrmMain.PassportBriefDatabaseInstalled;
        }
        public Boolean setDocumentDatabaseInstalled(FrmMain frmM)
        {
            if (FrmMain.ReaderDocumentDatabaseInstalled)
            {
                frmM.lbStatusDocumentDatabase.Text = Translations.MIDETOR_Installed;
                frmM.lbStatusDocumentDatabase.ForeColor = Color.DarkGreen;
            }
			else
            {
                frmM.lbStatusDocumentDatabase.Text = Translations.MIDETOR_NotInstalled;
                frmM.lbStatusDocumentDatabase.ForeColor = Color.Red;
            }
            return FrmMain.ReaderDocumentDatabaseInstalled;
        }
    }
}
