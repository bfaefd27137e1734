/*
 * Static data-access layer that keeps one shared connection to either an Access database over OLE
 * DB or a MySQL server, chosen by the IsOleDb flag. SetDBConnectionStr and CreateConnection store
 * the settings, and GetDBConnectionStr turns them into a connection string each time
 * ConnectionOpen runs. DBRequest, DBRequestWithParam and DBRequestWithParamDT each call
 * ConnectionOpen first, which replaces the previous connection. They catch their own exceptions
 * and report them through DevExpress message boxes. DBRequestWithParam and DBRequestWithParamDT
 * record each call through DBTableSystem.execlogAdd before running and execlogUpd after it. All
 * state lives in public static fields, so every caller shares the same connection, adapters, last
 * table and last inserted id.
 */
namespace ValvoTix {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using MySql.Data.MySqlClient;

    public class Data {
        /// <summary>
        /// Holds the table from the most recent next-id lookup in DBRequestWithParam and is
        /// overwritten on each such call; DBRequestWithParamDT declares its own local of the same
        /// name.
        /// </summary>
        public static System.Data.DataTable dt;
        /// <summary>
        /// Selects the backend: true routes every open, close and query through OleConnection,
        /// false through MySqlConnect. CreateConnection derives it from DBType (0 gives true, 1
        /// gives false), while SetDBConnectionStr sets it directly.
        /// </summary>
        public static bool IsOleDb = true;
        public static OleDbConnection OleConnection;
        public static OleDbDataAdapter OleAdapter;
        public static MySqlConnection MySqlConnect;
        public static MySqlDataAdapter MySqlAdapter;
        public static System.Data.Common.DbConnection BaseConnection;
        public static System.Data.Common.DbDataAdapter BaseAdapter;
        public static System.Data.Common.DbCommand BaseCommand;
        public static System.Data.Common.DbParameter par;
        /// <summary>
        /// Records whether the last ConnectionOpen succeeded. ConnectionClose touches the
        /// connection objects only when this is Open, so it does nothing before the first
        /// successful open.
        /// </summary>
        public static ConnectionState PrevState = ConnectionState.Closed;
        /// <summary>
        /// When non-empty, DBRequest deletes every occurrence of this text from queries while
        /// DBType is 0.
        /// </summary>
        public static string top1 = "";
        public static string limit1 = "";
        /// <summary>
        /// 0 turns on the text normalisation in DBRequest, and 1 leaves queries untouched.
        /// CreateConnection maps this value onto IsOleDb.
        /// </summary>
        public static int DBType = 0;
        public static string AccessDBFileName = "";
        public static string MSSQLServerName = "";
        public static string MSSQLDBName = "";
        public static string MSSQLLogin = "";
        public static string MSSQLPassword = "";
        //MySQL
        public static string MySQLServerName = "";
        public static string MySQLDBName = "";
        public static string MySQLLogin = "";
        public static string MySQLPassword = "";
        public static string CurrDBName = "";
        /// <summary>
        /// {0} receives AccessDBFileName and {1} the database password; GetDBConnectionStr uses
        /// this Jet template on 32-bit systems and the ACE template below on 64-bit ones.
        /// </summary>
        public static string AccessConnectionStrTemplate_32bit = "Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password={1};Data Source={0};Persist Security Info=True";
        public static string AccessConnectionStrTemplate_64bit = "Provider=Microsoft.ACE.OLEDB.12.0;Jet OLEDB:Database Password={1};Data Source={0};Persist Security Info=True";
        public static string HostingDemoServerName = "excel11.more.net,28482";
        /// <summary>
        /// Set after every MySQL command in DBRequestWithParam; it keeps its previous value on the
        /// Access path or when reading the id fails.
        /// </summary>
        public static string LastID = "";

