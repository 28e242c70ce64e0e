/*
 * Tests rule helpers apart from a full installation: version comparison with row colouring, the
 * INI reader and writer, and upkeep of the translation file. The first test sets the static
 * version fields directly and calls the InstallComponents steps in order on the UI thread. The
 * other two work on files in fresh temporary paths.
 */
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace Updater.Tests
{
    public class RulesTests
    {
        [Fact]
        public void Versions_compare_by_number_and_colour_each_row()
        {
            using var app = new UpdaterApp();
            app.Answer(DialogResult.No);
            FrmMain.InstalledVersionSdk = "6.9.0.1";
            FrmMain.VersionSdkLocal = "6.10.0.0";
            FrmMain.VersionSdkUpdate = "6.9.5.0";
            FrmMain.InstalledVersionIds = "";
            FrmMain.VersionIdsLocal = "";
            FrmMain.VersionIdsUpdate = "3.2.0";

            app.Ui(f =>
            {
                var installComponents = new InstallComponents();
                installComponents.setTextboxesWithInstalledProgrammsVersions(f);
                installComponents.setTextboxesWithComponentVersions(f);
                // The update version goes into its text box by hand before the comparison runs.
                f.tbUpdateVersionSdk.Text = FrmMain.VersionSdkUpdate;
                installComponents.compareVersionAndUpdateTextboxColors(f);

                Assert.False(FrmMain.UpdateSdk);
                Assert.True(FrmMain.UpdateIds);
                Assert.True(FrmMain.isComponentUpdate);
                // Only the newest SDK version, the local one, is green, and the older ones are
                // coral; the empty installed box of the other product stays white.
                Assert.Equal(Color.LightCoral, f.tbInstalledVersionSdk.BackColor);
                Assert.Equal(Color.LightGreen, f.tbInstallComponentVersionSdk.BackColor);
                Assert.Equal(Color.LightCoral, f.tbUpdateVersionSdk.BackColor);
                Assert.Equal(Color.White, f.tbInstalledVersionIds.BackColor);
                Assert.Equal(Color.LightGreen, f.tbUpdateVersionIds.BackColor);
            });
        }

        [Fact]
        public void Ini_files_find_keys_in_any_section_and_write_in_place()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            var ini = new IniFile(path);
            // Reading from a file that does not exist yet returns empty text instead of failing.
            Assert.Equal("", ini.Read("idS"));

            File.WriteAllText(path, "[A]\nRegula SDK = 6.9.0.1\n[B]\nidS=3.2.0\n");
            // Keys are found in any section regardless of case, and the spaces around '=' are
            // trimmed.
            Assert.Equal("6.9.0.1", ini.Read("regula sdk"));
            Assert.Equal("3.2.0", ini.Read("idS"));
            Assert.Equal("", ini.Read("Masterlist"));

            ini.Write("idS", "3.3.0");
            ini.Write("Masterlist", "1");
            // Write replaces an existing key on its own line, leaves other lines and their spacing
            // untouched, and appends a new key at the end of the file.
            Assert.Equal(new[] { "[A]", "Regula SDK = 6.9.0.1", "[B]", "idS=3.3.0", "Masterlist=1" }, File.ReadAllLines(path));
        }

        [Fact]
        public void Missing_translation_keys_are_added_and_texts_loaded_for_the_current_language()
        {
            // Each run gets an empty working folder, as the translation file is looked up relative
            // to it.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName);
            var translations = new Translations();
            FrmMain.Langcode = "de";
            Translations.ResetAllProperties();

            // With no file present, adding the missing keys creates it with the current language's
            // name and each key as its own text.
            translations.AddMissingPropertiesToJson();
            var created = JObject.Parse(File.ReadAllText(Translator.TranslationFile));
            Assert.Equal("Deutsch", (string)created["de"]["name"]);
            Assert.Equal("midetor_Info", (string)created["de"]["texts"]["midetor_Info"]);

            File.WriteAllText(Translator.TranslationFile,
                "{\"de\": {\"name\": \"Deutsch\", \"texts\": {\"midetor_Info\": \"Hinweis\"}}, \"en\": {\"name\": \"English\", \"texts\": {}}}");
            // Existing texts are kept, missing keys go only into the current language, and the
            // other language's texts stay empty.
            translations.AddMissingPropertiesToJson();
            translations.LoadTranslations();

            var json = JObject.Parse(File.ReadAllText(Translator.TranslationFile));
            Assert.Equal("Hinweis", (string)json["de"]["texts"]["midetor_Info"]);
            Assert.Equal("midetor_Warning", (string)json["de"]["texts"]["midetor_Warning"]);
            Assert.Empty((JObject)json["en"]["texts"]);
            Assert.Equal("Hinweis", Translations.MIDETOR_Info);
            // GetLanguages maps each language code to its name.
            Assert.Equal(new Dictionary<string, string> { ["de"] = "Deutsch", ["en"] = "English" }, new Translator().GetLanguages());
        }
    }
}
