/*
 * Holds one SQL Server connection built from four text inputs on Program.serv when a DataBase
 * object is created, and lets callers open, close or fetch it. Open and close check the current
 * state first, so repeated calls do nothing.
 */
using System.Data;
using System.Data.SqlClient;

namespace AutoService
{
    class DataBase
    {
        public void openConnection()
        {
            if(sqlConnection.State == ConnectionState.Closed)
            {
                sqlConnection.Open();
            }
        }
        public void closeConnection()
        {
            if (sqlConnection.State == ConnectionState.Open)
            {
                sqlConnection.Close();
            }
        }
        /// <summary>
        /// Built in the field initializer, so text changed after construction only affects DataBase
        /// objects created later.
        /// </summary>
        SqlConnection sqlConnection = new SqlConnection(BuildConnectionString());
        public SqlConnection GetConnection()
        {
            return sqlConnection;
        }
        static string BuildConnectionString()
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            // The ?? fallbacks keep each builder property from being assigned null.
            builder.DataSource = Program.serv.txtServer.Text ?? "";
            builder.InitialCatalog = Program.serv.txtBase.Text ?? "";
            builder.UserID = Program.serv.txtLogin.Text ?? "";
            builder.Password = Program.serv.txtPassword.Text ?? "";
            return builder.ConnectionString;
        }
    }
}
