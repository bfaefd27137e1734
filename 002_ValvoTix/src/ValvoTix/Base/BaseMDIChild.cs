using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using MySql.Data.MySqlClient;

namespace ValvoTix
{
    /// <summary>
    /// Базовая MDI-форма системы: заголовок окна и события загрузки данных, окончания загрузки и закрытия
    /// </summary>
    public class BaseMDIChild : XtraForm
    {
        /// <summary>
        /// Загрузка данных формы (при открытии)
        /// </summary>
        public event EventHandler OnControlDataLoad;

        /// <summary>
        /// Форма загружена и показана
        /// </summary>
        public event EventHandler OnControlAfterLoad;

        /// <summary>
        /// Форма закрыта
        /// </summary>
        public event EventHandler OnControlClosed;

        /// <summary>
        /// Заголовок формы
        /// </summary>
        public string MDI_FormBaseTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnControlDataLoad?.Invoke(this, e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnControlAfterLoad?.Invoke(this, e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            OnControlClosed?.Invoke(this, e);
        }

        #region Панель поиска, печати и экспорта (без обработчиков, на форму не выводится); данные и настройки формы
        public BarManager barManager1;
        public Bar bar14;
        public BarDockControl barDockControlTop, barDockControlBottom;
        public BarEditItem BarFindCombo, BarFindEdit;
        public BarButtonItem BarFindButton, BarPRN, commandBarItem_FileExportToXLS;
        public BarStaticItem BarSeparator1;

        /// <summary>
        /// Диалог выбора файла экспорта
        /// </summary>
        public FileDialog exportDialog = new SaveFileDialog();

        /// <summary>
        /// Таблицы данных формы
        /// </summary>
        public DataSet Sys_DataSet = new DataSet();

        /// <summary>
        /// Запросы к настройкам системы
        /// </summary>
        public SysSettings Sys_Settings = ProgramVars.sys_Settings;

        /// <summary>
        /// Тип формы (100 - CRM)
        /// </summary>
        public int Sys_FormType;

        /// <summary>
        /// Лист MDI формы: правило открытия
        /// </summary>
        public MDISheetInfo MDISheet = new MDISheetInfo();

        public class MDISheetInfo
        {
            public OpenRuleInfo OpenRule = new OpenRuleInfo();
        }

        public class OpenRuleInfo
        {
            /// <summary>
            /// Обновлять данные при открытии
            /// </summary>
            public bool OpenMethod;
        }

        public BaseMDIChild()
        {
            barManager1 = new BarManager { Form = this };
            BarFindCombo = new BarEditItem { Edit = new RepositoryItemTextEdit() };
            BarFindEdit = new BarEditItem { Edit = new RepositoryItemTextEdit() };
            BarFindButton = new BarButtonItem();
            BarPRN = new BarButtonItem();
            BarSeparator1 = new BarStaticItem();
            commandBarItem_FileExportToXLS = new BarButtonItem();
            bar14 = new Bar { BarName = "Find" };
            bar14.LinksPersistInfo.AddRange(new[] { new LinkPersistInfo(BarFindCombo), new LinkPersistInfo(BarFindEdit), new LinkPersistInfo(BarFindButton),
                                                    new LinkPersistInfo(BarSeparator1), new LinkPersistInfo(BarPRN), new LinkPersistInfo(commandBarItem_FileExportToXLS) });
            barDockControlTop = new BarDockControl { Dock = DockStyle.Top };
            barDockControlBottom = new BarDockControl { Dock = DockStyle.Bottom };
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.Bars.AddRange(new[] { bar14 });
            InterfaceLanguage();
        }

        /// <summary>
        /// Подписи панели на языке интерфейса
        /// </summary>
        public void InterfaceLanguage()
        {
            BarFindButton.Caption = "Найти";
            BarSeparator1.Caption = "|";
            BarPRN.Caption = "Печать";
            commandBarItem_FileExportToXLS.Caption = "Экспорт в XLS";
        }

        /// <summary>
        /// Заполняет таблицу набора данных результатом запроса (таблица называется по имени без схемы, прежняя заменяется); с ключом - с первичным ключом таблицы
        /// </summary>
        public DataTable RefreshData(ref System.Data.Common.DbDataAdapter Adapter, string SQL, string TableName, ref DataSet DS, bool WithKey)
        {
            string name = TableName.Substring(TableName.LastIndexOf('.') + 1);
            Adapter = new MySqlDataAdapter(SQL, Data.GetDBConnectionStr());
            if (WithKey) Adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
            if (DS.Tables.Contains(name)) DS.Tables.Remove(name);
            Adapter.Fill(DS, name);
            return DS.Tables[name];
        }

        /// <summary>
        /// Целое из строки (0, если это не число)
        /// </summary>
        public int IntParse(string Value)
        {
            int result;
            return int.TryParse(Value, out result) ? result : 0;
        }

        /// <summary>
        /// Экранирует обратную косую черту для строки запроса MySQL (кавычки удваивает вызывающий)
        /// </summary>
        public string AddSlashes(string Value)
        {
            return Value.Replace("\\", "\\\\");
        }
        #endregion
    }
}
