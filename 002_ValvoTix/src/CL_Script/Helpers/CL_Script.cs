using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CL_Script.Components;
using MySql.Data.MySqlClient;
using ValvoTix;

namespace CL_Script.Helpers
{
    // Помощники сценариев: сообщения, общая коллекция значений, команды на соединении MySQL программы, элемент управления диалогом
    public static class CL_Script
    {
        // ошибка последней команды БД (null - команда выполнена)
        public static Exception DBCommandException;
        /// <summary>
        /// Shared by every script for the life of the process. Setting a name again replaces its
        /// value.
        /// </summary>
        private static readonly Dictionary<String, Object> Collection = new Dictionary<String, Object>();

        public static void MBox(String Text)
        {
            MessageBox.Show(Text);
        }

        public static DialogResult MBoxRU(String Text, String Caption, MessageBoxButtons Buttons, MessageBoxIcon Icon)
        {
            return MessageBox.Show(Text, Caption, Buttons, Icon);
        }

        // значение общей коллекции по имени, null - если его нет
        public static Object DefaultCollection(String Name)
        {
            Object Value;
            return Collection.TryGetValue(Name, out Value) ? Value : null;
        }

        public static void DefaultCollection(String Name, Object Value)
        {
            Collection[Name] = Value;
        }

        // читатель запроса, null при ошибке; соединение закрывается вместе с читателем
        public static MySqlDataReader DBExecuteReader(String SQL)
        {
            // Cleared first, so a caller sees only the error of this call.
            DBCommandException = null;
            MySqlConnection Connection = new MySqlConnection(Data.GetDBConnectionStr());
            try
            {
                Connection.Open();
                // With CloseConnection the reader owns the connection. Closing the reader closes
                // it, so the caller must close the reader.
                return new MySqlCommand(SQL, Connection).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                // On failure no reader owns the connection, so it is closed here.
                Connection.Close();
                DBCommandException = ex;
                return null;
            }
        }

        // первое значение запроса; DBNull - нет строк или ошибка. Server - имя соединения: у программы оно одно
        public static Object DBExecuteScalar(String SQL, String Server = "")
        {
            // ExecuteScalar gives null when there are no rows. That null becomes DBNull.Value, the
            // same result as an error.
            return DBExecute(SQL, Command => Command.ExecuteScalar() ?? DBNull.Value);
        }

        public static void DBExecuteNonQuery(String SQL)
        {
            // The affected row count is dropped. Failures show only in DBCommandException.
            DBExecute(SQL, Command => Command.ExecuteNonQuery());
        }

        private static Object DBExecute(String SQL, Func<MySqlCommand, Object> Execute)
        {
            DBCommandException = null;
            try
            {
                // The connection is disposed when the command returns or throws.
                using (MySqlConnection Connection = new MySqlConnection(Data.GetDBConnectionStr()))
                {
                    Connection.Open();
                    return Execute(new MySqlCommand(SQL, Connection));
                }
            }
            catch (Exception ex)
            {
                DBCommandException = ex;
                return DBNull.Value;
            }
        }

        // показывает элемент модальным окном, пока он не скрыт или кнопка с DialogResult не закрыла окно;
        // итог окна - в DialogResult коллекции "Dialog"
        public static void ShowDialogControl(Control C, String Caption)
        {
            // The client area takes the control's size before Dock.Fill stretches the control to
            // the window.
            XtraForm F = new XtraForm { Text = Caption, ClientSize = C.Size, StartPosition = FormStartPosition.CenterScreen };
            C.Dock = DockStyle.Fill;
            C.Visible = true;
            F.Controls.Add(C);
            // Hiding the control closes the window. The F.Visible check skips the VisibleChanged
            // raised while the window itself is closing.
            EventHandler Hidden = (s, e) => { if (!C.Visible && F.Visible) F.Close(); };
            C.VisibleChanged += Hidden;
            F.ShowDialog();
            // Removed so that a kept control no longer refers to this window.
            C.VisibleChanged -= Hidden;
            // The result is recorded only when scripts stored a dictionary under "Dialog".
            if (DefaultCollection("Dialog") is Dictionary<String, Object> D) { D["DialogResult"] = F.DialogResult; }
        }

        // закрывает окно элемента; элемент с KeepTextProperties остаётся со своими значениями, иначе освобождается с окном
        public static void CloseDialogControl(Control C)
        {
            Form F = C.FindForm();
            if (F == null) { return; }
            // A kept control is taken out of the window first, so disposing the window does not
            // dispose it.
            if (ControlExtensions.KeptControls.Remove(C)) { F.Controls.Remove(C); }
            F.Dispose();
        }
    }
}

namespace CL_Script.Components
{
    public static class ControlExtensions
    {
        /// <summary>
        /// CloseDialogControl removes the entry when it detaches the control.
        /// </summary>
        internal static readonly HashSet<Control> KeptControls = new HashSet<Control>();

        // элемент и его тексты остаются после закрытия его диалога (CloseDialogControl)
        public static void KeepTextProperties(this Control C)
        {
            KeptControls.Add(C);
        }

        // свойства элемента: сам элемент, его открытые свойства хранят введённые значения
        public static Object GetControlProperties(this Control C)
        {
            return C;
        }
    }
}
