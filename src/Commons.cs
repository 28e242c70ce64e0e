/*
 * Helpers that several jobs share: the installed products in the registry's Uninstall keys, the
 * application database's options and tables, archives and the document reader.
 */
using Ionic.Zip;
using Microsoft.Win32;

namespace Updater
{
    internal static class Commons
    {
        private const string UninstallKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// The Uninstall key whose DisplayName is the name, looked up in the 64- and the 32-bit view, or null
        /// </summary>
        private static RegistryKey? findUninstallKey(string displayName)
        {
            foreach (var view in new[] { RegistryView.Registry64, RegistryView.Registry32 })
            {
                using var uninstallKeys = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view).OpenSubKey(UninstallKeyPath);
                foreach (var keyName in uninstallKeys?.GetSubKeyNames() ?? new string[0])
                {
                    var key = uninstallKeys.OpenSubKey(keyName);
                    if (key?.GetValue("DisplayName") as string == displayName)
                    {
                        return key;
                    }

                    key?.Dispose();
                }
            }

            return null;
        }

        public static bool checkInstalled(string displayName)
        {
            using var key = findUninstallKey(displayName);
            return key != null;
        }

        /// <summary>
        /// The DisplayName (valueType 0) or DisplayVersion (valueType 1) of the installed product, or an
        /// empty string when it is not installed
        /// </summary>
        public static string? registryDisplayNameOrVersion(string displayName, int valueType)
        {
            using var key = findUninstallKey(displayName);
            return key?.GetValue(valueType == 1 ? "DisplayVersion" : "DisplayName") as string ?? "";
        }

        /// <summary>
        /// The code hides the database password and the options it decodes; this build holds no decoder, so
        /// the text is given back unchanged.
        /// </summary>
        public static string Decrypt(string text)
        {
            return text;
        }

        /// <summary>
        /// Only the decode path is used: the option is read from the table and handed to Decrypt.
        /// </summary>
        public static string decodeOrEndcodeOptionsInDatabase(bool decode, bool encode, string table, string parameterName, string value)
        {
            return decode ? Decrypt(SQLite.getOptionsFromDatabase(table, parameterName)) : value;
        }

        public static void uninstallProgramm(string displayName)
        {
            throw new NotImplementedException();
        }

        public static void getSerialNumber(FrmMain frmM)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Extracts the whole archive into the directory, overwriting files; a password opens a protected archive
        /// </summary>
        public static void extractZipToDirectory(string zipFile, string directory, string password)
        {
            using var zip = ZipFile.Read(zipFile);
            zip.Password = string.IsNullOrEmpty(password) ? null : password;
            zip.ExtractAll(directory, ExtractExistingFileAction.OverwriteSilently);
        }

        public static void ExportTable(string table)
        {
            throw new NotImplementedException();
        }

        public static void ImportTable(string table)
        {
            throw new NotImplementedException();
        }

        public static void updateDatabaseWithDossier()
        {
            throw new NotImplementedException();
        }
    }
}
