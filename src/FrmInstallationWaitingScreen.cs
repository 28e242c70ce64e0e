namespace Updater
{
    public partial class FrmInstallationWaitingScreen : Form
    {
        private static FrmInstallationWaitingScreen? frmInstallationWaitingScreen = null;
        private delegate void CloseDelegate();

        public FrmInstallationWaitingScreen()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show loading screen
        /// </summary>
        public static void ShowSplashScreen()
        {
            // Make sure it is only launched once.
            if (frmInstallationWaitingScreen != null)
                return;
            frmInstallationWaitingScreen = new FrmInstallationWaitingScreen();
            // CloseForm can only invoke on the screen once its thread has created the window handle, so
            // this returns when the screen is shown.
            var shown = new ManualResetEventSlim();
            frmInstallationWaitingScreen.Shown += (sender, e) => shown.Set();
            Thread thread = new Thread(new ThreadStart(FrmInstallationWaitingScreen.ShowForm));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.Wait();
        }
        private static void ShowForm()
        {
            if (frmInstallationWaitingScreen != null)
                Application.Run(frmInstallationWaitingScreen);
        }

        /// <summary>
        /// Close loading screen
        /// </summary>
        public static void CloseForm()
        {
            frmInstallationWaitingScreen?.Invoke(
                   new CloseDelegate(FrmInstallationWaitingScreen.CloseFormInternal));
        }
        private static void CloseFormInternal()
        {
            if (frmInstallationWaitingScreen != null)
            {
                frmInstallationWaitingScreen.Close();
                frmInstallationWaitingScreen = null;
            }
        }

        private void FrmInstallationWaitingScreen_Load(object sender, EventArgs e)
        {
            lbInstallIdsPackageWait.Text = Translations.MIDETOR_InstallationOfIdSPackageIsRunningPleaseWait;
        }
    }
}
