using System.Data.SQLite;

namespace Updater
{ 

    internal class DBSQLServerUtils
    {
        /// <summary>
        /// Create SQLite connection for SDK database
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="database"></param>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="checkedOrChangedPassword"></param>
        /// <returns></returns>
        public static SQLiteConnection GetDBConnection(string datasource, string database, string username, string password, bool checkedOrChangedPassword = true)
        {
            string connString = "";
            if(checkedOrChangedPassword == false) // Passport DB password is null so dont use password for connecting
            {
                 connString = "Data Source=" + database + ";";
            }
            else
            {
                connString = "Data Source=" + database + ";Password = " + password + ";";
            }

            SQLiteConnection conn = new SQLiteConnection(connString);
            return conn;
        }
    }
}
