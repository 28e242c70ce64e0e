/*
 * Main window of an installer and updater that manages a set of components: the idS application,
 * several SDK packages, a PassportBrief client and database, and a license and masterlist file.
 * The constructor checks whether the update server answers, fetches the license, masterlist,
 * version and device files, and looks for installer files in ComponentsDirectory. It also asks
 * Commons which programs are already installed, then lets Status and InstallComponents paint the
 * status lights and the version text boxes. The button handlers uninstall and reinstall on
 * Task.Run workers and report through AppendTextBox and through progress-bar updates posted with
 * BeginInvoke. Almost all state lives in public static properties, which the helper classes read
 * and write, so the order of the check methods matters. A thread-pool timer polls the server every
 * 10 seconds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ionic.Zip;
using Newtonsoft.Json;
using Syroot.Windows.IO;
using TextBox = System.Windows.Forms.TextBox;


namespace Updater
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Appended to the window title in the constructor as " (V" + version + ")".
        /// </summary>
        public static string VersionIDSUpdaterCurrent { get; } = "2.0.61";
        public static string VersionIDSUpdaterUpdate { get; set; } = String.Empty;
        /// <summary>
        /// Read once near the end of the constructor. When true, the user is offered a download of
        /// the updater itself.
        /// </summary>
        public static bool IdsUpdaterUpdateAvaiable { get; set; } = false;

        /// <summary>
        /// Set in the constructor to the common application-data folder plus a trailing backslash.
        /// That happens before downloadFilesOnStartup, which builds its devices.dat target from
        /// this value.
        /// </summary>
        public static string programDataPath { get; set; }

        /// <summary>
        /// Status codes: 0 means none of the packages are installed, 1 means all of them are, and 2
        /// means only some are (see checkIfSdkIsInstalled and checkIfPassportIsInstalled). The
        /// database, Ids, masterlist and license values only ever take 0 or 1.
        /// </summary>
        public static int PassportComponentsInstalled { get; set; } = 0;
        public static int PassportDatabaseInstalled { get; set; } = 0;
        public static int SdkComponentsInstalled { get; set; } = 0;
        public static int SdkDatabaseInstalled { get; set; } = 0;

        public static int IdsComponentsInstalled { get; set; } = 0;
        public static int MasterlistInstalled { get; set; } = 0;
        public static int LicenseInstalled { get; set; } = 0;

        /// <summary>
        /// Versions of the installed programs, read from the registry through
        /// Commons.registryDisplayNameOrVersion. They fill the "installed" column of text boxes.
        /// </summary>
        public static string InstalledVersionPassportDatabase { get; set; } = String.Empty;
        public static string InstalledVersionSdk { get; set; } = String.Empty;
        public static string InstalledVersionSdkDatabase { get; set; } = String.Empty;
        public static string InstalledVersionSdkDatabaseRegulaRetrieved { get; set; } = String.Empty;
        public static string InstalledVersionIds { get; set; } = String.Empty;
        public static string InstalledVersionMasterlist { get; set; } = String.Empty;
        public static string InstalledVersionLicense { get; set; } = String.Empty;

        /// <summary>
        /// Versions of the installer files in ComponentsDirectory, read from its
        /// ComponentVersions.ini by getVersionsOfComponents. A value is only refreshed while its
        /// file exists; otherwise it keeps what it held before.
        /// </summary>
        public static string VersionPassportDatabaseLocal { get; set; } = String.Empty;
        public static string VersionSdkLocal { get; set; } = String.Empty;
        public static string VersionSdkDatabaseLocal { get; set; } = String.Empty;
        public static string VersionIdsLocal { get; set; } = String.Empty;
        public static string VersionMasterlistLocal { get; set; } = String.Empty;
        public static string VersionLicenseLocal { get; set; } = String.Empty;

        /// <summary>
        /// Versions offered for update. setTextboxesWithUpdateVersions shows them, and
        /// compareVersionAndUpdateTextboxColors compares them with the other two columns.
        /// </summary>
        public static string VersionPassportDatabaseUpdate { get; set; } = String.Empty;
        public static string VersionSdkUpdate { get; set; } = String.Empty;
        public static string VersionSdkDatabaseUpdate { get; set; } = String.Empty;
        public static string VersionIdsUpdate { get; set; } = String.Empty;
        public static string VersionMasterlistUpdate { get; set; } = String.Empty;
        public static string VersionLicenseUpdate { get; set; } = String.Empty;

        /// <summary>
        /// Defaults to an idS-Package folder next to the executable, with a trailing separator. The
        /// check methods glue file names straight onto this string, so every value given to it must
        /// end in a separator.
        /// </summary>
        public static string ComponentsDirectory { get; set; } =
            Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "idS-Package\\";

        /// <summary>
        /// Filled from the user's Downloads known folder (Syroot KnownFolders) in the constructor.
        /// </summary>
        public static string downloadFolderPath = "";

        /// <summary>
        /// Set by the checkIf…ComponentExist methods. They decide which installers
        /// installAllProgramms and the PassportBrief paths actually run.
        /// </summary>
        public static bool PassportInstallerExists { get; set; }
        public static bool RegulaSdkInstallerExists { get; set; }
        public static bool RegulaFaceSdkInstallerExists { get; set; }
        public static bool IdsInstallerExists { get; set; }
        public static bool MasterListExists { get; set; }
        public static bool LicenseExists { get; set; }

        /// <summary>
        /// Display names matched by Commons.checkInstalled. The old idS name is tried as a fallback
        /// both when detecting and when uninstalling.
        /// </summary>
        public static string OldIdsSoftwareName { get; set; } = "MIDETOR ID Solutions";
        public static string IdsSoftwareName { get; set; } = "MIDETOR id-Solutions";

        /// <summary>
        /// Names of the third-party packages that are probed and uninstalled. They are passed as-is
        /// to Commons.checkInstalled and Commons.uninstallProgramm.
        /// </summary>
        public static string PassportBriefDatabase { get; set; } = "Regula Passport Brief Database";
        public static string PassportDataService { get; set; } = "Regula Passport Data Service";
        public static string PassportClient { get; set; } = "Regula Passport Client";
        public static string RegulaDocumentReader { get; set; } = "Regula Document Reader SDK";
        public static string RegulaFaceSDK { get; set; } = "Regula Face Processing Service (CPU)";
        public static string RegulaLicensing { get; set; } = "Regula Licensing";
        public static string RegulaReaderDocumentsDatabase { get; set; } = "Regula Reader Documents Database";
        public static string RegulaReaderDriversX64 { get; set; } = "Regula Reader Drivers (x64)";

        /// <summary>
        /// These paths are only assigned while the matching Exists flag is true, and they are never
        /// cleared when it turns false. Read them together with the flag.
        /// </summary>
        public static string PassportDatabaseInstallerPath { get; set; }
        public static string PassportClientInstallerPath { get; set; }
        public static string RegulaSdkInstallerPath { get; set; }
        public static string RegulaFaceSdkInstallerPath { get; set; }

        public static string IdsInstallerPath { get; set; }

        public static string MasterListPath { get; set; }
        public static string LicensePath { get; set; }

        /// <summary>
        /// Status-light images shared with Status, which swaps them into the picture boxes.
        /// </summary>
        public static Image green = idSUpdater.Properties.Resources.Green;
        public static Image red = idSUpdater.Properties.Resources.Red;
        public static Image yellow = idSUpdater.Properties.Resources.Yellow;
        public static Image grey = idSUpdater.Properties.Resources.Grey;

        /// <summary>
        /// Update flags. btnInstallUpdates_Click looks at UpdateSdk, UpdateSdkDatabase and
        /// UpdateIds; FrmMain_Shown looks at UpdateIds and UpdateSdk.
        /// </summary>
        public static bool UpdatePassportDatabase { get; set; } = false;
        public static bool UpdateSdk { get; set; } = false;
        public static bool UpdateSdkDatabase { get; set; } = false;
        public static bool UpdateIds { get; set; } = false;
        public static bool UpdateMasterlist { get; set; } = false;
        public static bool UpdateLicense { get; set; } = false;
        /// <summary>
        /// When true, FrmMain_Shown does not show the CustomMessageBox for an installed idS that
        /// has no pending update.
        /// </summary>
        public static bool isComponentUpdate { get; set; } = false;
        public static String RegulaScannerSerialNumber { get; set; } = String.Empty;

        /// <summary>
        /// IdsLite and IdsPro gate btnDownload_Click when a scanner is connected and idS is
        /// installed.
        /// </summary>
        public static bool IdsLite { get; set; } = false;

        public static bool IdsPro { get; set; } = false;

        public static bool FaceMatch { get; set; } = false;

        /// <summary>
        /// Licensing flag for PassportBrief. It is the default for cbInstallPassportDatabase and a
        /// precondition for every PassportBrief install path.
        /// </summary>
        public static bool PassportBrief { get; set; } = false;

        /// <summary>
        /// Written by checkIfServerAvaiable, both directly and through its return value.
        /// installAllProgramms reads it to choose how the masterlist and license are copied.
        /// </summary>
        public static bool ServerAvaiable { get; set; } = false;

        public static bool InstallPackageDownloaded { get; set; } = false;

        /// <summary>
        /// True only while the constructor runs, so textBox1_TextChanged skips its rescan when the
        /// constructor sets the path box.
        /// </summary>
        public static bool IsOnStart { get; set; } = true;

        public static bool UpdateAvaiable { get; set; } = false;

        /// <summary>
        /// Read by btnDownload_Click and installAllProgramms. When false, installAllProgramms asks
        /// the user to reconnect the scanner.
        /// </summary>
        public static bool scannerConnected { get; set; } = false;

        /// <summary>
        /// Set when the user accepts the updater self-update. It stops FrmMain_Shown from asking
        /// about component downloads.
        /// </summary>
        public static bool updaterGetsUpdated { get; set; } = false;

        /// <summary>
        /// Keys are seeded in the constructor. The install steps set an entry to true when they
        /// catch an exception, and btnInstallAllComponents_Click clears them and reports them.
        /// </summary>
        public static Dictionary<string, bool> installErrors = new Dictionary<string, bool>();

        /// <summary>
        /// The timer runs TimerCallback on a thread-pool thread. timerInProgress makes a tick
        /// return at once while an earlier tick is still checking the server.
        /// </summary>
        System.Threading.Timer timer;
        private bool timerInProgress = false;

        /// <summary>
        /// While either flag is set, the timer's server check does not re-enable the three download
        /// buttons.
        /// </summary>
        public static bool downloadInProgress = false;

        public static bool installationInProgress = false;

        /// <summary>
        /// Makes downloadFilesOnStartup run once per session: either in the constructor, or on the
        /// first timer tick that sees the server come back.
        /// </summary>
        bool downloadedFilesOnStart = false;

        /// <summary>
        /// Set after the scanner-reconnect prompt is confirmed, and reset to false after each
        /// install run.
        /// </summary>
        bool scannerReconnected = false;

        /// <summary>
        /// Checked right after startDownloadPassportBrief to decide whether
        /// installOnlyPassportBrief may run.
        /// </summary>
        public bool downloadSucceeded = false;

        public int i;

        public static DataTable dossiersTable = new("Dossiers");
        public static DataTable blacklistTable = new("OasisBlacklist");
        public static DataTable userConfigTable = new("UserConfiguration");

        public static string installedSDKVersion { get; set; } = "";
        public static string installedDatabaseVersion { get; set; } = "";

        public Translator translator;
        public Translations translations;

        /// <summary>
        /// Code of the current UI language. LoadLanguagesIntoComboBox preselects its display name,
        /// and comboBoxLanguages_SelectedIndexChanged replaces it.
        /// </summary>
        public static string Langcode = "de";

        /// <summary>
        /// Builds the window and takes the whole initial inventory in a fixed order: server check
        /// and downloads, file and registry probes, fallback package extraction, status lights and
        /// version boxes, a snapshot ini, and finally the polling timer. Every later handler relies
        /// on the static state filled here.
        /// </summary>
        public FrmMain(Translator translatorP, Translations translationsP)
        {
            translator = translatorP;
            translations = translationsP;
            // From here on, the designer's event handlers are wired. Assigning textBox1.Text or
            // the combo-box selection below runs their handlers.
            InitializeComponent();
            splitContainer2.Cursor = Cursors.Default;
            splitContainer2.Panel1.Cursor = Cursors.Default;
            splitContainer2.Panel2.Cursor = Cursors.Default;
            // Preselecting an entry changes the selected index, which runs
            // comboBoxLanguages_SelectedIndexChanged; that handler reloads the translations and
            // relabels the form.
            LoadLanguagesIntoComboBox();
            
            Text += " (V" + VersionIDSUpdaterCurrent + ")";
            // Must be set before downloadFilesOnStartup, which copies devices.dat into a folder
            // under this path.
            programDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\";
            if (!Directory.Exists(ComponentsDirectory)) //if directory do not exist
            {
                Directory.CreateDirectory(ComponentsDirectory); //create directory
            }

            // Moves the narrow SidePanel highlight bar next to the Installation button, which is
            // the page shown first.
            SidePanel.Height = btnCompleteInstallation.Height;
            SidePanel.Top = btnCompleteInstallation.Top;
            btnCompleteInstallation.BackColor = Color.SkyBlue;

            // Panel1 of splitContainer2 holds the installation page and Panel2 the updates page;
            // only one of them is visible at a time.
            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = true;

            var installComponents = new InstallComponents();
            var status = new Status();

            //Check server connection
            ServerAvaiable = checkIfServerAvaiable();
            // This first check runs on the UI thread, so checkIfServerAvaiable sets the status
            // light directly instead of through Invoke.
            if (ServerAvaiable)
            {
                AppendTextBox(
                    Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_ServerConnectionHasBeenEstablished);
                // Blocks the UI thread until every startup download has finished or failed,
                // because DownloadFile waits on .Result.
                downloadFilesOnStartup(); //download license and masterlist, so it will be up to date
                downloadedFilesOnStart = true;

                // Runs after translator.json has been downloaded, so the new translation strings
                // are picked up.
                translations.LoadTranslations();
            }
            else
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_ServerConnectionCouldNotBeEstablished, Color.Red);
                // With no server, the license and masterlist from ComponentsDirectory are copied
                // into C:\id-Solutions instead.
                checkAndMoveLicenseAndMasterlist(); //copy local license and masterlist if exist, so it will be up to date, eventhough server is not avaiable
            }

            downloadFolderPath = KnownFolders.Downloads.Path;

            // The installer-file probe and the registry probe must both finish before anything
            // below reads the Exists and Installed flags.
            checkIfComponentsExist();
            checkIfComponentsAreInstalled();

            // Fires textBox1_TextChanged. Because IsOnStart is still true, the handler only sets
            // the enabled state of the install buttons and, when offline, copies the license and
            // masterlist.
            textBox1.Text = ComponentsDirectory; //set install Path

            //if no SDK Package found, check if idS package has downloaded and extract, to use scanner and face scanning
            if (!RegulaSdkInstallerExists && !RegulaFaceSdkInstallerExists && !IdsInstallerExists)
            {
                checkAndExtractIDSPackage();
            }

            // The scanner serial number is read only when all four SDK packages are installed
            // (status 1).
            if (SdkComponentsInstalled == 1)
            {
                Commons.getSerialNumber(this);
            }

            // Through cbInstallPassportDatabase_CheckedChanged this also sets the matching
            // checkbox on the installation page.
            cbInstallPassportDatabase.Checked = PassportBrief; //install passport Brief database if avaiable by default

            // Reads the PassportBrief files and the component versions again after the possible
            // extraction above.
            if (Directory.Exists(ComponentsDirectory))
            {
                checkIfPassportComponentExist();
                getVersionsOfComponents();
            }

            checkIfPassportIsInstalled();

            //write status if idS, ids and Masterlist is installed and if components exist for , so user can see which component he need to download
            status.setStatusOfInstalledProgramms(this);
            // When any component file is missing, both install buttons start disabled;
            // textBox1_TextChanged and checkAndExtractIDSPackage can enable them later.
            status.setStatusOfComponents(this);
            if (!status.allComponentsAvaiable())
            {
                btnInstallAllComponents.Enabled = false;
                btnInstallUpdates.Enabled = false;
            }

            //write version in textboxes
            installComponents.setTextboxesWithInstalledProgrammsVersions(this);
            // Fills the three version columns (installed, installer file, update) and colours them
            // by comparing them.
            installComponents.setTextboxesWithComponentVersions(this);
            installComponents.setTextboxesWithUpdateVersions(this);
            installComponents.compareVersionAndUpdateTextboxColors(this);

            btnDownloadPassportBrief.BackColor = Color.White;
            // Writes the installed-versions snapshot only if it does not exist yet, so it keeps
            // the versions from before any install done in this temp folder.
            writeIniFileForInstalledComponents();

            enableBetaVersionCheckbox();

            IsOnStart = false;

            // The designer built the layout under Dpi scaling; the scaling mode is switched to
            // Font only after the whole form is set up.
            AutoScaleMode = AutoScaleMode.Font;

            // Due time 0 makes the first tick fire immediately on a thread-pool thread; after that
            // it repeats every 10000 ms.
            timer = new System.Threading.Timer(TimerCallback, null, 0, 10000);

            // All four keys must exist, because btnInstallAllComponents_Click resets them by
            // iterating over Keys.
            installErrors["regulaSdk"] = false;
            installErrors["faceSdk"] = false;
            installErrors["idS"] = false;
            installErrors["passportBrief"] = false;

            if (IdsUpdaterUpdateAvaiable)
            {
                // Answering Yes starts the updater download, disables the buttons, and sets
                // updaterGetsUpdated so FrmMain_Shown asks nothing else.
                if (MessageBox.Show(
                        "Auf dem MIDETOR Update-Server wurde eine neuere Version des idS-Updater gefunden. Möchten Sie die aktuelle Version downloaden?",
                        Translations.MIDETOR_Info, MessageBoxButtons.YesNo, MessageBoxIcon.Information,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly) ==
                    DialogResult.Yes)
                {
                    installComponents.downloadIdsUpdater(this);
                    updaterGetsUpdated = true;
                    downloadInProgress = true;
                    enableOrDisableAllButtons(false);
                }
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread every 10 seconds. It logs only when server availability
        /// changes, and it runs the startup downloads the first time the server becomes reachable
        /// after being unreachable at start.
        /// </summary>
        private void TimerCallback(Object state)
        {
            Console.WriteLine($"Function executed at {DateTime.Now}");

            // A tick that starts while the previous tick is still waiting on the network does
            // nothing.
            if (!timerInProgress)
            {
                timerInProgress = true;

                // Saved before the check because checkIfServerAvaiable overwrites ServerAvaiable
                // itself. The comparison below then detects a change, e.g. false before and true
                // now logs the "established" message.
                bool previousAvaiability = ServerAvaiable;

                ServerAvaiable = checkIfServerAvaiable(isTimerFunction: true);
                if (ServerAvaiable != previousAvaiability)
                {
                    if (ServerAvaiable)
                    {
                        AppendTextBox(
                            Environment.NewLine + DateTime.Now + " - " +
                            Translations.MIDETOR_ServerConnectionHasBeenEstablished);
                        // Only when the constructor could not download the files, i.e. the server
                        // was unreachable at start.
                        if (!downloadedFilesOnStart)
                        {
                            AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                          Translations.MIDETOR_LicenseWillBeUpdatedPleaseWait + "..");
                            // downloadFilesOnStartup runs on this timer thread here; its
                            // AppendTextBox calls marshal themselves onto the UI thread.
                            var installComponents = new InstallComponents();
                            downloadFilesOnStartup(); //download license and masterlist, so it will be up to date
                            installComponents.setTextboxesWithUpdateVersions(this);
                            installComponents.compareVersionAndUpdateTextboxColors(this);
                            downloadedFilesOnStart = true;
                        }
                    }
                    else
                    {
                        AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                      Translations.MIDETOR_ServerConnectionCouldNotBeEstablished, Color.Red);
                    }
                }

                // Cleared even when nothing changed, so the next tick can run.
                timerInProgress = false;
            }
        }

        /// <summary>
        /// Shows the beta checkbox when this machine's name appears anywhere in
        /// AllowedBetaVersions.ini next to the executable. The file must exist: File.ReadAllLines
        /// throws otherwise, and nothing in the constructor catches it.
        /// </summary>
        private void enableBetaVersionCheckbox()
        {
            string machineName = Environment.MachineName;
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar +
                              "AllowedBetaVersions.ini";
            string[] list = File.ReadAllLines(filePath);
            foreach (var item in list)
            {
                // This is a case-insensitive substring test. For example, machine name "pc-1"
                // matches the line "PC-10, PC-20", and a single line may list several names.
                if (item.IndexOf(Environment.MachineName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // The first matching line is enough, so the loop returns at that point.
                    cbDownloadBetaVersion.Visible = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Switches to the installation page: moves the highlight bar to this button, swaps the
        /// button colours and shows Panel1.
        /// </summary>
        private void btnCompleteInstallation_Click(object sender, EventArgs e)
        {
            SidePanel.Height = btnCompleteInstallation.Height;
            SidePanel.Top = btnCompleteInstallation.Top;
            btnCompleteInstallation.BackColor = Color.SkyBlue;
            btnInstallComponents.BackColor = Color.DimGray;

            splitContainer2.Panel1Collapsed = false;
            splitContainer2.Panel2Collapsed = true;
        }

        /// <summary>
        /// Switches to the updates page. FrmShown also triggers this through PerformClick when idS
        /// is installed.
        /// </summary>
        private void btnInstallComponents_Click(object sender, EventArgs e)
        {
            SidePanel.Height = btnInstallComponents.Height;
            SidePanel.Top = btnInstallComponents.Top;

            splitContainer2.Panel1Collapsed = true;
            splitContainer2.Panel2Collapsed = false;

            btnInstallComponents.BackColor = Color.SkyBlue;
            btnCompleteInstallation.BackColor = Color.DimGray;
        }

        /// <summary>
        /// Lets the user pick the components folder, starting at the current one. A trailing
        /// separator is appended because the file checks concatenate names onto
        /// ComponentsDirectory.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = ComponentsDirectory;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // Assigning the text raises textBox1_TextChanged, which performs the rescan.
                textBox1.Text = fd.SelectedPath + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Runs on every text change, including each keystroke typed into the path box. Each change
        /// makes the typed text the new ComponentsDirectory, rescans the installer files and sets
        /// the enabled state of the install buttons.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            var status = new Status();
            var installComponents = new InstallComponents();

            // Accepted as-is: a path typed without a trailing separator makes the file checks look
            // for names such as "…idS-Packagelicense.zip".
            ComponentsDirectory = textBox1.Text;

            // During construction the constructor has already run these checks, so they are
            // skipped.
            if (!IsOnStart)
            {
                checkIfComponentsExist();
                status.setStatusOfComponents(this);
                installComponents.setTextboxesWithComponentVersions(this);
                installComponents.compareVersionAndUpdateTextboxColors(this);
            }

            // allComponentsAvaiable decides whether both install buttons are enabled; the
            // constructor's own check runs after this and can disable them again.
            if (status.allComponentsAvaiable())
            {
                btnInstallAllComponents.Enabled = true;
                btnInstallUpdates.Enabled = true;
            }
            else
            {
                btnInstallAllComponents.Enabled = false;
                btnInstallUpdates.Enabled = false;
            }


            // While offline, the license and masterlist from the folder just chosen are copied
            // into C:\id-Solutions.
            if (!ServerAvaiable)
            {
                checkAndMoveLicenseAndMasterlist();
            }
        }

        /// <summary>
        /// Re-reads every Exists flag and installer path. When ComponentsDirectory does not exist,
        /// nothing changes and all flags keep their previous values.
        /// </summary>
        public static void checkIfComponentsExist()
        {
            if (Directory.Exists(ComponentsDirectory))
            {
                checkIfPassportComponentExist();
                checkIfSdkComponentExist();
                checkIfIdsComponentExist();
                checkIfMasterlistComponentExist();
                checkIfLicenseComponentExist();
                // Must come after the Exists checks, because versions are only read for components
                // whose file was found.
                getVersionsOfComponents();
            }
        }

        /// <summary>
        /// Extracts a downloaded package zip into ComponentsDirectory, then refreshes the file
        /// flags, the status lights and the version boxes. idS.archiv.zip is used if present;
        /// otherwise ids-Update.zip is used.
        /// </summary>
        public void checkAndExtractIDSPackage()
        {
            var status = new Status();
            var installComponents = new InstallComponents();
            if (File.Exists(Path.Combine(ComponentsDirectory, "ids-Update.zip")) ||
                File.Exists(Path.Combine(ComponentsDirectory, "idS.archiv.zip")))
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesGetExtracted);
                try
                {
                    if (File.Exists(Path.Combine(ComponentsDirectory, "idS.archiv.zip")))
                    {
                        // The DotNetZip archive is disposed at the end of this block by the using
                        // declaration.
                        using var zip = ZipFile.Read(Path.Combine(ComponentsDirectory, "idS.archiv.zip"));
                        zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        foreach (var e in zip)
                        {
                            // Entries whose resolved path would fall outside ComponentsDirectory
                            // are skipped rather than extracted.
                            if (!IsWithinDirectory(ComponentsDirectory, e.FileName))
                            {
                                continue;
                            }
                            // Extract writes the entry below ComponentsDirectory, keeping its
                            // relative folder path from the archive.
                            zip[e.FileName].Extract(ComponentsDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                    else if(File.Exists(Path.Combine(ComponentsDirectory, "ids-Update.zip")))
                    {
                        using var zip = ZipFile.Read(Path.Combine(ComponentsDirectory, "ids-Update.zip"));
                        zip.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                        foreach (var e in zip)
                        {
                            if (!IsWithinDirectory(ComponentsDirectory, e.FileName))
                            {
                                continue;
                            }
                            zip[e.FileName].Extract(ComponentsDirectory, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }

                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesSuccesfulExtracted);
                }
                catch (Exception e)
                {
                    // An exception stops the remaining entries; the files already extracted stay
                    // on disk.
                    Console.WriteLine(e);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_FilesExtractionError);
                }

                // The rescan runs whether extraction succeeded or not.
                checkIfComponentsExist();
                status.setStatusOfComponents(this);
                installComponents.setTextboxesWithComponentVersions(this);
                installComponents.compareVersionAndUpdateTextboxColors(this);
                // This only enables the install buttons; it never disables them.
                if (status.allComponentsAvaiable())
                {
                    btnInstallAllComponents.Enabled = true;
                    btnInstallUpdates.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns true when entryName, resolved against baseDirectory, stays inside it. Example:
        /// base "C:\pkg" and entry "..\x.exe" resolve to "C:\x.exe", which does not start with
        /// "C:\pkg\", so the result is false.
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string entryName)
        {
            // A null or empty base is resolved against the current directory.
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            // The trailing separator stops a sibling folder from passing the prefix test:
            // "C:\pkg2\a" does not start with "C:\pkg\".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // Windows paths are compared case-insensitively, so "c:\PKG\a" counts as inside
            // "C:\pkg\".
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// license.zip directly in ComponentsDirectory marks the license as present; its path is
        /// kept for the later copy to C:\id-Solutions.
        /// </summary>
        private static void checkIfLicenseComponentExist()
        {
            if (File.Exists(ComponentsDirectory + "license.zip"))
            {
                LicenseExists = true;
                LicensePath = ComponentsDirectory + "license.zip";
            }
            else
            {
                LicenseExists = false;
            }
        }

        private static void checkIfMasterlistComponentExist()
        {
            if (File.Exists(ComponentsDirectory + "ICAO_MasterList.ml"))
            {
                MasterListExists = true;
                MasterListPath = ComponentsDirectory + "ICAO_MasterList.ml";
            }
            else
            {
                MasterListExists = false;
            }
        }

        /// <summary>
        /// The idS installer is recognised only by this .msi file name.
        /// </summary>
        private static void checkIfIdsComponentExist()
        {
            if (File.Exists(ComponentsDirectory + "MIDETORCheckSetup.msi"))
            {
                IdsInstallerExists = true;
                IdsInstallerPath = ComponentsDirectory + "MIDETORCheckSetup.msi";
            }
            else
            {
                IdsInstallerExists = false;
            }
        }

        /// <summary>
        /// The document-reader installer and the face-service installer are checked independently;
        /// either can exist without the other.
        /// </summary>
        private static void checkIfSdkComponentExist()
        {
            if (File.Exists(ComponentsDirectory + "Regula Document Reader SDK.exe"))
            {
                RegulaSdkInstallerExists = true;
                RegulaSdkInstallerPath = ComponentsDirectory + "Regula Document Reader SDK.exe";
            }
            else
            {
                RegulaSdkInstallerExists = false;
            }

            if (File.Exists(ComponentsDirectory + "Regula Face Processing Service (CPU).exe"))
            {
                RegulaFaceSdkInstallerExists = true;
                RegulaFaceSdkInstallerPath = ComponentsDirectory + "Regula Face Processing Service (CPU).exe";
            }
            else
            {
                RegulaFaceSdkInstallerExists = false;
            }
        }

        /// <summary>
        /// Autorun.exe is the only file tested. The client and database installer paths below are
        /// assumed from it and are not checked themselves.
        /// </summary>
        private static void checkIfPassportComponentExist()
        {
            if (File.Exists(ComponentsDirectory + "Passport Brief\\Autorun.exe"))
            {
                PassportInstallerExists = true;
                PassportClientInstallerPath = ComponentsDirectory + "Passport Brief\\Client\\Regula Passport.exe";
                PassportDatabaseInstallerPath = ComponentsDirectory + "Passport Brief\\Database\\Regula Passport Brief Database.exe";
            }
            else
            {
                PassportInstallerExists = false;
            }
        }

        /// <summary>
        /// Refreshes every Installed status from the registry and from the C:\id-Solutions files.
        /// </summary>
        public static void checkIfComponentsAreInstalled()
        {
            checkIfPassportIsInstalled();
            checkIfSdkIsInstalled();
            checkIfIdsIsInstalled();
            checkIfMasterlistIsInstalled();
            checkIfLicenseIsInstalled();
        }

        /// <summary>
        /// The license counts as installed when the file is present in C:\id-Solutions.
        /// </summary>
        public static void checkIfLicenseIsInstalled()
        {
            if (File.Exists(@"C:\id-Solutions\license.zip"))
            {
                LicenseInstalled = 1;
            }
            else
            {
                LicenseInstalled = 0;
            }
        }

        public static void checkIfMasterlistIsInstalled()
        {
            if (File.Exists(@"C:\id-Solutions\ICAO_MasterList.ml"))
            {
                MasterlistInstalled = 1;
            }
            else
            {
                MasterlistInstalled = 0;
            }
        }

        /// <summary>
        /// Tries the current display name first and the old one second. The version is read the
        /// same way, falling back to the old name when the current one yields "".
        /// </summary>
        public static void checkIfIdsIsInstalled()
        {
            if (Commons.checkInstalled(IdsSoftwareName))
            {
                IdsComponentsInstalled = 1;
            }
            else
            {
                IdsComponentsInstalled = 0;
            }

            if (IdsComponentsInstalled == 0)
            {
                if (Commons.checkInstalled(OldIdsSoftwareName))
                {
                    IdsComponentsInstalled = 1;
                }
                else
                {
                    IdsComponentsInstalled = 0;
                }
            }

            if (IdsComponentsInstalled == 1)
            {
                // The null-forgiving operator only silences the compiler; it does not turn a null
                // result into "".
                InstalledVersionIds = Commons.registryDisplayNameOrVersion(IdsSoftwareName, 1)!;
                if (InstalledVersionIds == "")
                {
                    InstalledVersionIds = Commons.registryDisplayNameOrVersion(OldIdsSoftwareName, 1)!;
                }
            }
            else
            {
                InstalledVersionIds = String.Empty;
            }
        }

        /// <summary>
        /// Counts the four SDK packages and turns the count into a status code. For example, three
        /// of four installed gives i = 3, so the status is 2 (partial); all four gives 1, and none
        /// gives 0.
        /// </summary>
        public static void checkIfSdkIsInstalled()
        {
            int i = 0;
            if (Commons.checkInstalled(RegulaDocumentReader))
            {
                i++;
            }

            if (Commons.checkInstalled(RegulaLicensing))
            {
                i++;
            }

            if (Commons.checkInstalled(RegulaReaderDocumentsDatabase))
            {
                i++;
                // The documents-database status is tracked separately because it has its own
                // status light.
                SdkDatabaseInstalled = 1;
            }
            else
            {
                SdkDatabaseInstalled = 0;
            }


            if (Commons.checkInstalled(RegulaReaderDriversX64))
            {
                i++;
            }

            if (i == 0)
            {
                SdkComponentsInstalled = 0;
            }
            else if (i == 4)
            {
                SdkComponentsInstalled = 1;
            }
            else
            {
                SdkComponentsInstalled = 2;
            }

            // Versions are read even when the package count is 0.
            InstalledVersionSdk = Commons.registryDisplayNameOrVersion(RegulaDocumentReader, 1)!;
            InstalledVersionSdkDatabase = Commons.registryDisplayNameOrVersion(RegulaReaderDocumentsDatabase, 1)!;
        }

        /// <summary>
        /// Same scheme as checkIfSdkIsInstalled, with two packages: 2 found gives status 1, 1 found
        /// gives 2, and 0 found gives 0.
        /// </summary>
        public static void checkIfPassportIsInstalled()
        {
            int i = 0;

            if (Commons.checkInstalled(PassportBriefDatabase))
            {
                i++;
                PassportDatabaseInstalled = 1;
            }
            else
            {
                PassportDatabaseInstalled = 0;
            }

            if (Commons.checkInstalled(PassportDataService))
            {
                i++;
            }


            if (i == 0)
            {
                PassportComponentsInstalled = 0;
            }
            else if (i == 2)
            {
                PassportComponentsInstalled = 1;
            }
            else
            {
                PassportComponentsInstalled = 2;
            }

            InstalledVersionPassportDatabase = Commons.registryDisplayNameOrVersion(PassportBriefDatabase, 1)!;
        }

        private void setLicenseRadioBox()
        {
        }

        /// <summary>
        /// Returns the idS-Updater folder inside the user's temp folder. CreateDirectory does
        /// nothing if the folder already exists, so callers can always write into it.
        /// </summary>
        public static string getTempPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "idS-Updater");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Stores the installed versions under fixed keys, but only when the file does not exist
        /// yet; later runs leave the first snapshot unchanged.
        /// </summary>
        private void writeIniFileForInstalledComponents()
        {
            string path = Path.Combine(getTempPath(), "InstalledVersions.ini");
            if (!File.Exists(path))
            {
                IniFile ini = new IniFile(path);
                ini.Write("Passport Database", InstalledVersionPassportDatabase);
                ini.Write("Regula SDK", InstalledVersionSdk);
                ini.Write("Regula Documents Database", InstalledVersionSdkDatabase);
                ini.Write("idS", InstalledVersionIds);
            }
        }

        /// <summary>
        /// Reads component versions by key from ComponentsDirectory's ComponentVersions.ini, and
        /// only for components whose installer file was found. Both SDK keys depend on the SDK
        /// installer flag.
        /// </summary>
        private static void getVersionsOfComponents()
        {
            var iniFile = new IniFile(ComponentsDirectory + "ComponentVersions.ini");
            if (PassportInstallerExists)
                VersionPassportDatabaseLocal = iniFile.Read("Passport Database");
            if (RegulaSdkInstallerExists)
            {
                VersionSdkLocal = iniFile.Read("Regula SDK");
                VersionSdkDatabaseLocal = iniFile.Read("Regula Documents Database");
            }

            if (IdsInstallerExists)
                VersionIdsLocal = iniFile.Read("idS");

            if (MasterListExists)
                VersionMasterlistLocal = iniFile.Read("Masterlist");
            if (LicenseExists)
                VersionLicenseLocal = iniFile.Read("license");
        }

        /// <summary>
        /// Downloads the version list, license, masterlist, translator file and scanner device
        /// file. Each download sits in its own try, so one failure does not stop the others. The
        /// four tracked results are then logged together or one by one.
        /// </summary>
        private void downloadFilesOnStartup()
        {
            // Creates the target folder first, because DownloadFile writes straight into it.
            var folderPath = @"C:\id-Solutions\";
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            // Each flag turns false when its download throws. The translator download has no flag
            // and does not affect the summary.
            bool downloadVersionComparisionFile = true;
            bool downloadLicenseFile = true;
            bool downloadMasterlistFile = true;
            bool downloadDevicesDatScanner = true;

            string pathVersionComparisionFile = Path.Combine(getTempPath(), "UpdateVersions.ini");
            string pathLicenseFile = @"C:\id-Solutions\license.zip";
            string pathMasterlistFile = @"C:\id-Solutions\ICAO_MasterList.ml";
            string pathTranslatorFile = @"C:\id-Solutions\translator.json";
            string pathScannerDevicesFile = Path.Combine(programDataPath, "Regula", "Licenses", "devices.dat");

            // A single HttpClient serves all downloads and is disposed at the end.
            using (var httpClient = new HttpClient())
            {
                try
                {
                    // The version list goes into the temp folder from getTempPath.
                    DownloadFile(httpClient, DownloadUrls.UpdateVersionsIni, pathVersionComparisionFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    downloadVersionComparisionFile = false;
                }

                try
                {
                    DownloadFile(httpClient, DownloadUrls.idsLicense, pathLicenseFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    downloadLicenseFile = false;
                }

                //Download Masterlist.ml
                try
                {
                    DownloadFile(httpClient, DownloadUrls.Masterlist, pathMasterlistFile);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    downloadMasterlistFile = false;
                }

                // Download Translator.json
                try
                {
                    DownloadFile(httpClient, DownloadUrls.translatorJson, pathTranslatorFile);
                    if (File.Exists(pathTranslatorFile))
                    {
                        try
                        {
                            string jsonContent = File.ReadAllText(pathTranslatorFile);
                            // The file is passed through Json.NET and written back indented. If
                            // the content is not valid JSON, the inner catch logs it and the file
                            // stays as downloaded.
                            dynamic jsonObj = JsonConvert.DeserializeObject(jsonContent);
                            string formattedJsonContent = JsonConvert.SerializeObject(jsonObj, Formatting.Indented);
                            File.WriteAllText(pathTranslatorFile, formattedJsonContent);
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }

                // Download devices.dat
                try
                {
                    // The licenses folder under programDataPath is not created here, so if it is
                    // missing WriteAllBytes throws and the scanner-license flag turns false.
                    DownloadFile(httpClient, DownloadUrls.DevicesDatRegula, pathScannerDevicesFile);
                    if (File.Exists(pathScannerDevicesFile))
                    {
                        string pathDevices = Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                            "Regula", "Document Reader SDK", "Updates", "bin", "devices.dat");
                        string pathDevices2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                            "Regula", "Document Reader SDK", "devices.dat");

                        // The two SDK folders are created when missing, and any older devices.dat
                        // in them is overwritten.
                        Directory.CreateDirectory(Path.GetDirectoryName(pathDevices));
                        File.Copy(pathScannerDevicesFile, pathDevices, true);

                        Directory.CreateDirectory(Path.GetDirectoryName(pathDevices2));
                        File.Copy(pathScannerDevicesFile, pathDevices2, true);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                    downloadDevicesDatScanner = false;
                }
            }

            // When all four tracked downloads succeeded, one combined message is logged and the
            // method returns.
            if (downloadVersionComparisionFile && downloadLicenseFile && downloadMasterlistFile && downloadDevicesDatScanner)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_LicenseAndMasterlistUpdated);
                return;
            }

            // Otherwise every tracked file gets its own success line or red warning line.
            if (downloadVersionComparisionFile)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_VersionComparisonSuccessfullyUpdated);
            }
            else
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_WarningVersionComparisonCouldNotBeDownloaded, Color.Red);
            }

            if (downloadLicenseFile)
            {
                AppendTextBox(
                    Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_IDSLicenseSuccessfullyUpdated);
            }
            else
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_WarningIDSLicenseCouldNotBeDownloaded, Color.Red);
            }

            if (downloadMasterlistFile)
            {
                AppendTextBox(
                    Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_MasterlistSuccessfullyUpdated);
            }
            else
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_WarningMasterlistCouldNotBeDownloaded, Color.Red);
            }

            if (downloadDevicesDatScanner)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_ScannerLicenseSuccessfullyUpdated);
            }
            else
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_WarningScannerLicenseCouldNotBeDownloaded, Color.Red);
            }
        }

        /// <summary>
        /// Downloads url synchronously and saves the whole body to filePath. It blocks the calling
        /// thread until the transfer ends.
        /// </summary>
        private static void DownloadFile(HttpClient httpClient, string url, string filePath)
        {
            // Waiting on .Result wraps failures in an AggregateException; callers catch Exception,
            // which covers it.
            var response = httpClient.GetAsync(url).Result;
            // A non-success status throws here, before anything is written, so an existing file at
            // filePath is left untouched.
            response.EnsureSuccessStatusCode();

            var content = response.Content.ReadAsByteArrayAsync().Result;
            // The body is fully buffered in memory, then written over any existing file.
            File.WriteAllBytes(filePath, content);
        }

        /// <summary>
        /// Reads uri as text with gzip/deflate decompression. Unlike Get, failures propagate to the
        /// awaiting caller.
        /// </summary>
        public async Task<string> GetAsync(string uri)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            var response = await request.GetResponseAsync();
            using (var httpResponse = (HttpWebResponse)response)
            {
                using (Stream stream = httpResponse.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        return await reader.ReadToEndAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Blocking version of GetAsync that returns "" on any exception, so a caller cannot tell
        /// an empty body from a failure.
        /// </summary>
        public string Get(string uri)
        {
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            return reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Probes the update server. It sets ServerAvaiable, updates the status light and the three
        /// download buttons, and returns the result. The timer path goes through Invoke; the
        /// constructor path updates the controls directly.
        /// </summary>
        private bool checkIfServerAvaiable(bool isTimerFunction = false)
        {
            // Assumed reachable until the request throws.
            ServerAvaiable = true;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://updates.example");
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                // GetResponse throws a WebException for error status codes, so only a successful
                // response keeps the flag true. No timeout is set, so the request waits for the
                // default HttpWebRequest timeout.
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                ServerAvaiable = false;
            }

            if (isTimerFunction)
            {
                try
                {
                    // Invoke blocks the timer thread until the UI thread has run the update.
                    Invoke(new MethodInvoker(() => //if no invoke, no changes will be made from thread
                    {
                        if (ServerAvaiable)
                        {
                            // The timer path uses translated texts and updates the controls on
                            // every tick, not only when availability changes.
                            pbServerAvaiable.Image = green;
                            lbServerAvaiable.Text = Translations.MIDETOR_idSUpdateServerAvailable;
                            // While a download or install is running, the buttons stay disabled
                            // even though the server is reachable.
                            if (!downloadInProgress && !installationInProgress)
                            {
                                btnDownload.Enabled = true;
                                btnDownloadPassportBrief.Enabled = true;
                                btnDownloadUpdates.Enabled = true;
                            }
                        }
                        else
                        {
                            pbServerAvaiable.Image = red;
                            lbServerAvaiable.Text = Translations.MIDETOR_idSUpdateServerNotAvailable;
                            btnDownload.Enabled = false;
                            btnDownloadPassportBrief.Enabled = false;
                            btnDownloadUpdates.Enabled = false;
                        }
                    }));
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
            else
            {
                // Constructor path. These fixed texts are replaced later by FrmMain_Load and by
                // the timer's translated texts.
                if (ServerAvaiable)
                {
                    pbServerAvaiable.Image = green;
                    lbServerAvaiable.Text = "idS Update-Server erreichbar";
                    btnDownload.Enabled = true;
                    btnDownloadPassportBrief.Enabled = true;
                    btnDownloadUpdates.Enabled = true;
                }
                else
                {
                    pbServerAvaiable.Image = red;
                    lbServerAvaiable.Text = "idS Update-Server nicht erreichbar";
                    btnDownload.Enabled = false;
                    btnDownloadPassportBrief.Enabled = false;
                    btnDownloadUpdates.Enabled = false;
                }
            }

            return ServerAvaiable;
        }

        /// <summary>
        /// Same reachability probe as checkIfServerAvaiable, aimed at another host. It touches no
        /// UI and shared state and returns false on any exception.
        /// </summary>
        private bool checkIfRegulaServerAvaiable()
        {
            var serverAvaiable = true;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create("http://licensing.regulaforensics.com");
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                using (var httpResponse = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = httpResponse.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            reader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {
                serverAvaiable = false;
            }

            return serverAvaiable;
        }

        /// <summary>
        /// Update install. It asks for confirmation when SDK or idS updates are flagged, saves or
        /// deletes user data as the keep checkboxes say, uninstalls everything on a worker,
        /// reinstalls with keepSettings true, optionally installs PassportBrief, and refreshes the
        /// UI.
        /// </summary>
        private async void btnInstallUpdates_Click(object sender, EventArgs e)
        {
            installationInProgress = true;
            
            bool updateAvaiable = false;
            bool continueProcess = false;

            // Only these three flags trigger the confirmation; pending masterlist, license or
            // PassportBrief database updates do not.
            if (UpdateSdk || UpdateSdkDatabase || UpdateIds)
            {
                updateAvaiable = true;
            }

            if (updateAvaiable)
            {
                if (MessageBox.Show(Translations.MIDETOR_MessageNewVersion, Translations.MIDETOR_Info, MessageBoxButtons.YesNo) ==
                    DialogResult.Yes)
                {
                    continueProcess = true;
                }
            }
            else
            {
                continueProcess = false;
            }

            // Proceeds when nothing is flagged, or when the user answered Yes to the confirmation.
            if (!updateAvaiable || continueProcess)
                //if no updates avaiable or if updates avaiable but user want download updates
            {
                progressBarInstallationProgress.Visible = true;
                enableOrDisableAllButtons(false);

                var status = new Status();
                var installComponents = new InstallComponents();

                // With "keep dossiers" unchecked, the dossier folders are deleted; a failure is
                // only logged.
                if (!cbKeepDossiers.Checked)
                {
                    if (Directory.Exists(@"C:\RD"))
                    {
                        try
                        {
                            Directory.Delete(@"C:\RD", true);
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }

                    if (Directory.Exists(@"C:\RD_ZIP"))
                    {
                        try
                        {
                            Directory.Delete(@"C:\RD_ZIP", true);
                        }
                        catch (Exception exception)
                        {
                            Console.WriteLine(exception);
                        }
                    }
                }

                if (Directory.Exists(@"C:\id-Solutions"))
                {
                    // Tables must be exported before the database folder is deleted two steps
                    // below. installAllProgramms imports them again after the idS install.
                    // Settings are exported only when the database file exists.
                    if (cbKeepOptions.Checked && File.Exists(@"C:\id-Solutions\MIDETOR DB\MIDETOR.db"))
                    {
                        Commons.ExportTable("UserConfiguration");
                        Commons.ExportTable("OasisBlacklist");
                    }

                    if (cbKeepDossiers.Checked)
                    {
                        Commons.ExportTable("Dossiers");
                    }

                    try
                    {
                        // Deletes the database folder after the export, whether or not anything
                        // was exported.
                        Directory.Delete(@"C:\id-Solutions\MIDETOR DB", true);
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }

                //uninstall All Programms
                await Task.Run(() => { uninstallAllPrograms(false); });
                // Runs on the UI thread again after the worker has finished uninstalling; the
                // installed-status lights are refreshed before reinstalling.
                checkIfComponentsAreInstalled();
                status.setStatusOfInstalledProgramms(this);

                //install All Programms
                await Task.Run(() => { installAllProgramms(true, status); });

                // PassportBrief is reinstalled only when it is licensed and its checkbox is
                // checked. A missing installer is downloaded first, after the free-space check
                // with 21_474_836_480 bytes (20 × 1024³).
                if (PassportBrief && cbInstallPassportDatabase.Checked)
                {
                    if (PassportInstallerExists)
                    {
                        await Task.Run(() => { installOnlyPassportBrief(status); });
                    }
                    else
                    {
                        if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
                        {
                            await startDownloadPassportBrief();
                            // downloadSucceeded decides whether the download finished well enough
                            // to install; otherwise a red message says PassportBrief installation
                            // was skipped.
                            if (downloadSucceeded)
                                await Task.Run(() =>
                                    {
                                        installOnlyPassportBrief(status);
                                    }
                                );
                            else
                            {
                                AppendTextBox(
                                    Environment.NewLine + DateTime.Now + " - " +
                                    Translations.MIDETOR_ErrorDownloadingPassportBriefSkipInstallation, Color.Red);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
                        }
                    }
                }

                // Final refresh of the installed status, the file flags, the status lights and all
                // three version columns.
                checkIfComponentsAreInstalled();
                checkIfComponentsExist();
                status.setStatusOfInstalledProgramms(this);

                installComponents.setTextboxesWithInstalledProgrammsVersions(this);
                installComponents.setTextboxesWithComponentVersions(this);
                installComponents.setTextboxesWithUpdateVersions(this);
                installComponents.compareVersionAndUpdateTextboxColors(this);

                enableOrDisableAllButtons(true);

                // The finished message appears only when at least one installer file was
                // available.
                if (RegulaSdkInstallerExists || RegulaFaceSdkInstallerExists || IdsInstallerExists ||
                    PassportInstallerExists)
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                  Translations.MIDETOR_InstallationOfInstallationPackageFinished);
                }

                progressBarInstallationProgress.Visible = false;

                MessageBox.Show(Translations.MIDETOR_InstallationFinished);
                scannerReconnected = false;
            }

            // Reached both when the update ran and when the user declined; the CustomMessageBox is
            // shown in both cases.
            installationInProgress = false;
            CustomMessageBox messageBox = new CustomMessageBox();
            messageBox.StartPosition = FormStartPosition.CenterParent;
            messageBox.ShowDialog(this);
        }

        /// <summary>
        /// Runs on a Task.Run worker. It uninstalls the PassportBrief packages when
        /// cbInstallPassportDatabase is checked, then (unless onlyPassportBrief is set) the SDK
        /// packages and both idS names. Progress goes from 1 to 50.
        /// </summary>
        private void uninstallAllPrograms(bool onlyPassportBrief = false)
        {
            // BeginInvoke only queues the progress update on the UI thread, so the bar can lag
            // behind the uninstall steps.
            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 1; }));

            // The PassportBrief group depends on the checkbox alone; onlyPassportBrief does not
            // change it.
            if (cbInstallPassportDatabase.Checked)
            {
                if (Commons.checkInstalled(PassportClient))
                {
                    Commons.uninstallProgramm(PassportClient);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallPassportBrief);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 5; }));

                if (Commons.checkInstalled(PassportBriefDatabase))
                {
                    Commons.uninstallProgramm(PassportBriefDatabase);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                  Translations.MIDETOR_UninstallPassportBriefDatabase);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 10; }));

                if (Commons.checkInstalled(PassportDataService))
                {
                    Commons.uninstallProgramm(PassportDataService);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                  Translations.MIDETOR_UninstallPassportBriefDataService);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 15; }));
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 15; }));

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 20; }));

            // With onlyPassportBrief set, everything after 20 percent is skipped and the bar stops
            // there.
            if (!onlyPassportBrief)
            {
                if (Commons.checkInstalled(RegulaDocumentReader))
                {
                    Commons.uninstallProgramm(RegulaDocumentReader);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                  Translations.MIDETOR_UninstallRegulaDocumentReader);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 25; }));

                if (Commons.checkInstalled(RegulaReaderDocumentsDatabase))
                {
                    Commons.uninstallProgramm(RegulaReaderDocumentsDatabase);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                  Translations.MIDETOR_UninstallRegulaDocumentDatabase);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 30; }));

                if (Commons.checkInstalled(RegulaLicensing))
                {
                    Commons.uninstallProgramm(RegulaLicensing);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallRegulaLicensing);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 35; }));

                if (Commons.checkInstalled(RegulaReaderDriversX64))
                {
                    Commons.uninstallProgramm(RegulaReaderDriversX64);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallRegulaDrivers);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 40; }));

                if (Commons.checkInstalled(RegulaFaceSDK))
                {
                    Commons.uninstallProgramm(RegulaFaceSDK);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallRegulaFaceSDK);
                }

                // Both the current and the old idS display names are removed, if installed.
                if (Commons.checkInstalled(IdsSoftwareName))
                {
                    Commons.uninstallProgramm(IdsSoftwareName);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallIDS);
                }

                if (Commons.checkInstalled(OldIdsSoftwareName))
                {
                    Commons.uninstallProgramm(OldIdsSoftwareName);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_UninstallIDS);
                }

                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 50; }));
            }
        }

        /// <summary>
        /// Runs on a Task.Run worker. It installs the SDK, face SDK and idS one after another,
        /// waiting for each installer to exit. It then places the masterlist, license and
        /// devices.dat and removes three desktop shortcuts. Progress goes from 50 to 80, and
        /// failures go to installErrors.
        /// </summary>
        private void installAllProgramms(bool keepSettings, Status status)
        {
            if (RegulaSdkInstallerExists)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallRegulaSDK);
                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 50; }));
                try
                {
                    // Arguments are passed unchanged to the installer to run it without
                    // interaction.
                    var startInfo = new ProcessStartInfo()
                    {
                        FileName = RegulaSdkInstallerPath,
                        Arguments = $"/s /v/qn /v\"CREATESHORTCUT=0 REBOOT=ReallySuppress\""
                    };

                    using Process exeProcess = new Process() { StartInfo = startInfo };
                    exeProcess.Start();
                    // Only an exception (e.g. Start failing to launch the file) leads to the catch
                    // and to installErrors; the process exit code is not read.
                    exeProcess.WaitForExit();

                    // The statuses are set to 1 without rereading the registry; the callers' later
                    // checkIfComponentsAreInstalled replaces them with the registry state.
                    Commons.getSerialNumber(this);
                    SdkComponentsInstalled = 1;
                    SdkDatabaseInstalled = 1;
                    status.setSdkInstalled(this);
                    status.setSdkDatabaseInstalled(this);
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallRegulaSDKFinished);
                }
                catch (Exception exception)
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_WarningInstallRegulaSDK, Color.Red);
                    installErrors["regulaSdk"] = true;
                    Console.WriteLine(exception.ToString());
                }
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 60; }));

            if (RegulaFaceSdkInstallerExists)
            {
                try
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallRegulaFaceSDK);
                    
                    var startInfo = new ProcessStartInfo()
                    {
                        FileName = RegulaFaceSdkInstallerPath,
                        Arguments = $"/s /v/qn"
                    };

                    using Process exeProcess = new Process() { StartInfo = startInfo };
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallRegulaFaceSDKFinished);
                }
                catch (Exception exception)
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_WarningInstallRegulaFaceSDK, Color.Red);
                    installErrors["faceSdk"] = true;
                    Console.WriteLine(exception.ToString());
                }
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 65; }));

            if (IdsInstallerExists)
            {
                try
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallIDS);
                    // msiexec with /i installs the package, /qb shows only a basic progress UI,
                    // and ALLUSERS=1 requests a per-machine install. The path is quoted because it
                    // may contain spaces.
                    var startInfo = new ProcessStartInfo()
                    {
                        FileName = "msiexec.exe",
                        Arguments = $" /qb /i \"{IdsInstallerPath}\" ALLUSERS=1"
                    };

                    using Process msiexec = new Process() { StartInfo = startInfo };
                    msiexec.Start();
                    msiexec.WaitForExit();
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallIDSFinished);

                    IdsComponentsInstalled = 1;
                    status.setIdsInstalled(this);

                    // Only btnInstallUpdates_Click passes true, and it exported the tables before
                    // the database folder was deleted.
                    if (keepSettings)
                    {
                        if (cbKeepOptions.Checked)
                        {
                            AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                          Translations.MIDETOR_DataWillBeWrittenInDatabase);
                            // Settings are imported only if the fresh idS install created the
                            // database file.
                            if (File.Exists(@"C:\id-Solutions\MIDETOR DB\MIDETOR.db"))
                            {
                                Commons.ImportTable("UserConfiguration");
                                Commons.ImportTable("OasisBlacklist");
                            }
                        }

                        if (cbKeepDossiers.Checked)
                        {
                            Commons.ImportTable("Dossiers");
                            // After the dossiers table is imported,
                            // Commons.updateDatabaseWithDossier runs on the new database.
                            Commons.updateDatabaseWithDossier();
                        }
                    }
                }
                catch (Exception exception)
                {
                    AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_WarningInstallIDS, Color.Red);
                    installErrors["idS"] = true;
                    Console.WriteLine(exception.ToString());
                }
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 70; }));

            if (MasterListExists)
            {
                // Online, downloadFilesOnStartup has already placed a fresh masterlist, so the
                // local file is copied only when none exists. Offline, the existing file is
                // replaced by the local one.
                if (ServerAvaiable)
                {
                    if (!File.Exists(@"C:\id-Solutions\ICAO_MasterList.ml"))
                    {
                        try
                        {
                            File.Copy(MasterListPath, @"C:\id-Solutions\ICAO_MasterList.ml");
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    }
                }
                else
                {
                    try
                    {
                        // File.Copy without overwrite throws when the target exists, so the target
                        // is deleted first; File.Delete does nothing when the file is absent.
                        File.Delete(@"C:\id-Solutions\ICAO_MasterList.ml");
                        File.Copy(MasterListPath, @"C:\id-Solutions\ICAO_MasterList.ml");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }


                // The status is set to 1 even if the copy above failed and was only logged.
                MasterlistInstalled = 1;
                status.setMasterlistInstalled(this);
            }

            if (LicenseExists)
            {
                if (ServerAvaiable)
                {
                    if (!File.Exists(@"C:\id-Solutions\license.zip"))
                    {
                        try
                        {
                            File.Copy(LicensePath, @"C:\id-Solutions\license.zip");
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e);
                        }
                    }
                }
                else
                {
                    try
                    {
                        File.Delete(@"C:\id-Solutions\license.zip");
                        File.Copy(LicensePath, @"C:\id-Solutions\license.zip");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                }

                LicenseInstalled = 1;
                status.setLicenseInstalled(this);
                // The license is reread and the component lights are refreshed after the new
                // license file is placed.
                License.readLicense();
                status.setStatusOfComponents(this);
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 75; }));

            // With no scanner connected the user is asked to reconnect it. OK reads the serial and
            // continues below; Cancel copies devices.dat, removes the shortcuts and returns early.
            if (!scannerConnected)
            {
                if (MessageBox.Show(Translations.MIDETOR_MessagePleaseReconnectScanner,
                        Translations.MIDETOR_Warning, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    Commons.getSerialNumber(this);
                    scannerReconnected = true;
                }
                else
                {
                    // Cancel path: devices.dat from ComponentsDirectory replaces the copy in
                    // programDataPath and is written into both SDK folders.
                    string componentDavicesDat = Path.Combine(ComponentsDirectory, "devices.dat");
                    string programDataDavicesDat = Path.Combine(programDataPath, "devices.dat");

                    if (File.Exists(componentDavicesDat))
                    {
                        if (File.Exists(programDataDavicesDat))
                        {
                            File.Delete(programDataDavicesDat);
                        }

                        File.Copy(componentDavicesDat, programDataDavicesDat);

                        if (File.Exists(componentDavicesDat))
                        {
                            string pathDevices = Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                "Regula", "Document Reader SDK", "Updates", "bin", "devices.dat");
                            string pathDevices2 = Path.Combine(
                                Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                                "Regula", "Document Reader SDK", "devices.dat");

                            Directory.CreateDirectory(Path.GetDirectoryName(pathDevices));
                            File.Copy(componentDavicesDat, pathDevices, true);

                            Directory.CreateDirectory(Path.GetDirectoryName(pathDevices2));
                            File.Copy(componentDavicesDat, pathDevices2, true);
                        }
                    }

                    // Searches the all-users desktop for the three shortcut names and deletes
                    // matches. Here a failed delete is not caught.
                    string[] userFolder = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory));

                    foreach (string file in userFolder)
                    {
                        string path = Path.GetFileName(file);
                        switch (path)
                        {
                            case @"Document Reader.lnk":
                                File.Delete(file);
                                break;

                            case @"Regula Quick Support.lnk":
                                File.Delete(file);
                                break;

                            case @"Passport.lnk":
                                File.Delete(file);
                                break;
                        }
                    }

                    // Returns before the final 80 percent update, so the bar stays at 75 on this
                    // path.
                    return;
                }
            }

            // Same devices.dat placement as the Cancel path, for the connected or reconnected
            // scanner.
            string pathComponents = Path.Combine(ComponentsDirectory, "devices.dat");
            string pathOldMashine = Path.Combine(programDataPath, "devices.dat");

            if (File.Exists(pathComponents))
            {
                if (File.Exists(pathOldMashine))
                {
                    File.Delete(pathOldMashine);
                }

                File.Copy(pathComponents, pathOldMashine);

                if (File.Exists(pathComponents))
                {
                    string pathDevices = Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Regula",
                        "Document Reader SDK", "Updates", "bin", "devices.dat");
                    string pathDevices2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        "Regula", "Document Reader SDK", "devices.dat");

                    Directory.CreateDirectory(Path.GetDirectoryName(pathDevices));
                    File.Copy(pathComponents, pathDevices, true);

                    Directory.CreateDirectory(Path.GetDirectoryName(pathDevices2));
                    File.Copy(pathComponents, pathDevices2, true);
                }
            }

            // Same shortcut cleanup, but every delete has its own try, so one locked shortcut does
            // not stop the others.
            try
            {
                string[] files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory));

                foreach (string file in files)
                {
                    string path = Path.GetFileName(file);
                    try
                    {
                        switch (path)
                        {
                            case @"Document Reader.lnk":
                                File.Delete(file);
                                break;

                            case @"Regula Quick Support.lnk":
                                File.Delete(file);
                                break;

                            case @"Passport.lnk":
                                File.Delete(file);
                                break;
                        }
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }

            BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 80; }));
        }

        /// <summary>
        /// Fresh install. It confirms deleting existing user data, uninstalls everything, deletes
        /// the database and dossier folders, installs all components without restoring settings,
        /// and installs PassportBrief if licensed. It then reports the collected installErrors in
        /// one message.
        /// </summary>
        private async void btnInstallAllComponents_Click(object sender, EventArgs e)
        {
            installationInProgress = true;
            var status = new Status();
            var installComponents = new InstallComponents();
            var progressScreen = new FrmInstallationWaitingScreen();

            // Never set to true, so installAllProgramms imports no tables on this path.
            bool keepSettings = false;
            bool mccFolderNotExist = false;

            DialogResult dialogResult = DialogResult.None;

            // Confirmation is asked only when user data folders exist; with none, the install
            // starts directly.
            if (Directory.Exists(@"C:\id-Solutions\MIDETOR DB") || Directory.Exists(@"C:\RD") || Directory.Exists(@"C:\RD_ZIP"))
            {
                dialogResult = MessageBox.Show(Translations.MIDETOR_MessageDossiersWillBeDeleted, Translations.MIDETOR_Info,
                MessageBoxButtons.YesNo);
            }
            else
            {
                mccFolderNotExist = true;
            }


            if (dialogResult == DialogResult.Yes || mccFolderNotExist)
            {
                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 0; }));
                // This installation reports its own errors only
                foreach (var key in installErrors.Keys.ToList())
                {
                    installErrors[key] = false;
                }

                progressBarInstallation.Visible = true;
                labelInstallationProgress.Visible = true;
                progressBarInstallationProgress.Visible = true;
                enableOrDisableAllButtons(false);
                // The waiting screen is shown modelessly and stays open until the install sequence
                // ends.
                progressScreen.Show();
                
                //uninstall All Programms
                await Task.Run(() => { uninstallAllPrograms(false); });
                // The uninstall worker has finished; the data folders are deleted before
                // installing.
                checkIfComponentsAreInstalled();
                status.setStatusOfInstalledProgramms(this);

                if (Directory.Exists(@"C:\id-Solutions\MIDETOR DB"))
                {
                    try
                    {
                        Directory.Delete(@"C:\id-Solutions\MIDETOR DB", true);
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }

                if (Directory.Exists(@"C:\RD"))
                {
                    try
                    {
                        Directory.Delete(@"C:\RD", true);
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }

                if (Directory.Exists(@"C:\RD_ZIP"))
                {
                    try
                    {
                        Directory.Delete(@"C:\RD_ZIP", true);
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine(exception);
                    }
                }

                //install All Programms
                await Task.Run(() => { installAllProgramms(keepSettings, status); });

                // Unlike the update path, the checkbox is not consulted here; the PassportBrief
                // license flag alone decides.
                if (PassportBrief) //install Passport Brief if licensed
                {
                    if (PassportInstallerExists)
                    {
                        await Task.Run(() => { installOnlyPassportBrief(status); });
                    }
                    else
                    {
                        if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
                        {
                            await startDownloadPassportBrief();
                            if (downloadSucceeded)
                                await Task.Run(() => { installOnlyPassportBrief(status); });
                            else
                            {
                                AppendTextBox(
                                    Translations.MIDETOR_ErrorDownloadingPassportBriefSkipInstallation,
                                    Color.Red);
                            }
                        }
                        else
                        {
                            MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
                        }
                    }
                }

                // Queued on the UI thread, so it appears once the handler yields or returns.
                BeginInvoke(new MethodInvoker(() => { progressBarInstallation.Value = 100; }));

                checkIfComponentsAreInstalled();
                checkIfComponentsExist();
                installComponents.setTextboxesWithInstalledProgrammsVersions(this);
                installComponents.setTextboxesWithComponentVersions(this);
                installComponents.setTextboxesWithUpdateVersions(this);
                installComponents.compareVersionAndUpdateTextboxColors(this);

                enableOrDisableAllButtons(true);
                // The waiting screen is closed before the finished message box appears.
                progressScreen.Close();

                AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                              Translations.MIDETOR_InstallationOfInstallationPackageFinished);
                MessageBox.Show(Translations.MIDETOR_InstallationFinished);
                scannerReconnected = false;

                progressBarInstallationProgress.Visible = false;
                enableOrDisableAllButtons(true);

                // Builds one line per failed step. For example, regulaSdk and idS set to true add
                // two tab-indented lines under the heading, and the box is shown.
                bool containsError = false;
                var message =
                    Translations.MIDETOR_ErrorMessageInstallationPleaseManuallyInstall + "\n";
                foreach (var item in installErrors)
                {
                    if (item.Value)
                    {
                        switch (item.Key)
                        {
                            case "regulaSdk":
                                message += "\t- " + Translations.MIDETOR_ErrorSDKComponentSeeInstruction + "\n";
                                break;

                            case "faceSdk":
                                message += "\t- " + Translations.MIDETOR_ErrorFaceSDKComponentSeeInstruction + "\n";
                                break;

                            case "idS":
                                message += "\t- " + Translations.MIDETOR_ErrorIDSComponentSeeInstruction + "\n";
                                break;

                            case "passportBrief":
                                message += "\t- " + Translations.MIDETOR_ErrorPassportBriefComponentSeeInstruction + "\n";
                                break;
                        }

                        containsError = true;
                    }
                }

                if (containsError)
                {
                    MessageBox.Show(message);
                }

                // The installation progress bar and its label are hidden only on this path; the
                // declined path never showed them.
                progressBarInstallation.Visible = false;
                labelInstallationProgress.Visible = false;
            }

            installationInProgress = false;
            CustomMessageBox messageBox = new CustomMessageBox();
            messageBox.StartPosition = FormStartPosition.CenterParent;
            messageBox.ShowDialog(this);
        }

        /// <summary>
        /// Runs the PassportBrief client installer, then the database installer, waiting for each
        /// to exit. Both paths come from checkIfPassportComponentExist, so PassportInstallerExists
        /// must be true (or a download must have refreshed the paths) before calling.
        /// </summary>
        private void installOnlyPassportBrief(Status status)
        {
            try
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallPassportBrief2);
                
                var startInfo = new ProcessStartInfo()
                {
                    FileName = PassportClientInstallerPath,
                    Arguments = "/s /v/qn",
                    CreateNoWindow = true, // Verhindert, dass ein Konsolenfenster angezeigt wird
                    UseShellExecute = true, // Erforderlich, damit die Fensteranzeige-Optionen berücksichtigt werden
                    WindowStyle = ProcessWindowStyle.Hidden // Verbirgt das Fenster des gestarteten Prozesses
                };

                using Process exeProcess = new Process() { StartInfo = startInfo };
                exeProcess.Start();
                exeProcess.WaitForExit();
                
                var startInfo2 = new ProcessStartInfo()
                {
                    FileName = PassportDatabaseInstallerPath,
                    Arguments = "/s /v/qn",
                    CreateNoWindow = true, // Verhindert, dass ein Konsolenfenster angezeigt wird
                    UseShellExecute = true, // Erforderlich, damit die Fensteranzeige-Optionen berücksichtigt werden
                    WindowStyle = ProcessWindowStyle.Hidden // Verbirgt das Fenster des gestarteten Prozesses
                };

                using Process exeProcess2 = new Process() { StartInfo = startInfo2 };
                exeProcess2.Start();
                exeProcess2.WaitForExit();

                // Both statuses are set to 1 after the two processes exit; the exit codes are not
                // checked.
                PassportComponentsInstalled = 1;
                PassportDatabaseInstalled = 1;
                status.setPassportDatabaseInstalled(this);
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_InstallPassportBriefFinished);
            }
            catch (Exception exception)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_WarningInstallPassportBrief);
                // Feeds the passportBrief line of the error summary in
                // btnInstallAllComponents_Click.
                installErrors["passportBrief"] = true;
                Console.WriteLine(exception.ToString());
            }
        }

        /// <summary>
        /// Full removal. It uninstalls all packages on a worker, empties C:\id-Solutions except the
        /// idS-Updater subfolder, deletes the dossier folders and refreshes the installed column.
        /// </summary>
        private async void btnCompleteUninstall_Click(object sender, EventArgs e)
        {
            installationInProgress = true;
            var installComponents = new InstallComponents();
            var status = new Status();

            progressBarInstallationProgress.Visible = true;
            enableOrDisableAllButtons(false);

            //uninstall All Programms
            await Task.Run(() => { uninstallAllPrograms(onlyPassportBrief: false); });

            // All deletes share one try, so the first file or folder that cannot be deleted stops
            // the rest.
            if (Directory.Exists(@"C:\id-Solutions"))
            {
                try
                {
                    DirectoryInfo di = new DirectoryInfo(@"C:\id-Solutions");

                    foreach (var file in di.GetFiles())
                    {
                        file.Delete();
                    }

                    foreach (var dir in di.GetDirectories())
                    {
                        // This is an exact, case-sensitive string comparison; a subfolder spelled
                        // in other casing would be deleted.
                        if (dir.FullName != @"C:\id-Solutions\idS-Updater")
                        {
                            dir.Delete(true);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }

            if (Directory.Exists(@"C:\RD"))
            {
                try
                {
                    Directory.Delete(@"C:\RD", true);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }

            if (Directory.Exists(@"C:\RD_ZIP"))
            {
                try
                {
                    Directory.Delete(@"C:\RD_ZIP", true);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }

            // Only the installed column is refreshed; the installer files in ComponentsDirectory
            // are untouched.
            checkIfComponentsAreInstalled();
            status.setStatusOfInstalledProgramms(this);
            installComponents.setTextboxesWithInstalledProgrammsVersions(this);
            installComponents.compareVersionAndUpdateTextboxColors(this);

            enableOrDisableAllButtons(true);
            progressBarInstallationProgress.Visible = false;

            AppendTextBox(Environment.NewLine + DateTime.Now + " - " + Translations.MIDETOR_CompleteInstallationFinished);
            installationInProgress = false;
        }

        /// <summary>
        /// Copies the local license and masterlist over the files in C:\id-Solutions when their
        /// Exists flags are set. Each copy fails alone and is only logged, e.g. when
        /// C:\id-Solutions does not exist.
        /// </summary>
        private void checkAndMoveLicenseAndMasterlist()
        {
            if (LicenseExists)
            {
                try
                {
                    File.Copy(LicensePath, Path.Combine(@"C:\id-Solutions\", "license.zip"), true);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }

            if (MasterListExists)
            {
                try
                {
                    File.Copy(MasterListPath, Path.Combine(@"C:\id-Solutions\", "ICAO_MasterList.ml"), true);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception);
                }
            }
        }

        /// <summary>
        /// Starts the idS package download after a license check and the free-space check with
        /// 21_474_836_480 bytes (20 × 1024³).
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // Download is refused only when a scanner is connected, idS is installed, and neither
            // the Lite nor the Pro flag is set.
            if (scannerConnected)
            {
                if (IdsComponentsInstalled == 1)
                {
                    if (!IdsLite && !IdsPro)
                    {
                        AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                                      Translations.MIDETOR_DownloadCanceledContactSupport + " (contact@support.example)", Color.Red);
                        return;
                    }
                }
            }

            var installComponents = new InstallComponents();
            if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
            {
                // InstallPackageDownloaded is set and the buttons are disabled as soon as
                // downloadIdsPackage returns.
                installComponents.downloadIdsPackage(this);
                InstallPackageDownloaded = true;
                enableOrDisableAllButtons(false);
            }
            else
            {
                MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
            }
        }

        /// <summary>
        /// Fills the combo box with the display names from translator.GetLanguages (code to name).
        /// It selects Langcode's name, otherwise "Deutsch", otherwise "English".
        /// </summary>
        private void LoadLanguagesIntoComboBox()
        {
            comboBoxLanguages.Items.Clear();

            var matchLanguages = translator.GetLanguages();
            foreach (var item in matchLanguages)
            {
                comboBoxLanguages.Items.Add(item.Value);
            }

            // If none of these names is in the list, no item is selected and no change event
            // fires.
            if (matchLanguages.ContainsKey(Langcode))
            {
                comboBoxLanguages.SelectedItem = matchLanguages[Langcode];
            }else if (matchLanguages.ContainsValue("Deutsch"))
            {
                comboBoxLanguages.SelectedItem = "Deutsch";
            }
            else
            {
                comboBoxLanguages.SelectedItem = "English";
            }
        }

        /// <summary>
        /// Same download as btnDownload_Click but without the license check. Both download bars are
        /// set to 1 before the call and reset to 0 after it returns.
        /// </summary>
        private void btnDownloadUpdates_Click(object sender, EventArgs e)
        {
            var installComponents = new InstallComponents();
            if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
            {
                progressBarCompleteInstallation.Value = 1;
                progressBarInstallComponents.Value = 1;
                installComponents.downloadIdsPackage(this);
                InstallPackageDownloaded = true;
                enableOrDisableAllButtons(false);
            }
            else
            {
                MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
            }

            progressBarCompleteInstallation.Value = 0;
            progressBarInstallComponents.Value = 0;
        }

        /// <summary>
        /// async void, so callers cannot await it or see its exceptions. installDatabase runs after
        /// both branches, including when the space check failed.
        /// </summary>
        public async void startDownloadDatabase(string downloadURL)
        {
            var installComponents = new InstallComponents();
            if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
            {
                await installComponents.downloadDatabase(this, downloadURL);
                InstallPackageDownloaded = true;
                enableOrDisableAllButtons(false);
            }
            else
            {
                MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
            }

            installDatabase();
        }

        /// <summary>
        /// Installs the database from ComponentsDirectory under the file name taken from
        /// DownloadUrls.DatabaseDownloadURL. Example: a URL path "/files/db.exe" gives
        /// ComponentsDirectory + "db.exe".
        /// </summary>
        private async void installDatabase()
        {
            string databaseInstaller = Path.Combine(ComponentsDirectory, Path.GetFileName(new Uri(DownloadUrls.DatabaseDownloadURL).LocalPath));
            AppendTextBox(Environment.NewLine + DateTime.Now + " - SDK-Datenbank wird installiert..");
            try
            {
                // The installer runs on a worker so the UI stays responsive while WaitForExit
                // blocks.
                await Task.Run(() =>
                {
                    var startInfo = new ProcessStartInfo()
                    {
                        FileName = databaseInstaller,
                        Arguments = $"/s /v/qn"
                    };

                    using Process exeProcess = new Process() { StartInfo = startInfo };
                    exeProcess.Start();
                    exeProcess.WaitForExit();
                });
                AppendTextBox(Environment.NewLine + DateTime.Now + " - Installation der SDK-Datenbank beendet");
            }
            catch (Exception exception)
            {
                AppendTextBox(Environment.NewLine + DateTime.Now + " - Warnung: die SDK-Datenbank konnte nicht installiert werden", Color.Red);
                Console.WriteLine(exception.ToString());
            }

            var installComponents = new InstallComponents();
            // Rereads the SDK registry state, refreshes the database light and the installed
            // column, then re-enables the buttons.
            checkIfSdkIsInstalled();
            new Status().setSdkDatabaseInstalled(this);
            installComponents.setTextboxesWithInstalledProgrammsVersions(this);
            installComponents.compareVersionAndUpdateTextboxColors(this);
            enableOrDisableAllButtons(true);
        }

        /// <summary>
        /// Sets the enabled state of every action button plus the path box and browse button, so
        /// the components folder cannot change during an operation. btnCheckDatabase is not
        /// included.
        /// </summary>
        public void enableOrDisableAllButtons(bool enable)
        {
            btnInstallAllComponents.Enabled = enable;
            btnCompleteUninstall.Enabled = enable;
            btnInstallUpdates.Enabled = enable;
            btnDownloadUpdates.Enabled = enable;
            btnDownload.Enabled = enable;
            btnDownloadPassportBrief.Enabled = enable;
            btnInstallPassportBrief.Enabled = enable;
            textBox1.Enabled = enable;
            button5.Enabled = enable;
        }

        /// <summary>
        /// Applies the current translations to every control, then brings the window up as a
        /// normal, focused window.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            cbDownloadBetaVersion.Text = Translations.MIDETOR_LoadBetaVersion;
            btnInstallComponents.Text = Translations.MIDETOR_Updates;
            btnCompleteInstallation.Text = Translations.MIDETOR_Installation;
            lbServerAvaiable.Text = Translations.MIDETOR_ServerStatus;
            label1.Text = Translations.MIDETOR_PathToInstallationComponents+":";
            lbSdkDatabase.Text = Translations.MIDETOR_SDKDatabase;
            lbPassportDatabase.Text = Translations.MIDETOR_PassportBrief;
            lbComponentsExist.Text = Translations.MIDETOR_InstallationFile;
            lbInstalledPrograms.Text = Translations.MIDETOR_Installed;
            label7.Text = Translations.MIDETOR_License;
            label8.Text = Translations.MIDETOR_Masterlist;
            label9.Text = Translations.MIDETOR_idSolutions;
            label10.Text = Translations.MIDETOR_SDK;
            lbLogging.Text = Translations.MIDETOR_Event + ":";
            btnCheckDatabase.Text = Translations.MIDETOR_DatabaseUpdate;
            labelInstallationProgress.Text = Translations.MIDETOR_Installation + ":";
            btnInstallPassportBrief.Text = Translations.MIDETOR_InstallPassportBrief;
            btnDownloadPassportBrief.Text = Translations.MIDETOR_DownloadPassportBrief;
            cbCompleteInstallPassportDatabase.Text = Translations.MIDETOR_InstallPassportBrief;
            lbDownloadCompleteInstall.Text = Translations.MIDETOR_Download + ":";
            btnDownloadUpdates.Text = Translations.MIDETOR_DownloadIdSPackage;
            btnCompleteUninstall.Text = Translations.MIDETOR_CompletelyUninstall;
            btnInstallAllComponents.Text = Translations.MIDETOR_StartNewInstallation;
            cbInstallPassportDatabase.Text = Translations.MIDETOR_InstallPassportBrief + " *";
            lbStarForPassportPro3.Text = Translations.MIDETOR_OnlyIfPassportBriefIsLicensed;
            lbDownload.Text = Translations.MIDETOR_Download + ":";
            groupBox1.Text = Translations.MIDETOR_idSolutions;
            cbKeepDossiers.Text = Translations.MIDETOR_KeepDossiers;
            cbKeepOptions.Text = Translations.MIDETOR_KeepSettings;
            btnInstallUpdates.Text = Translations.MIDETOR_InstallLocalInstallationFiles;
            btnDownload.Text = Translations.MIDETOR_DownloadLatestUpdates;
            label5.Text = Translations.MIDETOR_SDKDatabase;
            label4.Text = Translations.MIDETOR_PassportDatabase;
            label3.Text = Translations.MIDETOR_CurrentVersion;
            label2.Text = Translations.MIDETOR_InstallationFile;
            label6.Text = Translations.MIDETOR_Installed;
            lbIds.Text = Translations.MIDETOR_idSolutions;
            lbSdk.Text = Translations.MIDETOR_SDK;

            // Switching to minimized and back to normal, then calling Focus and Show, restores the
            // window and activates it.
            WindowState = FormWindowState.Minimized;
            WindowState = FormWindowState.Normal;
            Focus();
            Show();
        }

        /// <summary>
        /// Appends text to the visible log, optionally in a colour. Callers on worker threads are
        /// sent to the UI thread through Invoke, which blocks them until the text is appended.
        /// </summary>
        public void AppendTextBox(string value, Color? color = null)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string, Color?>(AppendTextBox), new object[] { value, color });
                return;
            }

            if (color != null)
            {
                // Setting SelectionColor while the caret is at the end makes the appended text use
                // that colour.
                tbrLogging.SelectionColor = color.Value;
            }

            tbrLogging.AppendText(value);
            // Restores the default colour so later uncoloured messages are not tinted.
            tbrLogging.SelectionColor = tbrLogging.ForeColor;
        }

        /// <summary>
        /// Runs once when the window first appears. Unless the updater is updating itself, it
        /// offers to download the idS package when SDK or idS updates are flagged; with idS
        /// installed it first switches to the updates page.
        /// </summary>
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            var installComponents = new InstallComponents();
            if (!updaterGetsUpdated)
            {
                if (IdsComponentsInstalled == 1)
                {
                    // Simulating the click runs btnInstallComponents_Click, which switches to the
                    // updates page.
                    btnInstallComponents.PerformClick();
                    if (UpdateIds || UpdateSdk)
                    {
                        if (MessageBox.Show(Translations.MIDETOR_MessageNewIDSVersion, Translations.MIDETOR_Info,
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            installComponents.downloadIdsPackage(this);
                            InstallPackageDownloaded = true;
                            enableOrDisableAllButtons(false);
                        }
                    }
                    else if (!isComponentUpdate)
                    {
                        // No pending update and no component update flagged: only the
                        // CustomMessageBox is shown.
                        var messageBox = new CustomMessageBox();
                        messageBox.StartPosition = FormStartPosition.CenterParent;
                        messageBox.ShowDialog(this);
                    }
                }
                else
                {
                    if (UpdateIds || UpdateSdk)
                    {
                        if (MessageBox.Show(Translations.MIDETOR_MessageWantToDownloadNewIDSVersion,
                                Translations.MIDETOR_Info, MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            installComponents.downloadIdsPackage(this);
                            InstallPackageDownloaded = true;
                            enableOrDisableAllButtons(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guards the two mirrored PassportBrief checkboxes. Setting one from the other's handler
        /// would otherwise raise that box's CheckedChanged and bounce back.
        /// </summary>
        private bool _isUpdating = false;

        /// <summary>
        /// Copies this checkbox's state to the updates-page checkbox, unless a mirror update is
        /// already running.
        /// </summary>
        private void cbCompleteInstallPassportDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (_isUpdating) return;

            _isUpdating = true;

            // Seite mit Haken in der Update-Seite einen Haken geben
            cbInstallPassportDatabase.Checked = cbCompleteInstallPassportDatabase.Checked;

            _isUpdating = false;
        }

        /// <summary>
        /// Mirror of the handler above, in the other direction.
        /// </summary>
        private void cbInstallPassportDatabase_CheckedChanged(object sender, EventArgs e)
        {
            if (_isUpdating) return;

            _isUpdating = true;

            // Seite mit Haken in der Update-Seite einen Haken geben
            cbCompleteInstallPassportDatabase.Checked = cbInstallPassportDatabase.Checked;

            _isUpdating = false;
        }

        /// <summary>
        /// Switches the idsLitePackage download URL between the beta URL and the original URL.
        /// </summary>
        private void cbDownloadBetaVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDownloadBetaVersion.Checked)
            {
                DownloadUrls.idsLitePackage = DownloadUrls.idsLitePackageBeta;
            }
            else
            {
                DownloadUrls.idsLitePackage = DownloadUrls.idsLitePackageOriginal;
            }
        }

        /// <summary>
        /// Shows the exception message in a box; nothing else happens.
        /// </summary>
        private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // Handle the exception here
            MessageBox.Show("An error occurred: " + e.Exception.Message);
        }

        /// <summary>
        /// ExceptionObject is typed object, so it is cast to Exception to read its Message.
        /// </summary>
        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Handle the exception here
            var exception = (Exception)e.ExceptionObject;
            MessageBox.Show("An error occurred: " + exception.Message);
        }

        /// <summary>
        /// Keeps the hidden plain-text log scrolled to its end after each change.
        /// </summary>
        private void tbLogging_TextChanged(object sender, EventArgs e)
        {
            //Scroll automatically to the end
            tbLogging.SelectionStart = tbLogging.Text.Length;
            tbLogging.ScrollToCaret();
        }

        /// <summary>
        /// Downloads the PassportBrief package after the free-space check.
        /// startDownloadPassportBrief disables the buttons itself, and they are enabled again here
        /// after the await.
        /// </summary>
        private async void btnDownloadPassportBrief_Click(object sender, EventArgs e)
        {
            enableOrDisableAllButtons(false);
            if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
            {
                await startDownloadPassportBrief();
            }
            else
            {
                MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
            }

            enableOrDisableAllButtons(true);
        }

        /// <summary>
        /// Awaits the PassportBrief download, then marks a package as downloaded and disables the
        /// buttons; every caller re-enables them afterwards.
        /// </summary>
        private async Task startDownloadPassportBrief()
        {
            var installComponents = new InstallComponents();
            await installComponents.downloadPassportBrief(this);
            InstallPackageDownloaded = true;
            enableOrDisableAllButtons(false);
        }

        /// <summary>
        /// Reinstalls only PassportBrief: removes its packages (if cbInstallPassportDatabase is
        /// checked), then installs from the local installer, downloading it first when missing.
        /// Without the license flag it only shows a message.
        /// </summary>
        private async void btnInstallPassportBrief_Click(object sender, EventArgs e)
        {
            installationInProgress = true;
            var status = new Status();
            progressBarInstallationProgress.Visible = true;
            if (PassportBrief)
            {
                enableOrDisableAllButtons(false);
                await Task.Run(() => { uninstallAllPrograms(onlyPassportBrief: true); });

                if (PassportInstallerExists)
                {
                    await Task.Run(() => { installOnlyPassportBrief(status); });
                }
                else
                {
                    if (InstallComponents.checkForFreeSpace(ComponentsDirectory, 21_474_836_480))
                    {
                        await startDownloadPassportBrief();
                        if (downloadSucceeded)
                            await Task.Run(() => { installOnlyPassportBrief(status); });
                        else
                        {
                            AppendTextBox(Translations.MIDETOR_ErrorDownloadingPassportBriefSkipInstallation,
                                Color.Red);
                        }
                    }
                    else
                    {
                        MessageBox.Show(Translations.MIDETOR_WarningNotEnoughSpaceOnDisk);
                    }
                }
            }
            else
            {
                // The message depends on the cause: idS is installed but PassportBrief is not
                // licensed, or idS itself still needs to be installed.
                if (IdsComponentsInstalled == 1)
                {
                    MessageBox.Show(Translations.MIDETOR_PassportBriefNotLicensed);
                }
                else
                {
                    MessageBox.Show(Translations.MIDETOR_InstallIDSBeforePassportBrief);
                }
            }

            // Reached on every path, including the unlicensed one, so the buttons and the progress
            // indicator are always reset.
            enableOrDisableAllButtons(true);
            progressBarInstallationProgress.Visible = false;
            installationInProgress = false;
        }

        /// <summary>
        /// Declared async but nothing is awaited: CheckDatabase.Main runs on the UI thread, and the
        /// buttons come back when it returns.
        /// </summary>
        private async void btnCheckDatabase_Click(object sender, EventArgs e)
        {
            enableOrDisableAllButtons(false);
            CheckDatabase.Main(this);
            enableOrDisableAllButtons(true);
        }

        /// <summary>
        /// Keeps the visible log scrolled to the newest entry after each append.
        /// </summary>
        private void tbrLogging_TextChanged(object sender, EventArgs e)
        {
            //Scroll automatically to the end
            tbrLogging.SelectionStart = tbrLogging.Text.Length;
            tbrLogging.ScrollToCaret();
        }

        /// <summary>
        /// Shows the download rate, rounded to a whole number, on both rate labels, e.g. 1234.6
        /// becomes "1235 kb/s". Calls from worker threads are sent to the UI thread.
        /// </summary>
        public void SetDownloadSpeed(double downloadSpeedKBps)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<double>(SetDownloadSpeed), new object[] { downloadSpeedKBps });
                return;
            }

            labelDownloadRate.Text = downloadSpeedKBps.ToString("F0") + " kb/s";
            labelDownloadRate2.Text = downloadSpeedKBps.ToString("F0") + " kb/s";
        }

        /// <summary>
        /// Writes the rate into the label next to progressBar (created on first use) and into
        /// labelDownloadRate.
        /// </summary>
        private void UpdateDownloadLabel(ProgressBar progressBar, double downloadSpeedKBps)
        {
            var downloadLabel = FindOrCreateDownloadLabel(progressBar);
            downloadLabel.Text = downloadSpeedKBps.ToString("F0") + " kb/s";
            labelDownloadRate.Text = downloadSpeedKBps.ToString("F0") + " kb/s";
        }

        /// <summary>
        /// Returns the label tagged with progressBar, creating and adding one if needed. Only the
        /// form's direct Controls are searched, and new labels are added there, so a second call
        /// for the same bar finds the first label.
        /// </summary>
        private Label FindOrCreateDownloadLabel(ProgressBar progressBar)
        {
            // Try to find an existing Label near the ProgressBar
            foreach (Control control in Controls)
            {
                if (control is Label label && label.Tag == progressBar)
                {
                    return label;
                }
            }

            // Create a new Label if none exists
            var newLabel = new Label
            {
                AutoSize = true,
                ForeColor = Color.Black,
                Tag = progressBar
            };

            // Convert ProgressBar's location to the form's client coordinates
            Point progressBarScreenLocation = progressBar.Parent.PointToScreen(progressBar.Location);
            // progressBar.Location is relative to its parent, so it goes through screen
            // coordinates to become a position in the form's client area.
            Point formClientLocation = this.PointToClient(progressBarScreenLocation);
            // Places the label 10 px right of the bar's left edge and centres it vertically.
            // Example: a bar at Y 100 with height 28 and a label 16 high gives Y = 100 + 14 - 8 =
            // 106.
            newLabel.Location = new Point(
                formClientLocation.X + 10, // Position next to ProgressBar
                formClientLocation.Y + (progressBar.Height / 2) - (newLabel.Height / 2) // Vertically centered
            );
            // Debug current state of the label
            Console.WriteLine($"Created label: Location({newLabel.Location}), Text({newLabel.Text})");
            this.Controls.Add(newLabel);
            Console.WriteLine($"Label visible: {newLabel.Visible}");
            return newLabel;
        }

        /// <summary>
        /// Turns the chosen display name back into a language code. When a code is found, it resets
        /// and reloads the translations and relabels the form.
        /// </summary>
        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedLanguage = comboBoxLanguages.SelectedItem?.ToString();
            var matchLanguages = translator.GetLanguages();

            // Without a match, FirstOrDefault returns a default pair whose Key is null, and the
            // check below then skips the change.
            var langCodeTemp = matchLanguages.FirstOrDefault(x => x.Value == selectedLanguage).Key;

            if (!string.IsNullOrEmpty(langCodeTemp))
            {
                Console.WriteLine($"Language changed to: {selectedLanguage} ({langCodeTemp})");
                Langcode = langCodeTemp;
                // The properties are reset before loading, so strings missing from the new
                // language do not keep the old language's text.
                Translations.ResetAllProperties();
                translations.LoadTranslations();
                updateTranslationsOnForm();
            }
        }

        /// <summary>
        /// Applies the same texts as FrmMain_Load; the two lists must stay in step when a control
        /// is added or renamed.
        /// </summary>
        private void updateTranslationsOnForm()
        {
            cbDownloadBetaVersion.Text = Translations.MIDETOR_LoadBetaVersion;
            btnInstallComponents.Text = Translations.MIDETOR_Updates;
            btnCompleteInstallation.Text = Translations.MIDETOR_Installation;
            lbServerAvaiable.Text = Translations.MIDETOR_ServerStatus;
            label1.Text = Translations.MIDETOR_PathToInstallationComponents + ":";
            lbSdkDatabase.Text = Translations.MIDETOR_SDKDatabase;
            lbPassportDatabase.Text = Translations.MIDETOR_PassportBrief;
            lbComponentsExist.Text = Translations.MIDETOR_InstallationFile;
            lbInstalledPrograms.Text = Translations.MIDETOR_Installed;
            label7.Text = Translations.MIDETOR_License;
            label8.Text = Translations.MIDETOR_Masterlist;
            label9.Text = Translations.MIDETOR_idSolutions;
            label10.Text = Translations.MIDETOR_SDK;
            lbLogging.Text = Translations.MIDETOR_Event + ":";
            btnCheckDatabase.Text = Translations.MIDETOR_DatabaseUpdate;
            labelInstallationProgress.Text = Translations.MIDETOR_Installation + ":";
            btnInstallPassportBrief.Text = Translations.MIDETOR_InstallPassportBrief;
            btnDownloadPassportBrief.Text = Translations.MIDETOR_DownloadPassportBrief;
            cbCompleteInstallPassportDatabase.Text = Translations.MIDETOR_InstallPassportBrief;
            lbDownloadCompleteInstall.Text = Translations.MIDETOR_Download + ":";
            btnDownloadUpdates.Text = Translations.MIDETOR_DownloadIdSPackage;
            btnCompleteUninstall.Text = Translations.MIDETOR_CompletelyUninstall;
            btnInstallAllComponents.Text = Translations.MIDETOR_StartNewInstallation;
            cbInstallPassportDatabase.Text = Translations.MIDETOR_InstallPassportBrief + " *";
            lbStarForPassportPro3.Text = Translations.MIDETOR_OnlyIfPassportBriefIsLicensed;
            lbDownload.Text = Translations.MIDETOR_Download + ":";
            groupBox1.Text = Translations.MIDETOR_idSolutions;
            cbKeepDossiers.Text = Translations.MIDETOR_KeepDossiers;
            cbKeepOptions.Text = Translations.MIDETOR_KeepSettings;
            btnInstallUpdates.Text = Translations.MIDETOR_InstallLocalInstallationFiles;
            btnDownload.Text = Translations.MIDETOR_DownloadLatestUpdates;
            label5.Text = Translations.MIDETOR_SDKDatabase;
            label4.Text = Translations.MIDETOR_PassportDatabase;
            label3.Text = Translations.MIDETOR_CurrentVersion;
            label2.Text = Translations.MIDETOR_InstallationFile;
            label6.Text = Translations.MIDETOR_Installed;
            lbIds.Text = Translations.MIDETOR_idSolutions;
            lbSdk.Text = Translations.MIDETOR_SDK;
        }
    }
}
