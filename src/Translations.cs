/*
 * Holds every text that the forms show, one static property for each key. A property's default is
 * its key as the designer shows it (midetor_ and the rest of the name). LoadTranslations fills them
 * for FrmMain.Langcode from the translation file that the start-up download writes, and SetLanguage
 * chooses that language before FrmMain is built.
 */
using System.Globalization;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Updater
{
    /// <summary>
    /// Static texts shared by every form, with public setters. The three instance methods below
    /// touch only this static state and the translation file, so the instance that calls them makes
    /// no difference.
    /// </summary>
    public class Translations
    {
        /// <summary>
        /// Each text follows one pattern: property MIDETOR_X starts as the string midetor_X.
        /// Reflection finds every property with the MIDETOR_ prefix, and keyOf builds the file key
        /// from the property name rather than from this default. So a new text needs only one more
        /// line in this form, and it is loaded, reset and added to the file with no other change.
        /// </summary>
        public static string MIDETOR_CompleteInstallationFinished { get; set; } = "midetor_CompleteInstallationFinished";
        public static string MIDETOR_CompletelyUninstall { get; set; } = "midetor_CompletelyUninstall";
        public static string MIDETOR_CurrentVersion { get; set; } = "midetor_CurrentVersion";
        public static string MIDETOR_DatabaseUpdate { get; set; } = "midetor_DatabaseUpdate";
        public static string MIDETOR_DataWillBeWrittenInDatabase { get; set; } = "midetor_DataWillBeWrittenInDatabase";
        public static string MIDETOR_Download { get; set; } = "midetor_Download";
        public static string MIDETOR_DownloadCanceledContactSupport { get; set; } = "midetor_DownloadCanceledContactSupport";
        public static string MIDETOR_DownloadIdSPackage { get; set; } = "midetor_DownloadIdSPackage";
        public static string MIDETOR_DownloadLatestUpdates { get; set; } = "midetor_DownloadLatestUpdates";
        public static string MIDETOR_DownloadPassportBrief { get; set; } = "midetor_DownloadPassportBrief";
        public static string MIDETOR_ErrorDownloadingPassportBriefSkipInstallation { get; set; } = "midetor_ErrorDownloadingPassportBriefSkipInstallation";
        public static string MIDETOR_ErrorFaceSDKComponentSeeInstruction { get; set; } = "midetor_ErrorFaceSDKComponentSeeInstruction";
        public static string MIDETOR_ErrorIDSComponentSeeInstruction { get; set; } = "midetor_ErrorIDSComponentSeeInstruction";
        public static string MIDETOR_ErrorMessageInstallationPleaseManuallyInstall { get; set; } = "midetor_ErrorMessageInstallationPleaseManuallyInstall";
        public static string MIDETOR_ErrorPassportBriefComponentSeeInstruction { get; set; } = "midetor_ErrorPassportBriefComponentSeeInstruction";
        public static string MIDETOR_ErrorSDKComponentSeeInstruction { get; set; } = "midetor_ErrorSDKComponentSeeInstruction";
        public static string MIDETOR_Event { get; set; } = "midetor_Event";
        public static string MIDETOR_FilesExtractionError { get; set; } = "midetor_FilesExtractionError";
        public static string MIDETOR_FilesGetExtracted { get; set; } = "midetor_FilesGetExtracted";
        public static string MIDETOR_FilesSuccesfulExtracted { get; set; } = "midetor_FilesSuccesfulExtracted";
        public static string MIDETOR_IDSLicenseSuccessfullyUpdated { get; set; } = "midetor_IDSLicenseSuccessfullyUpdated";
        public static string MIDETOR_idSolutions { get; set; } = "midetor_idSolutions";
        public static string MIDETOR_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed { get; set; } = "midetor_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed";
        public static string MIDETOR_idSUpdateServerAvailable { get; set; } = "midetor_idSUpdateServerAvailable";
        public static string MIDETOR_idSUpdateServerNotAvailable { get; set; } = "midetor_idSUpdateServerNotAvailable";
        public static string MIDETOR_Info { get; set; } = "midetor_Info";
        public static string MIDETOR_Installation { get; set; } = "midetor_Installation";
        public static string MIDETOR_InstallationFile { get; set; } = "midetor_InstallationFile";
        public static string MIDETOR_InstallationFinished { get; set; } = "midetor_InstallationFinished";
        public static string MIDETOR_InstallationOfIdSPackageIsRunningPleaseWait { get; set; } = "midetor_InstallationOfIdSPackageIsRunningPleaseWait";
        public static string MIDETOR_InstallationOfInstallationPackageFinished { get; set; } = "midetor_InstallationOfInstallationPackageFinished";
        public static string MIDETOR_Installed { get; set; } = "midetor_Installed";
        public static string MIDETOR_InstallIDS { get; set; } = "midetor_InstallIDS";
        public static string MIDETOR_InstallIDSBeforePassportBrief { get; set; } = "midetor_InstallIDSBeforePassportBrief";
        public static string MIDETOR_InstallIDSFinished { get; set; } = "midetor_InstallIDSFinished";
        public static string MIDETOR_InstallLocalInstallationFiles { get; set; } = "midetor_InstallLocalInstallationFiles";
        public static string MIDETOR_InstallPassportBrief { get; set; } = "midetor_InstallPassportBrief";
        public static string MIDETOR_InstallPassportBrief2 { get; set; } = "midetor_InstallPassportBrief2";
        public static string MIDETOR_InstallPassportBriefFinished { get; set; } = "midetor_InstallPassportBriefFinished";
        public static string MIDETOR_InstallRegulaFaceSDK { get; set; } = "midetor_InstallRegulaFaceSDK";
        public static string MIDETOR_InstallRegulaFaceSDKFinished { get; set; } = "midetor_InstallRegulaFaceSDKFinished";
        public static string MIDETOR_InstallRegulaSDK { get; set; } = "midetor_InstallRegulaSDK";
        public static string MIDETOR_InstallRegulaSDKFinished { get; set; } = "midetor_InstallRegulaSDKFinished";
        public static string MIDETOR_KeepDossiers { get; set; } = "midetor_KeepDossiers";
        public static string MIDETOR_KeepSettings { get; set; } = "midetor_KeepSettings";
        public static string MIDETOR_License { get; set; } = "midetor_License";
        public static string MIDETOR_LicenseAndMasterlistUpdated { get; set; } = "midetor_LicenseAndMasterlistUpdated";
        public static string MIDETOR_LicenseWillBeUpdatedPleaseWait { get; set; } = "midetor_LicenseWillBeUpdatedPleaseWait";
        public static string MIDETOR_LoadBetaVersion { get; set; } = "midetor_LoadBetaVersion";
        public static string MIDETOR_Masterlist { get; set; } = "midetor_Masterlist";
        public static string MIDETOR_MasterlistSuccessfullyUpdated { get; set; } = "midetor_MasterlistSuccessfullyUpdated";
        public static string MIDETOR_MessageDossiersWillBeDeleted { get; set; } = "midetor_MessageDossiersWillBeDeleted";
        public static string MIDETOR_MessageNewIDSVersion { get; set; } = "midetor_MessageNewIDSVersion";
        public static string MIDETOR_MessageNewVersion { get; set; } = "midetor_MessageNewVersion";
        public static string MIDETOR_MessagePleaseReconnectScanner { get; set; } = "midetor_MessagePleaseReconnectScanner";
        public static string MIDETOR_MessageWantToDownloadNewIDSVersion { get; set; } = "midetor_MessageWantToDownloadNewIDSVersion";
        public static string MIDETOR_Next { get; set; } = "midetor_Next";
        public static string MIDETOR_OnlyIfPassportBriefIsLicensed { get; set; } = "midetor_OnlyIfPassportBriefIsLicensed";
        public static string MIDETOR_PassportBrief { get; set; } = "midetor_PassportBrief";
        public static string MIDETOR_PassportBriefNotLicensed { get; set; } = "midetor_PassportBriefNotLicensed";
        public static string MIDETOR_PassportDatabase { get; set; } = "midetor_PassportDatabase";
        public static string MIDETOR_PathToInstallationComponents { get; set; } = "midetor_PathToInstallationComponents";
        public static string MIDETOR_Quit { get; set; } = "midetor_Quit";
        public static string MIDETOR_QuitAndStartIdS { get; set; } = "midetor_QuitAndStartIdS";
        public static string MIDETOR_ScannerLicenseSuccessfullyUpdated { get; set; } = "midetor_ScannerLicenseSuccessfullyUpdated";
        public static string MIDETOR_SDK { get; set; } = "midetor_SDK";
        public static string MIDETOR_SDKDatabase { get; set; } = "midetor_SDKDatabase";
        public static string MIDETOR_ServerConnectionCouldNotBeEstablished { get; set; } = "midetor_ServerConnectionCouldNotBeEstablished";
        public static string MIDETOR_ServerConnectionHasBeenEstablished { get; set; } = "midetor_ServerConnectionHasBeenEstablished";
        public static string MIDETOR_ServerStatus { get; set; } = "midetor_ServerStatus";
        public static string MIDETOR_StartNewInstallation { get; set; } = "midetor_StartNewInstallation";
        public static string MIDETOR_UninstallIDS { get; set; } = "midetor_UninstallIDS";
        public static string MIDETOR_UninstallPassportBrief { get; set; } = "midetor_UninstallPassportBrief";
        public static string MIDETOR_UninstallPassportBriefDatabase { get; set; } = "midetor_UninstallPassportBriefDatabase";
        public static string MIDETOR_UninstallPassportBriefDataService { get; set; } = "midetor_UninstallPassportBriefDataService";
        public static string MIDETOR_UninstallRegulaDocumentDatabase { get; set; } = "midetor_UninstallRegulaDocumentDatabase";
        public static string MIDETOR_UninstallRegulaDocumentReader { get; set; } = "midetor_UninstallRegulaDocumentReader";
        public static string MIDETOR_UninstallRegulaDrivers { get; set; } = "midetor_UninstallRegulaDrivers";
        public static string MIDETOR_UninstallRegulaFaceSDK { get; set; } = "midetor_UninstallRegulaFaceSDK";
        public static string MIDETOR_UninstallRegulaLicensing { get; set; } = "midetor_UninstallRegulaLicensing";
        public static string MIDETOR_Updates { get; set; } = "midetor_Updates";
        public static string MIDETOR_VersionComparisonSuccessfullyUpdated { get; set; } = "midetor_VersionComparisonSuccessfullyUpdated";
        public static string MIDETOR_Warning { get; set; } = "midetor_Warning";
        public static string MIDETOR_WarningIDSLicenseCouldNotBeDownloaded { get; set; } = "midetor_WarningIDSLicenseCouldNotBeDownloaded";
        public static string MIDETOR_WarningInstallIDS { get; set; } = "midetor_WarningInstallIDS";
        public static string MIDETOR_WarningInstallPassportBrief { get; set; } = "midetor_WarningInstallPassportBrief";
        public static string MIDETOR_WarningInstallRegulaFaceSDK { get; set; } = "midetor_WarningInstallRegulaFaceSDK";
        public static string MIDETOR_WarningInstallRegulaSDK { get; set; } = "midetor_WarningInstallRegulaSDK";
        public static string MIDETOR_WarningMasterlistCouldNotBeDownloaded { get; set; } = "midetor_WarningMasterlistCouldNotBeDownloaded";
        public static string MIDETOR_WarningNotEnoughSpaceOnDisk { get; set; } = "midetor_WarningNotEnoughSpaceOnDisk";
        public static string MIDETOR_WarningScannerLicenseCouldNotBeDownloaded { get; set; } = "midetor_WarningScannerLicenseCouldNotBeDownloaded";
        public static string MIDETOR_WarningVersionComparisonCouldNotBeDownloaded { get; set; } = "midetor_WarningVersionComparisonCouldNotBeDownloaded";

        /// <summary>
        /// Evaluated anew on each use. Reflection returns the public static properties whose names
        /// start with MIDETOR_, which leaves out any other statics of this class. Reflection gives
        /// no fixed order, and none of the loops over this list depends on one.
        /// </summary>
        private static IEnumerable<PropertyInfo> textProperties =>
            typeof(Translations).GetProperties(BindingFlags.Public | BindingFlags.Static).Where(p => p.Name.StartsWith("MIDETOR_"));

        /// <summary>
        /// Turns a property name into its file key by swapping the upper-case prefix for the
        /// lower-case one and keeping the rest as written. For example, MIDETOR_Info gives
        /// midetor_Info and MIDETOR_idSolutions gives midetor_idSolutions.
        /// </summary>
        private static string keyOf(PropertyInfo property) => "midetor_" + property.Name.Substring("MIDETOR_".Length);

        /// <summary>
        /// Restores every text to its key
        /// </summary>
        public static void ResetAllProperties()
        {
            foreach (var property in textProperties)
            {
                // Static properties take null as the target object; the value set is the key
                // again, the same string each default holds.
                property.SetValue(null, keyOf(property));
            }
        }

        /// <summary>
        /// Fills the texts of the current language from the translation file; a key it lacks keeps its text
        /// </summary>
        public void LoadTranslations()
        {
            // With no file, ReadTranslationFile gives an empty object, a missing language yields
            // null, and ?. carries that null through. So a missing file, a missing language entry,
            // or a texts value that is not an object all return here and leave every text
            // unchanged.
            if (Translator.ReadTranslationFile()[FrmMain.Langcode]?["texts"] is not JObject texts)
            {
                return;
            }

            foreach (var property in textProperties)
            {
                // Only plain values are taken. A key absent from texts yields null, and a nested
                // array or object fails the JValue test, so in both cases the property keeps its
                // current text. Entries in the file that match no property are never read.
                if (texts[keyOf(property)] is JValue text)
                {
                    // A JSON string gives its bare content, so "midetor_Info": "Info" sets
                    // MIDETOR_Info to Info.
                    property.SetValue(null, text.ToString());
                }
            }
        }

        /// <summary>
        /// Adds each key that the translation file lacks for the current language, with its current text,
        /// and creates the file when there is none
        /// </summary>
        public void AddMissingPropertiesToJson()
        {
            // Reads the whole file so that the other languages are written back as they were. With
            // no file this starts from an empty object, and the write at the end creates the file.
            JObject json = Translator.ReadTranslationFile();
            if (json[FrmMain.Langcode] is not JObject language)
            {
                // A language the file lacks gets an entry holding the culture's native name, which
                // GetLanguages later returns as its display name. It also gets an empty texts
                // object that the loop below fills with every key.
                json[FrmMain.Langcode] = language =
                    new JObject { ["name"] = new CultureInfo(FrmMain.Langcode).NativeName, ["texts"] = new JObject() };
            }

            // An existing language entry is taken as it stands, so it must already hold a texts
            // object for the loop to add to.
            var texts = (JObject)language["texts"];

            foreach (var property in textProperties)
            {
                // Only keys missing from the file are added; a key already present keeps its
                // translation.
                if (texts[keyOf(property)] == null)
                {
                    // The value written is whatever the property holds at that moment, which is
                    // its key on a first run. So a new language's entry lists every key with the
                    // key itself as its text until the file is edited.
                    texts[keyOf(property)] = (string)property.GetValue(null);
                }
            }

            // Rewrites the whole file, indented by JObject.ToString, on every call, even when
            // nothing was added.
            File.WriteAllText(Translator.TranslationFile, json.ToString());
        }

        /// <summary>
        /// Picks FrmMain.Langcode in this order: the language stored in the database, matched by
        /// display name against the file; otherwise the UI culture if it is one of four codes;
        /// otherwise en. It then completes and loads the texts for that code, so it has to run
        /// before any form reads them.
        /// </summary>
        internal void SetLanguage()
        {
            // Only the two-letter part of the UI culture counts, so de-AT and de-DE both give de.
            string language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            // The stored option is compared with display names, not codes, so it holds a name such
            // as the Deutsch that the file gives for de.
            string? userLanguage = SQLite.getOptionsFromDatabase("UserConfiguration", "language");

            // Maps each language code in the file to its display name; the map is empty when there
            // is no file, and then no stored name can match.
            Dictionary<string, string> matchLanguages = new Translator().GetLanguages();

            //Set language from Database when existing
            if (!string.IsNullOrEmpty(userLanguage))
            {
                foreach (KeyValuePair<string, string> item in matchLanguages)
                {
                    // Names are compared exactly and case-sensitively; when two codes share a
                    // name, the first one met wins.
                    if (item.Value == userLanguage)
                    {
                        FrmMain.Langcode = item.Key;
                        break;
                    }
                }

                // When no name matched, Langcode keeps whatever it already held, and only an empty
                // value falls back to en; this branch never looks at the UI culture.
                if (string.IsNullOrEmpty(FrmMain.Langcode))
                {
                    FrmMain.Langcode = "en";
                }
            }
            else if (language == "de" || language == "en" || language == "es" || language == "fr")
            {
                // Only these four codes are taken from the UI culture: a Spanish system gives es,
                // while an Italian one falls through to en.
                FrmMain.Langcode = language;
            }
            else
            {
                FrmMain.Langcode = "en";
            }
            // Runs before LoadTranslations. It makes sure the file has an entry for the chosen
            // code holding every key, so the load that follows finds a value for each text and
            // does not return early for a missing language.
            AddMissingPropertiesToJson();
            LoadTranslations();
        }

    }
}
