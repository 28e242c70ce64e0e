/*
 * Helpers that several jobs share: the installed products in the registry's Uninstall keys, the
 * application database's options and tables, archives and the document reader.
 */
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using DocumentReaderStandIn;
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

        /// <summary>
        /// Runs the uninstall command recorded in the product's Uninstall key quietly and waits for it; a
        /// product that is not installed is left alone
        /// </summary>
        public static void uninstallProgramm(string displayName)
        {
            string command;
            using (var key = findUninstallKey(displayName))
            {
                command = key?.GetValue("UninstallString") as string;
            }

            if (string.IsNullOrEmpty(command))
            {
                return;
            }

            // The program is the quoted or the first word of the command, the rest its arguments
            int end = command.StartsWith("\"") ? command.IndexOf('"', 1) : command.IndexOf(' ');
            string fileName = end < 0 ? command : command.Substring(0, end).Trim('"');
            string arguments = end < 0 ? "" : command.Substring(end + 1).Trim();

            using var process = Process.Start(new ProcessStartInfo(fileName, arguments + " /qn") { UseShellExecute = false, CreateNoWindow = true });
            process.WaitForExit();
        }

        /// <summary>
        /// Asks the document reader for its serial number, logs it and then reads the licence, which needs it
        /// </summary>
        public static void getSerialNumber(FrmMain frmM)
        {
            string serialNumber = DocumentReader.GetSerialNumber();
            FrmMain.scannerConnected = serialNumber != null;
            FrmMain.RegulaScannerSerialNumber = serialNumber ?? String.Empty;
            frmM.AppendTextBox(Environment.NewLine + DateTime.Now + " - " +
                               (FrmMain.scannerConnected ? "Scanner verbunden, Seriennummer " + serialNumber : "Kein Scanner verbunden"));

            License.readLicense();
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

        /// <summary>
        /// The table of FrmMain that keeps the rows of a database table across a reinstall
        /// </summary>
        private static DataTable keptTable(string table)
        {
            return table switch
            {
                "UserConfiguration" => FrmMain.userConfigTable,
                "OasisBlacklist" => FrmMain.blacklistTable,
                _ => FrmMain.dossiersTable
            };
        }

        /// <summary>
        /// Saves the rows of a table of the application database in FrmMain; a table that cannot be read
        /// keeps no rows
        /// </summary>
        public static void ExportTable(string table)
        {
            DataTable kept = keptTable(table);
            kept.Reset();
            try
            {
                kept.Load(new SQLiteQuery("SELECT * FROM \"" + table + "\"").getValues().CreateDataReader());
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Writes the saved rows into the newly installed database; a row with the key of one that the new
        /// database already holds replaces it
        /// </summary>
        public static void ImportTable(string table)
        {
            DataTable kept = keptTable(table);
            if (kept.Rows.Count == 0)
            {
                return;
            }

            var columns = kept.Columns.Cast<DataColumn>().ToList();
            string sql = "INSERT OR REPLACE INTO \"" + table + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.ColumnName + "\"")) +
                         ") VALUES (" + string.Join(", ", columns.Select(c => "@" + c.Ordinal)) + ")";

            using var connection = DBUtils.GetDBConnection();
            connection.Open();
            using var transaction = connection.BeginTransaction();
            foreach (DataRow row in kept.Rows)
            {
                using var command = new SQLiteCommand(sql, connection, transaction);
                columns.ForEach(c => command.Parameters.AddWithValue("@" + c.Ordinal, row[c]));
                command.ExecuteNonQuery();
            }

            transaction.Commit();
        }

        /// <summary>
        /// Brings the imported dossiers in line with the dossier folders that were kept: the database keeps
        /// only the dossiers whose folder (the Path column, under C:\RD) still exists, so that it lists no
        /// dossier without its files.
        /// </summary>
        public static void updateDatabaseWithDossier()
        {
            using var connection = DBUtils.GetDBConnection();
            connection.Open();
            foreach (DataRow row in FrmMain.dossiersTable.Rows)
            {
                if (!Directory.Exists(row["Path"].ToString()))
                {
                    using var command = new SQLiteCommand("DELETE FROM Dossiers WHERE Path = @path", connection);
                    command.Parameters.AddWithValue("@path", row["Path"]);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
