/*
 * Reads settings from a SQLite database. getOptionsFromDatabase builds a one-value SELECT for a
 * table and a parameter name and hands it to SQLiteQuery. SQLiteQuery takes its connection from
 * DBUtils when it is constructed, then opens, uses and disposes that connection in a single call.
 * Each SQLiteQuery object therefore serves exactly one GetOneValue or getValues call.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Updater
{
    class SQLite
    {
        public static string getOptionsFromDatabase(string table, string parameterName)
        {
            string returnValue = "";

            string parameter = "";

            // Only these three tables get a key column. Any other table leaves parameter empty, so
            // the SQL text is invalid, the exception is caught, and an empty string is returned.
            if(table == "Configuration" || table == "UserConfiguration")
            {
                parameter = "Parameter_name";
            }
            else if(table == "Actual_Options")
            {
                parameter = "Parameter_name";
            }

            try
            {
                // Doubling the quote characters keeps each name inside its quotes. For
                // Configuration and licensePassword the text becomes SELECT Value FROM
                // "Configuration" WHERE Parameter_name = 'licensePassword'.
                SQLiteQuery query = new SQLiteQuery("SELECT Value FROM \"" + table?.Replace("\"", "\"\"") + "\" " +
                                                    "WHERE " + parameter + " = '" + parameterName?.Replace("'", "''") + "'");

                returnValue = query.GetOneValue();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }

            return returnValue;
        }
    }

    class SQLiteQuery
    {
        SQLiteConnection connection;
        string query;

        public SQLiteQuery(string queryText, bool checkedIfDBIsProtected = true)
        {
            connection = DBUtils.GetDBConnection(checkedIfDBIsProtected);
            query = queryText;
        }

        public string GetOneValue()
        {
            string returnValue = "";

            // The connection is disposed at the end of this block, also when the query fails, so
            // this object cannot run another query; a new SQLiteQuery is needed for each one.
            using (connection)
            {
                connection.Open();

                SQLiteDataReader reader = new SQLiteCommand(query, connection).ExecuteReader();

                reader.Read();

                // After Read on an empty result HasRows is false, so a parameter name with no matching
                // row yields an empty string.
                if (reader.HasRows)
                {
                    returnValue = reader[0].ToString();
                }

                reader.Close();
                connection.Close();
            }

            return returnValue;
        }

        public DataTable getValues()
        {
            DataTable dtable = new DataTable();

            using (connection)
            {
                connection.Open();

                SQLiteDataReader reader = new SQLiteCommand(query, connection).ExecuteReader();

                dtable.Load(reader);

                reader.Close();
                connection.Close();
            }

            return dtable;
        }

        public SQLiteDataReader GetReader()
        {
            connection.Open();

            // The connection stays open for the caller's reads and closes with the reader.
            SQLiteDataReader reader = new SQLiteCommand(query, connection).ExecuteReader(CommandBehavior.CloseConnection);

            return reader;
        }
    }
}
