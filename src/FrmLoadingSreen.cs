namespace Updater
{

    public partial class FrmLoadingSreen : Form
    {
        private static FrmLoadingSreen? frmLoadingSreen = null;
        private delegate void CloseDelegate();

        public FrmLoadingSreen()
        {
            InitializeComponent();
            TopMost = true;
        }

        /// <summary>
        /// Show loading screen
        /// </summary>
        public static void ShowSplashScreen()
        {
            // Make sure it is only launched once.
            if (frmLoadingSreen != null)
                return;
            frmLoadingSreen = new FrmLoadingSreen();
            // CloseForm can only invoke on the screen once its thread has created the window handle, so
            // this returns when the screen is shown.
            var shown = new ManualResetEventSlim();
            frmLoadingSreen.Shown += (sender, e) => shown.Set();
            Thread thread = new Thread(new ThreadStart(FrmLoadingSreen.ShowForm));
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.Wait();
        }
        private static void ShowForm()
        {
            if (frmLoadingSreen != null)
                Application.Run(frmLoadingSreen);
        }

        /// <summary>
        /// Close loading screen
        /// </summary>
        public static void CloseForm()
        {
            frmLoadingSreen?.Invoke(
                   new CloseDelegate(FrmLoadingSreen.CloseFormInternal));
        }
        private static void CloseFormInternal()
        {
            if (frmLoadingSreen != null)
            {
                // A close by the program is no user's close, so it must not end the application.
                frmLoadingSreen.FormClosing -= frmLoadingSreen.FrmLoadingSreen_FormClosing;
                frmLoadingSreen.Close();
                frmLoadingSreen = null;
            }
        }

        /// <summary>
        /// FormClosing event to be shown when ALT + F4 pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmLoadingSreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }
    }
}
