/*
 * Checks what the start does when a reader reports a serial number but no licence is available:
 * the reader counts as connected, its serial number is stored and logged, and every licence
 * feature stays off. The serial number reaches the program through an environment variable that
 * startWithReader sets and the test clears afterwards.
 */
namespace Updater.Tests
{
    public class LicenceTests
    {
        private static UpdaterApp startWithReader(string serialNumber)
        {
            // Set before the app is constructed, because the program starts during construction.
            Environment.SetEnvironmentVariable("DOCUMENT_READER_SERIAL", serialNumber);
            // With the SDK installed, the start asks the reader for its serial number and reads the licence
            return new UpdaterApp(a =>
            {
                foreach (var product in new[] { "Regula Document Reader SDK", "Regula Licensing", "Regula Reader Documents Database", "Regula Reader Drivers (x64)" })
                {
                    UpdaterApp.RecordInstalled(product, "6.9.0.1");
                }
            });
        }

        [Fact]
        public void Without_a_licence_archive_or_with_a_too_short_serial_number_the_features_stay_off()
        {
            try
            {
                // A full-length serial number and a three-character one must both leave the
                // features off.
                foreach (var serialNumber in new[] { "7E4648BA9814", "7E4" })
                {
                    using var app = startWithReader(serialNumber);
                    app.Answer(DialogResult.No);

                    Assert.True(FrmMain.scannerConnected);
                    Assert.Equal(serialNumber, FrmMain.RegulaScannerSerialNumber);
                    Assert.Contains("Scanner verbunden, Seriennummer " + serialNumber, app.Log);
                    Assert.False(FrmMain.IdsLite || FrmMain.IdsPro || FrmMain.FaceMatch || FrmMain.PassportBrief);
                    Assert.False(app.Control<CheckBox>("cbInstallPassportDatabase").Checked);
                }
            }
            finally
            {
                // Cleared in finally so that a failed iteration leaves no reader for later tests.
                Environment.SetEnvironmentVariable("DOCUMENT_READER_SERIAL", null);
            }
        }
    }
}
