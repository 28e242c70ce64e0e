/*
 * Asks the user how to go on when the update package is already current. Continue only closes the
 * dialog, Quit ends the process, and the third button ends the process after launching the
 * id-Solutions executable. The designer's placeholder texts are replaced with Translations entries
 * on Load.
 */
namespace Updater
{
    public partial class CustomMessageBox : Form
    {
        public CustomMessageBox()
        {
            InitializeComponent();
            this.TopMost = true;
        }


        /// <summary>
        /// End application and start idSystem
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEndAndStartIDS_Click(object sender, EventArgs e)
        {

            string executablePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "PrireNix\\MIDETOR id-Solutions\\MIDETOR id-Solutions.exe");


            // The launch is tried only if the executable exists. A failed start is written to the
            // console, and the process exits either way.
            if (File.Exists(executablePath))
            {
                try
                {
                    System.Diagnostics.Process.Start(executablePath);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
            Environment.Exit(0);
        }
        /// <summary>
        /// End application
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonEnd_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// Continue updating process by closing CustomMessageBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonContinue_Click(object sender, EventArgs e)
        {
            // Only closes the dialog; unlike the other two buttons, it does not end the process.
            Close();
        }

        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
            // Runs on Load, so the translated texts replace the designer's placeholder keys before
            // the dialog is first shown.
            label1.Text = Translations.MIDETOR_idSUpdatePackageIsUpToDateHowWouldYouLikeToProceed;
            buttonContinue.Text = Translations.MIDETOR_Next;
            buttonEndAndStartIDS.Text = Translations.MIDETOR_QuitAndStartIdS;
            buttonEnd.Text = Translations.MIDETOR_Quit;
        }
    }
}
