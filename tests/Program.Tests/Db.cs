using System.Configuration;
using MySql.Data.MySqlClient;
using ValvoTix;

namespace Program.Tests
{
    /// <summary>The ValvoTix database as App.config names it (MariaDB started by the README's scripts).</summary>
    static class Db
    {
        /// <summary>
        /// Builds a new builder on each get, so a caller cannot change the configured settings.
        /// </summary>
        public static MySqlConnectionStringBuilder Settings
        {
            get { return new MySqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["ValvoTix"].ConnectionString); }
        }

        /// <summary>Points ValvoTix's data layer at MariaDB, as the program sets it: DBType 1, MySQL.</summary>
        public static void Use(string password = null)
        {
            var b = Settings;
            // A test can pass another password; null keeps the one App.config gives.
            Data.SetDBConnectionStr(1, "", "", "", false, "", "", b.Server, b.Database, b.UserID, password ?? b.Password);
        }

        public static object Scalar(string sql)
        {
            // Uses its own connection, so setup and checks do not go through the data layer under
            // test.
            using (var connection = new MySqlConnection(Settings.ConnectionString))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }
}
