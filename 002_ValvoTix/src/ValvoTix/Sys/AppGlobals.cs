namespace ValvoTix
{
    using MySql.Data.MySqlClient;

    using System;
    using System.Data;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Глобальные значения сеанса: главное окно, текущий пользователь, группы компании и завода, сохранённые размеры панели навигации
    /// </summary>
    public static class AppGlobals
    {
        public class UserInfo
        {
            public string UserName = "";
            public string Mac = "";
        }

        /// <summary>
        /// Сохранённые настройки окна: ширина и положение панели навигации ("" - положение по умолчанию)
        /// </summary>
        public class BaoCunSet
        {
            public int MainNaiYueBiao_Width = 220;
            public string MainNaiYueBiao_X = "";
            public string MainNaiYueBiao_Y = "";
        }

        public static Sys_MainForm MainForm;
        public static Icon MainIcon;
        public static UserInfo CurrentUser = new UserInfo();
        public static int FactoryGroupID;
        public static int _CompanyGroupID;
        public static Size MainNaiYueBiao_Size = new Size(220, 400);
        public static BaoCunSet _BaoCunSet = new BaoCunSet();
    }

    /// <summary>
    /// Значения из базы данных сеанса
    /// </summary>
    public static class UseValue
    {
        /// <summary>
        /// Первое значение первой строки запроса, "" если строк нет
        /// </summary>
        public static string GetValue(string sql)
        {
            DataTable table = DataTableEx.GetTable(Data.GetDBConnectionStr(), sql, null);
            return table.Rows.Count == 0 ? "" : Convert.ToString(table.Rows[0][0]);
        }

        /// <summary>
        /// База данных группы завода: все группы работают в базе подключения
        /// </summary>
        public static string GetDB(int factoryGroupID)
        {
            return Data.MySQLDBName;
        }
    }

    public static class DataTableEx
    {
        /// <summary>
        /// Таблица результата запроса к MySQL
        /// </summary>
        public static DataTable GetTable(string connectionString, string sql, MySqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, connectionString))
            {
                if (parameters != null) adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);
            }
            return table;
        }
    }

    /// <summary>
    /// Подключение MySQL, база которого задаётся свойством Database
    /// </summary>
    public class MySqlConnectionEx
    {
        private readonly MySqlConnection connection;

        public MySqlConnectionEx(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }

        public string Database
        {
            get { return connection.Database; }
            set
            {
                if (connection.State == ConnectionState.Open) connection.ChangeDatabase(value);
                else connection.ConnectionString = new MySqlConnectionStringBuilder(connection.ConnectionString) { Database = value }.ConnectionString;
            }
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open() { connection.Open(); }

        public void Close() { connection.Close(); }

        public MySqlTransaction BeginTransaction() { return connection.BeginTransaction(); }

        public static implicit operator MySqlConnection(MySqlConnectionEx connection) { return connection.connection; }
    }

    /// <summary>
    /// Журнал ключей (узлов навигации), выбранных на каждой странице главного окна
    /// </summary>
    public static class LoadDataView
    {
        private static readonly DataTable keysLog = CreateKeysLog();

        private static DataTable CreateKeysLog()
        {
            DataTable log = new DataTable("KeysLog");
            log.Columns.Add("Page", typeof(string));
            log.Columns.Add("Key", typeof(string));
            log.Columns.Add("Time", typeof(DateTime));
            return log;
        }

        /// <summary>
        /// Записывает ключ для страницы и возвращает журнал этой страницы
        /// </summary>
        public static DataTable CurrentKeysLog(Form page, string key)
        {
            if (!string.IsNullOrEmpty(key)) keysLog.Rows.Add(page.Text, key, DateTime.Now);
            DataView view = new DataView(keysLog, "Page = '" + page.Text.Replace("'", "''") + "'", "Time", DataViewRowState.CurrentRows);
            return view.ToTable();
        }
    }

    /// <summary>
    /// Форма ввода: в этой программе её ничто не открывает, закрывать нечего
    /// </summary>
    public static class CL_InputForm
    {
        public static void Dispose()
        {
        }
    }

    public static class CryptoExtensions
    {
        /// <summary>
        /// Расшифровка строки Base64: ключ и вектор - первые 8 байт ключа
        /// </summary>
        public static string DecryptString(this DESCryptoServiceProvider des, string encrypted, string key)
        {
            byte[] keyBytes = new byte[8];
            Array.Copy(Encoding.UTF8.GetBytes(key), keyBytes, Math.Min(8, Encoding.UTF8.GetByteCount(key)));
            using (ICryptoTransform decryptor = des.CreateDecryptor(keyBytes, keyBytes))
            {
                byte[] data = Convert.FromBase64String(encrypted);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
