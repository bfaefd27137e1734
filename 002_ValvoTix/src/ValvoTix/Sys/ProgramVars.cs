using System;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace ValvoTix
{
    /// <summary>
    /// Глобальные переменные программы: запросы к настройкам, схема и псевдоним текущей базы, папка установки
    /// </summary>
    public static class ProgramVars
    {
        public static SysSettings sys_Settings = new SysSettings();

        /// <summary>
        /// Схема (база данных) подключения
        /// </summary>
        public static string SchemaPrefix { get { return Data.MySQLDBName; } }

        /// <summary>
        /// Псевдоним текущей базы: база группы завода сеанса
        /// </summary>
        public static string CurrentDBAlias { get { return UseValue.GetDB(AppGlobals.FactoryGroupID); } }

        /// <summary>
        /// Папка, из которой запущена программа
        /// </summary>
        public static string InstallPath = AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// Запросы к таблицам настроек системы
    /// </summary>
    public class SysSettings
    {
        /// <summary>
        /// Первое значение первой строки запроса; значение по умолчанию, если строк нет или значение пусто
        /// </summary>
        public string DefaultValueSQLQuery(string SQL, string DefaultValue)
        {
            DataTable table = DataTableEx.GetTable(Data.GetDBConnectionStr(), SQL, null);
            return table.Rows.Count == 0 || table.Rows[0][0] == DBNull.Value ? DefaultValue : Convert.ToString(table.Rows[0][0]);
        }

        /// <summary>
        /// Таблица результата запроса под заданным именем
        /// </summary>
        public DataTable GetTable(string SQL, string TableName)
        {
            DataTable table = DataTableEx.GetTable(Data.GetDBConnectionStr(), SQL, null);
            table.TableName = TableName;
            return table;
        }

        /// <summary>
        /// Выполняет запрос; ошибку показывает с именем запроса, если запрос не тихий
        /// </summary>
        public void ExecQuery(string SQL, string QueryName, bool Silent = false)
        {
            try
            {
                using (MySqlConnection connection = new MySqlConnection(Data.GetDBConnectionStr()))
                {
                    connection.Open();
                    new MySqlCommand(SQL, connection).ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                if (!Silent) MessageBox.Show(ex.Message, QueryName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
