namespace Updater
{
    /// <summary>
    /// Set the download URLs here used by the updater to downlaod the latest versions.
    /// </summary>
    internal static class DownloadUrls
    {
        /// <summary>
        /// The idSystem-Lite package download URL
        /// </summary>
        public static String idsLitePackage { get; set; } = "https://packages.vendor.example/released/idS.archiv.zip";



        /// <summary>
        /// The Passport Database download URL
        /// </summary>
        public static String PassportBrief { get; set; } = "https://packages.vendor.example/passport/passport.archiv.zip";

        /// <summary>
        /// The idSystem Updater download URL
        /// </summary>
        public static String idsUpdater { get; set; } = "https://updates.vendor.example/idS-updater/idS-Updater_StartUp.exe";

        /// <summary>
        /// The idSystem license download URL
        /// </summary>
        public static String idsLicense { get; set; } = "https://packages.vendor.example/licenses/license.zip";

        /// <summary>
        /// The idSystem Master-Liste download URL
        /// </summary>
        public static String Masterlist { get; set; } = "https://packages.vendor.example/licenses/ICAO_MasterList.ml";

        /// <summary>
        /// The idSystem devices.dat download URL
        /// </summary>
        public static String DevicesDatRegula { get; set; } = "https://packages.vendor.example/licenses/devices.dat";

        /// <summary>
        /// The update versions ini URL
        /// </summary>
        public static String UpdateVersionsIni { get; set; } = "https://packages.vendor.example/released/UpdateVersions.ini";

        /// <summary>
        /// The idSystem-Lite package download URL
        /// </summary>
        public static String idsLitePackageOriginal { get; set; } = "https://packages.vendor.example/released/idS.archiv.zip";

        /// <summary>
        /// The idSystem-Lite beta package download URL
        /// </summary>
        public static String idsLitePackageBeta { get; set; } = "https://packages.vendor.example/beta/idS.archiv.zip";

        /// <summary>
        /// THE REQUEST URL TO GET BACK THE LAST ADDRESS OF THE SDK IDS DATABASE
        /// </summary>
        public static String DatabaseRequest { get; } = "https://api.vendor.example/api/v1/sdk/";

        /// <summary>
        /// DO NOT USE, CURRENTLY FILLED BY RESULT OF LAST REQUEST
        /// </summary>
        public static String DatabaseDownloadURL { get; set; } = "";

        /// <summary>
        /// The complete translation JSON with all languages from the web service
        /// </summary>
        public static String translatorJson { get; set; } = "https://devserver.vendor.example/midetor-languages/json/idS/all";
    }
}
