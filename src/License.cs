/*
 * Reads the scanner's license from a password-protected zip archive under C:\lorlerix and copies
 * its feature switches into static properties of FrmMain. The static constructor sets all paths
 * before any call. readLicense then extracts the archive into a license subfolder, looks in the
 * XML for the entry whose serial number equals FrmMain.RegulaScannerSerialNumber, and deletes the
 * extracted files again. It must therefore run after FrmMain knows the scanner serial number.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Linq;
using System.Xml;
using System.IO;

using Ionic.Zip;

namespace Updater
{
    public static class License
    {
        private static bool licenseValid { get; set; }
        private static bool idsPro { get; set; }
        private static bool idsLite { get; set; }
        private static bool faceMatching { get; set; }
        private static bool serialNumberExists { get; set; }
        private static bool firstRunOfLicense { get; set; }

        private static string licenseDir { get; set; }
        private static string extractedLicenseDirectory { get; set; }

        private static string xmlFileName { get; set; }
        private static string zipFileName { get; set; }

        private static bool xmlLicenseExisted { get; set; }

        private static bool shownErrorMessage { get; set; }

        /// <summary>
        /// Runs once before License is first used; with licenseDir C:\lorlerix\ it yields
        /// C:\lorlerix\license.zip, the folder C:\lorlerix\license and
        /// C:\lorlerix\license\license.xml.
        /// </summary>
        static License()
        {
            // Initialisation of the important variables
            licenseDir = @"C:\lorlerix\";
            zipFileName = Path.Combine(licenseDir, "license.zip");
            extractedLicenseDirectory = Path.Combine(licenseDir, @"license");
            xmlFileName = Path.Combine(extractedLicenseDirectory, "license.xml");
        }

        public static void createLicense()
        {
            //This inits a new empty XmlDocument
            XDocument xmlDoc = new XDocument();

            //This creates a new XmlDocument containing a single element
            XDocument doc = new XDocument(
              new XElement("Info",
                  new XElement("OneElement",
                    new XElement("SerialNumber", "7E4648BA9814"),
                    new XElement("ExpiryDate", "Dienstag, 12. November 2030"),
                    new XElement("idS-Lite", ""),
                    new XElement("idS-Pro", idsLite),
                    new XElement("Face-Matching", faceMatching)
                    )));
        }


        public static void readLicense()
        {
            // A serial number shorter than four characters skips all work, so every FrmMain
            // feature flag and firstRunOfLicense keep their previous values.
            if (FrmMain.RegulaScannerSerialNumber.Length >= 4)
            {
                if (Directory.Exists(extractedLicenseDirectory))
                {
                    // Clears files left by an earlier extraction, so only the XML from the current
                    // archive can be read.
                    Directory.Delete(extractedLicenseDirectory, true);
                }

                // unzip directory
                if (File.Exists(zipFileName))
                {
                    // The archive password is read through Commons from the licensePassword entry
                    // of the Configuration table.
                    string licensePassword = Commons.decodeOrEndcodeOptionsInDatabase(true, false, "Configuration", "licensePassword", "");

                    // This target names the same folder as extractedLicenseDirectory, which is why
                    // xmlFileName then finds the extracted license.xml.
                    Commons.extractZipToDirectory(zipFileName, licenseDir + @"license\", licensePassword);

                    if (File.Exists(xmlFileName))
                    {
                        xmlLicenseExisted = true;
                    }
                }

                if (xmlLicenseExisted)
                {
                    XDocument xDoc = XDocument.Load(xmlFileName);

                    foreach (XElement element in xDoc.Descendants("OneElement"))
                    {
                        // Plain string equality, so the serial number must match exactly,
                        // including letter case.
                        if (element.Element("SerialNumber").Value.ToString() == FrmMain.RegulaScannerSerialNumber)
                        {
                            // A matching entry needs all four flag elements. Element returns null
                            // for a missing one, so reading Value throws. Convert.ToBoolean
                            // accepts only true or false in any letter case and throws
                            // FormatException for any other text.
                            serialNumberExists = true;

                            // store Data from license in FrmMain
                            FrmMain.IdsLite = Convert.ToBoolean(element.Element("idS-Lite").Value.ToString());
                            FrmMain.IdsPro = Convert.ToBoolean(element.Element("idS-Pro").Value.ToString());
                            FrmMain.FaceMatch = Convert.ToBoolean(element.Element("Face-Matching").Value.ToString());
                            FrmMain.PassportBrief = Convert.ToBoolean(element.Element("PassportBrief").Value.ToString());
                        }

                        // Leaving the loop on the first match means an earlier entry wins over any
                        // later entry with the same serial number.
                        if (serialNumberExists)
                        {
                            break;
                        }
                        else
                        {
                            serialNumberExists = false;
                        }
                    }
                }

                // Removes the extracted files again; a failure here is only written to the console
                // and does not stop the method.
                try
                {
                    if (Directory.Exists(licenseDir + @"license")) { Directory.Delete(licenseDir + @"license", true); }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                firstRunOfLicense = true;
            }
        }
    }
}
