/*
 * Checks the first moments of the program: what a clean start connects to, logs and shows, that
 * the splash screens open and close without ending the program, how the language follows the combo
 * box or the stored setting, how typing a components folder refreshes the form, and the offer
 * shown when everything is installed. Each test starts its own UpdaterApp and answers or reads the
 * first dialog. It then checks FrmMain's static fields and controls read on the UI thread.
 */
using System.Drawing;

namespace Updater.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_reaches_the_server_logs_the_downloads_and_fills_statuses_and_versions()
        {
            using var app = new UpdaterApp();
            // A clean start first offers the download; No declines it, so the form shows the
            // server's versions without installing.
            Assert.Equal(Translations.MIDETOR_MessageWantToDownloadNewIDSVersion, app.Answer(DialogResult.No));

            Assert.True(FrmMain.ServerAvaiable);
            Assert.Contains("Verbindung zum Server wurde hergestellt", app.Log);
            Assert.Contains("Masterliste erfolgreich aktualisiert", app.Log);
            // The licence download fails, so no licence archive is written and its status stays
            // grey.
            Assert.Contains("Warnung: die idS-Lizenz konnte nicht heruntergeladen werden", app.Log);
            Assert.False(File.Exists(@"C:\id-Solutions\license.zip"));
            app.Ui(f =>
            {
                // Nothing is installed, so the main button offers a new installation.
                Assert.Equal("Neuinstallation starten", f.btnInstallAllComponents.Text);
                Assert.Same(FrmMain.green, f.pbMasterlistInstalled.Image);
                Assert.Same(FrmMain.grey, f.pbLicenseInstalled.Image);
                Assert.Same(FrmMain.grey, f.pbSdkComponentExists.Image);
                Assert.Equal("3.2.0", f.tbUpdateVersionIds.Text);
                // The update version is green because no installed version exists to compare with.
                Assert.Equal(Color.LightGreen, f.tbUpdateVersionIds.BackColor);
                Assert.Equal("", f.tbInstalledVersionIds.Text);
            });
        }

        [Fact]
        public void Screens_closed_right_after_they_are_shown_close_and_leave_the_application_running()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);

            // Each screen is shown and closed at once, which must neither close the main form nor
            // leave the screen open.
            FrmLoadingSreen.ShowSplashScreen();
            FrmLoadingSreen.CloseForm();
            FrmInstallationWaitingScreen.ShowSplashScreen();
            FrmInstallationWaitingScreen.CloseForm();

            Assert.False(app.Form.IsDisposed);
            Assert.False(app.Ui(f => Application.OpenForms.OfType<FrmLoadingSreen>().Any() || Application.OpenForms.OfType<FrmInstallationWaitingScreen>().Any()));
        }

        [Fact]
        public void Switching_the_language_relabels_the_form()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);

            // Setting the item on the UI thread fires the change handler, which switches the
            // language code and relabels the form.
            app.Ui(f => app.Control<ComboBox>("comboBoxLanguages").SelectedItem = "English");

            Assert.Equal("en", FrmMain.Langcode);
            app.Ui(f =>
            {
                Assert.Equal("Start new installation", f.btnInstallAllComponents.Text);
                Assert.Equal("Path to the installation components:", app.Control<Label>("label1").Text);
            });
        }

        [Fact]
        public void The_window_opens_in_the_language_stored_in_the_database()
        {
            // The stored language overrides the German system culture that UpdaterApp sets.
            using var app = new UpdaterApp(a => UpdaterApp.CreateDatabase("UPDATE UserConfiguration SET Value = 'English' WHERE Parameter_name = 'language';"));
            app.Answer(DialogResult.No);

            Assert.Equal("en", FrmMain.Langcode);
            app.Ui(f =>
            {
                Assert.Equal("English", app.Control<ComboBox>("comboBoxLanguages").SelectedItem);
                Assert.Equal("Start new installation", f.btnInstallAllComponents.Text);
                Assert.Equal("Path to the installation components:", app.Control<Label>("label1").Text);
            });
        }

        [Fact]
        public void Typing_a_components_folder_refreshes_statuses_and_versions()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);
            // The trailing slash matters: file names are built by appending to the folder, and the
            // folder is compared with ComponentsDirectory as typed.
            string folder = Path.Combine(app.WorkFolder, "chosen") + "/";
            Directory.CreateDirectory(folder);
            File.WriteAllText(folder + "Regula Document Reader SDK.exe", "");
            File.WriteAllText(folder + "MIDETORCheckSetup.msi", "");
            // Only the SDK exe, the MSI and the versions file exist here, so the licence status
            // must stay grey.
            File.WriteAllText(folder + "ComponentVersions.ini", "[Versions]\nRegula SDK=6.10.0.0\nidS=3.1.0\n");

            // Setting the text on the UI thread fires the handler that refreshes statuses and
            // versions.
            app.Ui(f => app.Control<TextBox>("textBox1").Text = folder);

            Assert.Equal(folder, FrmMain.ComponentsDirectory);
            app.Ui(f =>
            {
                Assert.Same(FrmMain.green, f.pbSdkComponentExists.Image);
                Assert.Same(FrmMain.green, f.pbIdsComponentExists.Image);
                Assert.Same(FrmMain.grey, f.pbLicenseComponentExists.Image);
                Assert.Equal("6.10.0.0", f.tbInstallComponentVersionSdk.Text);
                Assert.Equal("3.1.0", f.tbInstallComponentVersionIds.Text);
            });
        }

        [Fact]
        public void An_installation_that_is_up_to_date_offers_continue_or_quit_and_continue_closes_the_offer()
        {
            using var app = new UpdaterApp(a =>
            {
                foreach (var product in new[] { "Regula Document Reader SDK", "Regula Licensing", "Regula Reader Documents Database", "Regula Reader Drivers (x64)" })
                {
                    UpdaterApp.RecordInstalled(product, "6.9.0.1");
                }

                UpdaterApp.RecordInstalled("MIDETOR id-Solutions", "3.2.0");
            });
            // With every product recorded at the package's versions, the start shows a
            // CustomMessageBox offer, which Answer does not handle, so the box is read and clicked
            // directly.
            UpdaterApp.WaitFor(() => Application.OpenForms.OfType<CustomMessageBox>().Any(), 60);
            var offer = Application.OpenForms.OfType<CustomMessageBox>().Single();
            // The box belongs to the UI thread, so its control texts are read through Invoke.
            string Text(string button) => (string)offer.Invoke(new Func<string>(() => offer.Controls[button].Text));

            Assert.Equal(new[] { "Weiter", "Beenden und idS starten", "Beenden" }, new[] { Text("buttonContinue"), Text("buttonEndAndStartIDS"), Text("buttonEnd") });
            // Continue must close the box, keep the form open and highlight the components button.
            offer.Invoke(new Action(() => ((Button)offer.Controls["buttonContinue"]).PerformClick()));

            UpdaterApp.WaitFor(() => !Application.OpenForms.OfType<CustomMessageBox>().Any(), 30);
            Assert.False(app.Form.IsDisposed);
            Assert.True(app.Ui(f => app.Control<Button>("btnInstallComponents").BackColor == Color.SkyBlue));
        }
    }
}
