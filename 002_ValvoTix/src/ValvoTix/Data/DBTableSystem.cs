/*
 * Keeps an in-memory, size-capped log of database queries: execlogAdd appends an open row stamped
 * with its start time, and either execlogUpd overload later closes the newest open row of the same
 * owner with a finish time and result. Both steps lock the shared ExecLog table, so calls from
 * several threads do not interleave. An update with no earlier matching add changes nothing.
 */
namespace ValvoTix {
    using System;
    using System.Data;

    /// <summary>
    /// Журнал запросов к базе данных: кто выполнил запрос, тип запроса, текст, показывать ли ошибку, время и результат.
    /// </summary>
    public static class DBTableSystem {
        /// <summary>
        /// Cap on logged rows; at 1000 rows, adding one more first drops the oldest, so the count
        /// stays at 1000.
        /// </summary>
        public static int ExecLogMaxRows = 1000;
        public static DataTable ExecLog = CreateExecLog();

        private static DataTable CreateExecLog() {
            DataTable log = new DataTable("ExecLog");
            log.Columns.Add("Owner", typeof(string));
            log.Columns.Add("Type", typeof(string));
            log.Columns.Add("Query", typeof(string));
            log.Columns.Add("ShowError", typeof(bool));
            log.Columns.Add("Started", typeof(DateTime));
            log.Columns.Add("Finished", typeof(DateTime));
            log.Columns.Add("Result", typeof(string));
            return log;
        }

        /// <summary>Начало запроса: owner - кто выполняет, queryType - тип запроса, query - текст запроса, showError - показывать ли ошибку</summary>
        public static void execlogAdd(ref string owner, ref string queryType, ref string query, ref bool showError) {
            lock (ExecLog) {
                if (ExecLog.Rows.Count >= ExecLogMaxRows) {
                    ExecLog.Rows.RemoveAt(0);
                }
                // DBNull in Finished marks the row as still open for Finish to find.
                ExecLog.Rows.Add(owner, queryType, query, showError, DateTime.Now, DBNull.Value, DBNull.Value);
            }
        }

        /// <summary>Завершение запроса с результатом result</summary>
        public static void execlogUpd(ref string owner, ref bool showError, ref string result) {
            Finish(owner, result);
        }

        /// <summary>Завершение запроса, вернувшего таблицу</summary>
        public static void execlogUpd(ref string owner, ref string queryType, ref string query) {
            Finish(owner, "");
        }

        private static void Finish(string owner, string result) {
            lock (ExecLog) {
                // Scans newest first, so if one owner has two open queries, the later one is
                // closed first.
                for (int i = ExecLog.Rows.Count - 1; i >= 0; i--) {
                    DataRow row = ExecLog.Rows[i];
                    if (Equals(row["Owner"], owner) && row["Finished"] == DBNull.Value) {
                        row["Finished"] = DateTime.Now;
                        row["Result"] = result;
                        return;
                    }
                }
            }
        }
    }
}
