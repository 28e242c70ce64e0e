/*
 * Reads the translation file that the start-up download writes. The file holds one object for each
 * language code, with the language's display name and its texts:
 * { "de": { "name": "Deutsch", "texts": { "midetor_Info": "Info", ... } }, ... }
 */
using Newtonsoft.Json.Linq;

namespace Updater
{
    public class Translator
    {
        public static string TranslationFile { get; } = @"C:\id-Solutions\translator.json";

        /// <summary>
        /// The whole translation file, or an empty object when there is none
        /// </summary>
        public static JObject ReadTranslationFile()
        {
            return File.Exists(TranslationFile) ? JObject.Parse(File.ReadAllText(TranslationFile)) : new JObject();
        }

        /// <summary>
        /// Language code to display name, for each language in the translation file
        /// </summary>
        public Dictionary<string, string> GetLanguages()
        {
            return ReadTranslationFile().Properties().ToDictionary(language => language.Name, language => (string)language.Value["name"]);
        }
    }
}