        /// <summary>
        /// Closes whatever was open, then builds a new connection object from the current settings,
        /// so each query works on a fresh connection. On failure a dialog is shown, nothing is
        /// thrown, and PrevState becomes Closed.
        /// </summary>
        public static void ConnectionOpen() {
            try {
                ConnectionClose();
                if (IsOleDb) {
                    OleConnection = new OleDbConnection(GetDBConnectionStr());
                    OleConnection.Open();
                } else {
                    MySqlConnect = new MySqlConnection(GetDBConnectionStr());
                    MySqlConnect.Open();
                }
                PrevState = System.Data.ConnectionState.Open;
            } catch (Exception exception) {
                // Contains is case-sensitive, so only the lower-case provider name triggers the
                // driver-installation hint; any other failure shows the raw message.
                if (exception.Message.Contains("microsoft.ace.oledb.12.0")) {
                    XtraMessageBox.Show("MS Access 2007 не установлен." + Environment.NewLine + "Пожалуйста, скачайте и установите «2010 Office system Driver: Components for Accessand Excel» по адресу " + Environment.NewLine + "https://www.microsoft.com/en-gb/download/details.aspx?id=13255:32", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } else {
                    XtraMessageBox.Show(exception.Message, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                PrevState = System.Data.ConnectionState.Closed;
            }
        }

        /// <summary>
        /// PrevState is not reset here, so repeated calls are possible; the State checks keep an
        /// already closed connection from being closed again.
        /// </summary>
        public static void ConnectionClose() {
            if (PrevState == System.Data.ConnectionState.Open) {
                if (IsOleDb) {
                    if (OleConnection.State != System.Data.ConnectionState.Closed) {
                        OleConnection.Close();
                    }
                } else {
                    if (MySqlConnect.State != System.Data.ConnectionState.Closed) {
                        MySqlConnect.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Replace works on non-overlapping matches, so one pass is not enough. For example,
        /// "{0}{0}{0}" becomes "{0}{0}" on the first pass and "{0}" on the second.
        /// </summary>
        public static string ConvertSharpSQL(string query) {
            while (query.Contains("{0}{0}")) {
                query = query.Replace("{0}{0}", "{0}");
            }

            return query;
        }

        /// <summary>
        /// Rewrites Access-style SQL text into MySQL syntax, but only when IsOleDb is false; on the
        /// Access path the query is returned unchanged. Each Replace sees the output of the ones
        /// before it, so the order of the steps matters.
        /// </summary>
        public static string ConvertAccessToSQL(string query) {
            if (!IsOleDb) {
                query = query.Replace("[", "`");
                query = query.Replace("]", "`");
                query = query.Replace("#", "'");
                query = query.Replace("Не √", "!= ");
                query = query.Replace("Ќе №", "!= ");
                query = query.Replace("№", "= ");
                // "&&" becomes a space before double spaces become " AND ", so "a && b" turns into
                // "a   b" and then "a AND  b". Any double space already present anywhere in the
                // query also becomes AND.
                query = query.Replace("&&", " ");
                query = query.Replace("  ", " AND ");
                query = query.Replace("От {", " ");
                if (query.IndexOf("Ј¬“ќ¬≈ЉѕЋ≈ и") >= 0) {
                    query = query.Replace("RIGHT(`PL_LIST`.`CODE`, 2) <= ", ""); //Исправление для подбора первого свободного кода в списке
                }
                query = query.Replace("SELECT -", "SELECT ");
                // When either marker appears, every quote followed by a space gains a semicolon,
                // splitting the text into separate statements.
                if (query.Contains("Word¬ерси¤ '97-02") || query.Contains("Convert")) {
                    query = query.Replace("' ", "'; ");
                }

                query = query.Replace("`CODE` = #", "`CODE` = '");
                query = query.Replace("DateTimeValueChanged(object sender, EventArgs e)Object", "");
                query = query.Replace("`Код органи<ации`", "`Код`");
                query = query.Replace("`OrgValue`.`SYSTEM_ID`", "`SYSTEM_ID`");

                query = query.Replace("`PERIOD` =  *", "`PERIOD` =  '*'");
                query = query.Replace("`PERIOD` = пусто", "`PERIOD` = ''");
                query = query.Replace("`DEL_UP_ID` "," `UP_ID` ");
                // Selects of CODE from PRPrice get an extra TYPE = 0 condition in front of the
                // FORM_ID filter.
                if (query.Contains("SELECT `CODE` FROM `PRPrice`")) {
                    query = query.Replace("WHERE `FORM_ID`","WHERE  `TYPE` = 0 and  `FORM_ID`");
                }
            }
            return query;
        }

        /// <summary>
        /// Returns a string rather than throwing. The value is the affected-row count for INSERT,
        /// UPDATE, DELETE or an empty queryType, the scalar text (or "NULL") for other queries, the
        /// next id for the MAX(ID)+1 form, error text on a reported failure, or an empty string
        /// when the failure is suppressed.
        /// </summary>
        public static string DBRequestWithParam(string query, string owner, string queryType, bool showError) {
            string returned_value = "";
            // Placeholders are expanded before execlogAdd runs, so the logged text matches the
            // text that is executed.
            query = query.Replace("{$}", Environment.NewLine);
            query = query.Replace("{mojo}", "'");
            if (query.StartsWith("/")) {
                query = query.Remove(0, 1);
            }

            DBTableSystem.execlogAdd(ref owner, ref queryType, ref query, ref showError);
            try {
                try {
                    // A queryType longer than 30 characters is either the next-id form or gets cut
                    // to its first 11 characters. That cut makes "INSERT INTO `T` (...)" into
                    // "INSERT INTO" and "UPDATE `ORDERS` SET" into "UPDATE `ORD", which still
                    // passes the StartsWith("UPDATE `") test.
                    if (queryType.Length > 30) {
                        if (queryType.Substring(0, 31) == "SELECT ISNULL(MAX(`ID`), 0) + 1") {
                            int id =0;
                            // The next-id form runs the query through DBRequest and returns the
                            // first cell as an integer, or 0 when there are no rows. It logs and
                            // returns early without touching the connection here.
                            dt = DBRequest(query, true);
                            if (dt.Rows.Count == 0) {
                                id = 0;
                            } else {
                                id = Convert.ToInt32(dt.Rows[0][0]);
                            }
                            returned_value = id.ToString();
                            DBTableSystem.execlogUpd(ref owner, ref showError, ref returned_value);
                            return returned_value;
                        }
                        queryType = queryType.Substring(0, 11);
                    }
                    // If opening failed inside ConnectionOpen, the State check below tries Open
                    // once more, and a second failure lands in the catch.
                    ConnectionOpen();
                    if (IsOleDb) {
                        if (OleConnection.State == System.Data.ConnectionState.Closed) {
                            OleConnection.Open();
                        }
                        OleDbCommand command = new OleDbCommand(query, OleConnection);
                        OleAdapter = new OleDbDataAdapter(command);
                        // Unlike the MySQL branch, trailing spaces are trimmed before comparing
                        // with "INSERT INTO". Any type not matched here is run with ExecuteScalar.
                        if (queryType.TrimEnd() == "INSERT INTO" || queryType.StartsWith("UPDATE `") || queryType == "DELETE FROM" || queryType == "") {
                            returned_value = command.ExecuteNonQuery().ToString();
                        } else {
                            object scalar = command.ExecuteScalar();
                            returned_value = scalar == null ? "NULL" : scalar.ToString();
                        }
                    } else {
                        if (MySqlConnect.State == System.Data.ConnectionState.Closed) {
                            MySqlConnect.Open();
                        }

                        MySqlCommand command = new MySqlCommand(query, MySqlConnect);
                        MySqlAdapter = new MySqlDataAdapter(command);
                        if (queryType == "INSERT INTO" || queryType.StartsWith("UPDATE `") || queryType == "DELETE FROM" || queryType == "") { // типовые обработки для ассинхронных запросов 
                            try {
                                // On MySQL a failed non-query yields an empty string instead of
                                // reaching the error dialog below.
                                returned_value = command.ExecuteNonQuery().ToString();
                            } catch (Exception) { //непонятное место, добавлено после перехода на MySQL
                                returned_value = "";
                            }
                        } else {
                            object scalar = command.ExecuteScalar();
                            returned_value = scalar == null ? "NULL" : scalar.ToString();
                        }
                        try {
                            // LastInsertedId is read after every command type, not only inserts.
                            LastID = command.LastInsertedId.ToString();
                        } catch (Exception) {
                        }
                    }

                } catch (Exception exception) {
                    // The two listed messages are suppressed silently and returned_value keeps its
                    // prior value. Any other failure replaces returned_value with error text, so
                    // the caller receives that text instead of a count, and with showError the
                    // query, message and stack trace are shown.
                    if (exception.Message != "Solution counting did not complete in the given time, please try again." && !exception.Message.Contains("You have an error in your SQL syntax; check the manual that corresponds to your")) {
                        returned_value = "Ошибка запроса. Запрос в базу данных не выполнен: InsertQueryCommand.ExecuteReader ругается на запрос для t= " + Environment.NewLine + Environment.NewLine + " " + query;
                        if (showError) {
                            XtraMessageBox.Show(returned_value + Environment.NewLine + query + Environment.NewLine + exception.Message + Environment.NewLine + exception.ToString(), "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            } catch (Exception exception) {
                ;
            }
            // The logged outcome is the final returned_value, including error text.
            DBTableSystem.execlogUpd(ref owner, ref showError, ref returned_value);
            return returned_value;
        }

        /// <summary>
        /// Fills a new table through a data adapter and always runs with showError false for
        /// logging. Unlike DBRequest, it does not expand placeholders or rewrite the query text. On
        /// failure it always shows a dialog and returns an empty table, and execlogUpd is skipped.
        /// </summary>
        public static System.Data.DataTable DBRequestWithParamDT(string query, string owner, string queryType) {
            bool showError = false;
            DBTableSystem.execlogAdd(ref owner, ref queryType, ref query, ref showError);
            try {
                ConnectionOpen();
                if (IsOleDb) {
                    OleAdapter = new OleDbDataAdapter(query, OleConnection);
                    System.Data.DataTable dtret = new System.Data.DataTable();
                    OleAdapter.Fill(dtret);
                    DBTableSystem.execlogUpd(ref owner, ref queryType, ref query);
                    return dtret;
                }
                MySqlAdapter = new MySqlDataAdapter(query, MySqlConnect);
                System.Data.DataTable dt = new System.Data.DataTable();
                MySqlAdapter.Fill(dt);
                DBTableSystem.execlogUpd(ref owner, ref queryType, ref query);
                return dt;
            } catch (Exception exception) {
                XtraMessageBox.Show("Не удалось выполнить запрос в таблицу  " + exception.ToString(), "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return new System.Data.DataTable();
            }
        }

        /// <summary>
        /// Returns the first column of the first row as text, or an empty string when there are no
        /// rows. Errors are not shown, and an error produces an empty table, which also gives an
        /// empty string.
        /// </summary>
        public static string DBRequestScalar(string query) {
            DataTable dtl = DBRequest(query, false);
            if (dtl.Rows.Count != 0) {
                return dtl.Rows[0][0].ToString();
            }
            return "";
        }

        /// <summary>
        /// Expands placeholders, normalises the text for DBType 0, then loads the reader's rows
        /// into a new table. Failures return a possibly empty table rather than throwing, except
        /// for the missing-provider case.
        /// </summary>
        public static System.Data.DataTable DBRequest(string query, bool showError) {
            query = query.Replace("{mojo}", "'");
            query = query.Replace("{$}", Environment.NewLine);
            if (query.Contains("Microsoft JET database engine came across")) {
                MessageBox.Show(query);
            }
            switch (DBType) {
                case 0: {
                    query = query.Replace("\n", "\r\n");
                    // Each pass halves runs of dashes, so "--------" goes to "----", then "--",
                    // then "-". A run longer than eight dashes keeps more than one.
                    query = query.Replace("--", "-");
                    query = query.Replace("--", "-");
                    query = query.Replace("--", "-");
                    if (!string.IsNullOrEmpty(top1)) {
                        query = query.Replace(top1, "");
                    }
                    // Applies the same rewrites as ConvertAccessToSQL, plus the SYSTEM_ID spacing
                    // fix below; as there, the order of the steps matters.
                    if (!IsOleDb) {
                        query = query.Replace("[", "`");
                        query = query.Replace("]", "`");
                        query = query.Replace("Не √", "!= ");
                        query = query.Replace("Ќе №", "!= ");
                        query = query.Replace("№", "= ");
                        query = query.Replace("&&", " ");
                        query = query.Replace("#", "'");
                        query = query.Replace("  ", " AND ");
                        query = query.Replace("От {", " ");
                        if (query.IndexOf("Ј¬“ќ¬≈ЉѕЋ≈ и") >= 0) {
                            query = query.Replace("RIGHT(`PL_LIST`.`CODE`, 2) <= ", ""); //Исправление для подбора первого свободного кода в списке
                        }
                        query = query.Replace("SELECT -", "SELECT ");
                        if (query.Contains("Word¬ерси¤ '97-02") || query.Contains("Convert")) {
                            query = query.Replace("' ", "'; ");
                        }

                        query = query.Replace("`CODE` = #", "`CODE` = '");
                        query = query.Replace("DateTimeValueChanged(object sender, EventArgs e)Object", "");
                        query = query.Replace("`Код органи<ации`", "`Код`");
                        query = query.Replace("`OrgValue`.`SYSTEM_ID`", "`SYSTEM_ID`");

                        query = query.Replace("`PERIOD` =  *", "`PERIOD` =  '*'");
                        query = query.Replace("`PERIOD` = пусто", "`PERIOD` = ''");

                        query = query.Replace("`  `SYSTEM_ID`", "`  SYSTEM_ID`");

                        query = query.Replace("`DEL_UP_ID` "," `UP_ID` ");
                        if (query.Contains("SELECT `CODE` FROM `PRPrice`")) {
                            query = query.Replace("WHERE `FORM_ID`", "WHERE  `TYPE` = 0 and  `FORM_ID`");
                        }

                    }

                    break;
                }

                case 1: {
                    break;
                }
            }

            Boolean priznakoshibki = false;
            DataTable dt2 = new DataTable();
            try {
                // The check runs after all rewrites, so a query that is empty at this point
                // returns an empty table without opening a connection.
                if (query == "") {
                    return dt2;
                }

                ConnectionOpen();
                if (IsOleDb) {
                    var command = new OleDbCommand() { Connection = OleConnection, CommandText = query };
                    OleDbDataReader result = command.ExecuteReader();
                    dt2.Load(result);
                } else {
                    var command = new MySqlCommand() { Connection = MySqlConnect, CommandText = query };
                    MySqlDataReader result = command.ExecuteReader();
                    dt2.Load(result);
                }
            } catch (Exception exception) {
                // With showError, the driver hint is shown and the process exits through
                // Environment.Exit(0). Without it, an empty table is returned silently.
                if (exception.Message.Contains(".oledb.12.0")) {
                    if (showError) {
                        XtraMessageBox.Show("MS Access 2007 не установлен." + Environment.NewLine + "Пожалуйста, скачайте и установите «2010 Office system Driver: Components for Accessand Excel» по адресу " + Environment.NewLine + "https://www.microsoft.com/en-gb/download/details.aspx?id=13255:32", "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Environment.Exit(0);
                    }
                } else {
                    // The listed messages set the flag instead of going to the general dialog.
                    // With showError they therefore produce two dialogs: the one here and the one
                    // after the catch.
                    if (exception.Message != "Несовместимый тип ячейки на листе." && !exception.Message.Contains("Too many connections") && !exception.Message.Contains("Microsoft JET database engine") && !exception.Message.Contains("«PERIOD»") && !exception.Message.Contains("BEGIN_DATE") && !exception.Message.Contains("Недостаточно прав доступа")) {
                        if (showError) {
                            XtraMessageBox.Show("Возникла ошибка {Что-то с запросом в БД} Не удалось выполнить запрос на получение данных таблицы. Проверьте правильность выполнения SQL запроса:" + Environment.NewLine + Environment.NewLine + query + Environment.NewLine + Environment.NewLine + exception.ToString() + "Далее с этой проблемой следует обращаться в службу технической поддержки.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    } else {
                        priznakoshibki = true;
                        if (showError) {
                            XtraMessageBox.Show("Возникла новая ошибка {Что-то с запросом в БД} Не удалось выполнить запрос на получение данных таблицы. Проверьте правильность выполнения SQL запроса:" + Environment.NewLine + Environment.NewLine + query + Environment.NewLine + Environment.NewLine + exception.ToString() + "Далее с этой проблемой следует обращаться в службу технической поддержки.", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }

            if (priznakoshibki && showError) {
                XtraMessageBox.Show("Возникла ошибка{ Недостаточно прав доступа на чтение} Не удалось выполнить запрос на получение данных таблицы. Проверьте правильность выполнения SQL запроса:" + query, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return dt2;
        }

        /// <summary>
        /// Only the values 0 and 1 change IsOleDb; any other DBType leaves it as it was. Nothing is
        /// opened here.
        /// </summary>
        public static void CreateConnection() {
            switch (DBType) {
                case 0: {
                    IsOleDb = true;
                    break;
                }

                case 1: {
                    IsOleDb = false;
                    break;
                }
            }
        }

        /// <summary>
        /// The parameters share names with the static fields, which is why each assignment writes
        /// through Data. IsOleDb is stored independently of DBType, so the two can disagree until
        /// CreateConnection is called.
        /// </summary>
        public static void SetDBConnectionStr(int DBType, string AccessDBFileName, string MSSQLServerName, string MSSQLDBName, bool IsOleDb, string MSSQLLogin, string MSSQLPassword, string MySQLServerName, string MySQLDBName, string MySQLLogin, string MySQLPassword) {
            Data.DBType = DBType;
            Data.AccessDBFileName = AccessDBFileName;
            Data.MSSQLServerName = MSSQLServerName;
            Data.MSSQLDBName = MSSQLDBName;
            Data.IsOleDb = IsOleDb;
            Data.MSSQLLogin = MSSQLLogin;
            Data.MSSQLPassword = MSSQLPassword;
            Data.MySQLServerName = MySQLServerName;
            Data.MySQLDBName = MySQLDBName;
            Data.MySQLLogin = MySQLLogin;
            Data.MySQLPassword = MySQLPassword;
        }

        /// <summary>
        /// The Access template is chosen by operating-system bitness, not process bitness. The
        /// MySQL string sets a UTF-8 charset, allows user variables, sets a command timeout of 0
        /// (no limit) and a 600-second connection timeout.
        /// </summary>
        public static string GetDBConnectionStr() {
            if (IsOleDb) {
                return Environment.Is64BitOperatingSystem ? string.Format(AccessConnectionStrTemplate_64bit, AccessDBFileName, Constants.AccessDBPassword) : string.Format(AccessConnectionStrTemplate_32bit, AccessDBFileName, Constants.AccessDBPassword);
            }

            return "Data Source=" + MySQLServerName + ";Initial Catalog=" + MySQLDBName + ";Persist Security Info=True;User ID=" + MySQLLogin + ";Password=" + MySQLPassword + ";CharSet=utf8;Allow User Variables=True;default command timeout=0;Connection Timeout=600;";
        }
    }
}
