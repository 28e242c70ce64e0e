/*
 * Turns installer and installation flags, kept as static members of FrmMain, into coloured status
 * pictures on a FrmMain instance. Existence flags map to green or grey. Installation counters map
 * 0 to grey and 1 to green, and for the SDK and passport components 2 to yellow; any other value
 * leaves the picture unchanged. setStatusOfInstalledProgramms and setStatusOfComponents each run
 * the per-item setters in a fixed order. Each includes the passport row only when
 * FrmMain.PassportBrief is true. Every setter catches its own exception and writes it to the
 * console, so one failing picture never stops the others.
 */
using System;
using System.Windows.Forms;

namespace Updater
{
    partial class Status
    {
        /// <summary>
        /// True only when the SDK installer, the ids installer, the master list and the license all
        /// exist; the passport installer is not part of this check.
        /// </summary>
        public bool allComponentsAvaiable()
        {
            if (FrmMain.RegulaSdkInstallerExists && FrmMain.IdsInstallerExists && FrmMain.MasterListExists && FrmMain.LicenseExists)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public void setStatusOfInstalledProgramms(FrmMain frmM)
        {
            // Passport status is refreshed first and only when PassportBrief is true; otherwise
            // the passport picture keeps the image it already had.
            if (FrmMain.PassportBrief) { setPassportDatabaseInstalled(frmM); }
            // The two SDK pictures are set here from separate counters, SdkComponentsInstalled and
            // SdkDatabaseInstalled, whereas setComponentStatusOfSdk sets both from one flag.
            setSdkInstalled(frmM);
            setSdkDatabaseInstalled(frmM);
            setIdsInstalled(frmM);
            setMasterlistInstalled(frmM);
            setLicenseInstalled(frmM);
        }

        /// <summary>
        /// Component pictures show whether installer files were found, using the Exists flags,
        /// while setStatusOfInstalledProgramms uses the installed counters.
        /// </summary>
        public void setStatusOfComponents(FrmMain frmM)
        {
            if (FrmMain.PassportBrief) { setComponentStatusOfPassport(frmM); }
            setComponentStatusOfSdk(frmM);
            setComponentStatusOfIds(frmM);
            setComponentStatusOfMasterlist(frmM);
            setComponentStatusOfLicense(frmM);
        }

        public void setComponentStatusOfLicense(FrmMain frmM)
        {
            try
            {
                if (FrmMain.LicenseExists)
                {
                    frmM.pbLicenseComponentExists.Image = FrmMain.green;
                }
                else
                {
                    frmM.pbLicenseComponentExists.Image = FrmMain.grey;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void setComponentStatusOfMasterlist(FrmMain frmM)
        {
            try
            {
                if (FrmMain.MasterListExists)
                {
                    frmM.pbMasterlistComponentExists.Image = FrmMain.green;
                }
                else
                {
                    frmM.pbMasterlistComponentExists.Image = FrmMain.grey;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void setComponentStatusOfIds(FrmMain frmM)
        {
            try
            {
                if (FrmMain.IdsInstallerExists)
                {
                    frmM.pbIdsComponentExists.Image = FrmMain.green;
                }
                else
                {
                    frmM.pbIdsComponentExists.Image = FrmMain.grey;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void setComponentStatusOfSdk(FrmMain frmM)
        {
            try
            {
                if (FrmMain.RegulaSdkInstallerExists)
                {
                    // One flag drives both the SDK and the SDK database pictures, so here they
                    // always show the same colour.
                    frmM.pbSdkComponentExists.Image = FrmMain.green;
                    frmM.pbSdkDatabaseComponentExists.Image = FrmMain.green;
                }
                else
                {
                    frmM.pbSdkComponentExists.Image = FrmMain.grey;
                    frmM.pbSdkDatabaseComponentExists.Image = FrmMain.grey;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        private void setComponentStatusOfPassport(FrmMain frmM)
        {
            try
            {
                if (!FrmMain.PassportBrief)
                {
                    frmM.pbPassportDatabaseInstalled.Image = FrmMain.grey;
                }
                else
                {
                    // With PassportBrief set, the passport component picture reflects
                    // PassportInstallerExists.
                    if (FrmMain.PassportInstallerExists)
                    {
                        frmM.pbPassportDatabaseComponentExists.Image = FrmMain.green;
                    }
                    else
                    {
                        frmM.pbPassportDatabaseComponentExists.Image = FrmMain.grey;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setLicenseInstalled(FrmMain frmM)
        {
            try
            {
                // Only 0 and 1 are handled; any other value leaves pbLicenseInstalled showing its
                // previous image.
                switch (FrmMain.LicenseInstalled)
                {
                    case 0:
                        frmM.pbLicenseInstalled.Image = FrmMain.grey;
                        break;
                    case 1:
                        frmM.pbLicenseInstalled.Image = FrmMain.green;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setMasterlistInstalled(FrmMain frmM)
        {
            try
            {
                switch (FrmMain.MasterlistInstalled)
                {
                    case 0:
                        frmM.pbMasterlistInstalled.Image = FrmMain.grey;
                        break;
                    case 1:
                        frmM.pbMasterlistInstalled.Image = FrmMain.green;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setIdsInstalled(FrmMain frmM)
        {
            try
            {
                // IdsComponentsInstalled has no yellow state; only 0 and 1 change the picture.
                switch (FrmMain.IdsComponentsInstalled)
                {
                    case 0:
                        frmM.pbIdsInstalled.Image = FrmMain.grey;
                        break;
                    case 1:
                        frmM.pbIdsInstalled.Image = FrmMain.green;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setSdkInstalled(FrmMain frmM)
        {
            try
            {
                // Example: SdkComponentsInstalled 2 shows yellow, while 3 or -1 match no case and
                // leave the last image in place.
                switch (FrmMain.SdkComponentsInstalled)
                {
                    case 0:
                        frmM.pbSdkInstalled.Image = FrmMain.grey;
                        break;
                    case 1:
                        frmM.pbSdkInstalled.Image = FrmMain.green;
                        break;
                    case 2:
                        frmM.pbSdkInstalled.Image = FrmMain.yellow;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setSdkDatabaseInstalled(FrmMain frmM)
        {
            try
            {
                switch (FrmMain.SdkDatabaseInstalled)
                {
                    case 0:
                        frmM.pbSdkDatabaseInstalled.Image = FrmMain.grey;
                        break;
                    case 1:
                        frmM.pbSdkDatabaseInstalled.Image = FrmMain.green;
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setPassportInstalled(FrmMain frmM)
        {
            try
            {
                // The first branch and case 0 both give grey. So, for example, PassportBrief false
                // with PassportComponentsInstalled 1 still reaches the switch and shows green.
                if (!FrmMain.PassportBrief && FrmMain.PassportComponentsInstalled == 0)
                {
                    frmM.pbPassportDatabaseInstalled.Image = FrmMain.grey;
                }
                else
                {
                    // This writes the same picture as setPassportDatabaseInstalled, so whichever
                    // of the two runs last decides its image.
                    switch (FrmMain.PassportComponentsInstalled)
                    {
                        case 0:
                            frmM.pbPassportDatabaseInstalled.Image = FrmMain.grey;
                            break;
                        case 1:
                            frmM.pbPassportDatabaseInstalled.Image = FrmMain.green;
                            break;
                        case 2:
                            frmM.pbPassportDatabaseInstalled.Image = FrmMain.yellow;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public void setPassportDatabaseInstalled(FrmMain frmM)
        {
            try
            {
                // Example: PassportBrief false with PassportDatabaseInstalled 1 falls through to
                // the switch and shows green; with 0, both paths show grey.
                if (!FrmMain.PassportBrief && FrmMain.PassportDatabaseInstalled == 0)
                {
                    frmM.pbPassportDatabaseInstalled.Image = FrmMain.grey;
                }
                else
                {
                    switch (FrmMain.PassportDatabaseInstalled)
                    {
                        case 0:
                            frmM.pbPassportDatabaseInstalled.Image = FrmMain.grey;
                            break;
                        case 1:
                            frmM.pbPassportDatabaseInstalled.Image = FrmMain.green;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
