/*
 * Reads and writes the key=value lines of an ini file in managed code. Sections are not told apart:
 * a key is found in whichever section holds it, and a new key is added at the end of the file.
 */
namespace Updater
{
    public class IniFile
    {
        private readonly string path;

        public IniFile(string iniPath)
        {
            path = iniPath;
        }

        private static int indexOfKey(List<string> lines, string key)
        {
            return lines.FindIndex(line => line.IndexOf('=') > 0 &&
                                           string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), key, StringComparison.OrdinalIgnoreCase));
        }

        private List<string> readLines()
        {
            return File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
        }

        /// <summary>
        /// The value of the key, or an empty string when the file or the key does not exist
        /// </summary>
        public string Read(string key)
        {
            var lines = readLines();
            int index = indexOfKey(lines, key);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets the key to the value, creating the file when it does not exist
        /// </summary>
        public void Write(string key, string value)
        {
            var lines = readLines();
            int index = indexOfKey(lines, key);
            if (index < 0)
            {
                lines.Add(key + "=" + value);
            }
            else
            {
                lines[index] = key + "=" + value;
            }

            File.WriteAllLines(path, lines);
        }
    }
}
