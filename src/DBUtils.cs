/*
 * Builds an unopened SQLite connection to the local application database at a fixed path, passing
 * the decrypted password to DBSQLServerUtils.
 */
using System.Data.SQLite;

namespace Updater
{
    internal class DBUtils
    {
        /// <summary>
        /// Create SQLite connection for the local application database
        /// </summary>
        /// <param name="checkedOrChangedPassword"></param>
        /// <returns></returns>
        public static SQLiteConnection GetDBConnection(bool checkedOrChangedPassword = true)
        {
            string datasource = "";
            string database = "C:\\id-Solutions\\MIDETOR DB\\MIDETOR.db";
            string username = "";
            string password = Commons.Decrypt("");

            // When checkedOrChangedPassword is false, the connection string holds only the Data
            // Source, without the password.
            return DBSQLServerUtils.GetDBConnection(datasource, database, username, password, checkedOrChangedPassword);
        }
    }
}
