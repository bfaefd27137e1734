using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValvoTix;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using System.Data.Common;
using DevExpress.XtraGrid.Columns;
using MySql.Data.MySqlClient;
using MySql.Data.Types;
using System.Windows.Forms.VisualStyles;
namespace ValvoTix {
    /// <summary>
    /// Форма каталога
    /// </summary>
    public partial class SysFormBase : ValvoTix.BaseMDIChild {

        #region Параметры формы
        /// <summary>
        /// Для всех форм, тип которых не является CRM, SELECT-запрос, в котором объявлены все используемы переменные выражения
        /// </summary>
        public string FormName = "";

        /// <summary>
        /// Форма Mains, основной формы, вызывающей диалоговое окно формы
        /// </summary>
        public string BaseMainFormName = "";

        /// <summary>
        /// Форма Mains, основной формы, вызывающей диалоговое окно формы
        /// </summary>
        public string BaseMainSQLTable = "";

        /// <summary>
        /// Ключевое поле основной таблицы, вызывающей диалоговое окно формы
        /// </summary>
        public string BaseMainKeyFieldName = "";

        /// <summary>
        /// Картинка в таблице Mains по умолчанию для понимания компонент какого типа открывать по умолчанию для данного типа объекта
        /// </summary>
        public string BaseMainFormImageField = "";

        /// <summary>
        /// Заполняется , когда каталог объекта открыт из другого каталога стандартного CSD-типа, которому предшествует система
        /// В данном каталоге объекте можно добавить новый объект stem.add_object(СЕРВИС, ВАШ_ПАРАМЕТР1,...), где выбрать ID записи  = object_id
        /// И затем уже с этим ID заполнить остольные поля объекта.
        /// </summary>
        public CL_DataGrid FromOpenDataGrid = null;

        /// <summary>
        /// Main (основной) адаптер SQL таблицы
        /// </summary>
        public DbDataAdapter MainCardDataAdapter = null;

        /// <summary>
        /// Источник основных данных формы
        /// </summary>
        public BindingSource MainCardBindingSource = null;

        /// <summary>
        /// Основная (исходная) таблица текущей формы
        /// </summary>
        public DataTable MainDataTable = null;

        /// <summary>
        /// Основной каталог с списком строк, которому соответсвует все данные формы
        /// </summary>
        public CL_DataGrid MainDataGrid = null;

        /// <summary>
        /// Дерево категорий или области выбора данных предыдущего уровня для каталога с выбором данных типа “Дерево”
        /// </summary>
        public CL_DataGrid CategorysDataGrid = null;

        /// <summary>
        /// Список строк записей с данными из SQL таблицы для дерева категорий или области выбора данных предыдущего уровня формы
        /// </summary>
        public DataTable CategorysListDT = null;

        /// <summary>
        /// Область выбора данных предыдущего уровня для формы с выбором данных типа “Файловое хранилище”
        /// </summary>
        public CL_TreeListControl TreeListControl = null;

        /// <summary>
        /// Картинка плиточной формы
        /// </summary>
        public CL_ImageEdit BottomPictureEdit1 = null;

        /// <summary>
        /// Таблица типов слоёв строк дерева
        /// </summary>
        DataTable _dtTreeLayers = null;

        /// <summary>
        /// Раширение имени файла с схемой шаблонов файлов для формы с выбором данных типа “Файловое хранилище”
        /// </summary>
        string _strTreeTypesPrefix = "";

        public string MainDataGridSQLQuery = ""; // запрос выборки данных с условием
        public string MainDataGridOneRowSelect = ""; // выборка всех записей
        public string BaseMainSQLTableLastRefreshRowCount = ""; // для оптимизации неизменного списка - так определяется необходимость перезагрузки списка строк

        /// <summary>
        /// Область выбора данных основной выборки для формы с выбором данных типа “Файловое хранилище”
        /// </summary>
        public static string OneRowSelect = "SELECT CONCAT(CategoryName, '.', Name) as Title, Files.* " +
                                            "FROM Files " +
                                            "INNER JOIN FilesCategorys ON Files.FilesCategoryID = FilesCategorys.FilesCategoryID";

        //таб-контрол фрейма
        DevExpress.XtraTab.XtraTabControl _tabControlEx;
        //
        public CL_CommentsList CommentsList; //комментарии
        public CL_ImagesList ImagesList; //картинки
        public CL_FilesList FilesList; // файлы
        public CL_HistoryList HistoryList; // история
        public CL_ToothCard ToothCard; // карта зубов

        /// <summary>
        /// Диалоговая ли форма
        /// </summary>
        public bool IsDialogForm = false;

        /// <summary>
        /// Активируется, если открываем форму первый раз для объекта
        /// </summary>
        public bool FormFirstLoad = false;

        /// <summary>
        /// Результат выбора в диалоговом/форме каталоге
        /// </summary>
        public DialogResult FormDialogResult = DialogResult.Cancel;

        /// <summary>
        /// Условие, открытия каталога с выборкой, зависящим не наличия выбора в родительской таблице, через знак "&&", например DepartmentsID&&ClinicID
        /// </summary>
        public string CardConditionParentField = "";

        /// <summary>
        /// Условие, относится только к типу Справочника - Нужно когда у вас таблица типа Справочник, но нужно все же сделать условие. Например у вас на форме есть подкаталоги и от выбрного родителя вам нужно показать выбор дочерних.. Например в Штатном расписании при выборе суперметокдиста (должность) вам нужно свести список всех сотрудников с данной должностью.
        /// Порядок действий например для такого случая:
        /// ЗАПРОС: Нужно при открытии "Клиническое дело" с типом дерево и таблицей Справочник - загружать весь список записей, а так же делать предварительный выбор по родительской таблице, условием [ClinicalCardTypeID = ClinicalCardTypeID]. Где ClinicalCardTypeID это ИД родительской таблицы и одноих-именное поле дочерней таблицы.
        /// РЕШЕНИЕ: 
        /// 1. Берем вкладку Карточка каталога в таблице Forms, и устанавливаем нужные параметры: таблица Справочник - CardConditionTypeID, CardConditionParentField = ClinicalCardTypeID, CardConditionField = ClinicalCardTypeID
        /// Это в таблице Forms. И затем экспортируем Информационную схему и запускаем Информационную систему. Все работает. 
        /// 2. Чтобы применить данную сущность в NORVIFEN_Report нужно повторить действия (т.е. взять вкладку Карточка каталога, установить нужные параметры, затем импортировать в NORVIFEN_Report,
        /// экспортировать информационную схему,  и запустить систему.
        /// </summary>
        public string CardConditionField = "";

        /// <summary>
        /// Условие, относится только к типу Справочника
        /// </summary>
        public string CardConditionValue = "";

        /// <summary>
        /// Тип формы, описывающий оптимизацию загрузки данных, если его значение  = 1, то такая таблица относится к выборке основых типов и их значений, напрмер Типы путевок
        /// </summary>
        public int FormViewType = 0;

        /// <summary>
        /// Включить режим поиска или выбора значения в полнотекстовом поиске. Тогда активна кнопка "Выбрать" или "Отмена"
        /// </summary>
        public bool IsSearchMode = false;

        /// <summary>
        /// Включить режим поиска с множественным выбором (каждый id через запятую), иначе только одно значение id выбрать можно. Типа меню чекбокс - для некоторых форм.
        /// </summary>
        public bool IsSearchModeMultiSelect = false;

        /// <summary>
        /// Включить режим поиска когда открылась из CRM. Т.е. тогда нажатие по клавише ВЫБОР спец обработка запускается.
        /// </summary>
        public bool IsSearchModeFromCRM = false;

        /// <summary>
        /// Каталог открыт из BarButton, E/d листа XtraReports
        /// </summary>
        public bool IsOpenFromReport = false;

        /// <summary>
        /// Тип поля, по которому делается поиск, ИД
        /// </summary>
        public string SearchModeValueField = "";

        /// <summary>
        /// поле передачи значения, описывающее записи для полнотекстового поика, например ClientID. Значение хранится типа String.
        /// </summary>
        public string SearchModeCurrValue = "";

        /// <summary>
        /// поле, запоминающее ИД последнего результата поиска, запоминает последний результат, и его можно будет поставить когда ты снова откроешь форму, ее запоминает системный класс, а не каталог. И соответственно вибирается последнее значение
        /// </summary>
        public static string SearchModeLastResultValue = "0";

        /// <summary>
        /// Связанные гриды
        /// </summary>
        public List<CL_DataGrid> LinkedGridList = new List<CL_DataGrid>();

        /// <summary>
        /// Связанные каталоги, для заполнения их списка данных на лоту к текущему
        /// </summary>
        public Dictionary<string, GridLookUpEdit> LinkedControls = new Dictionary<string, GridLookUpEdit>();

        /// <summary>
        /// Таблица в одной строке, где хранятся значения ИД всех таблиц
        /// </summary>
        DataRow _drBufeerSelect = null;

        /// <summary>
        /// Id записи Main, показывающей, в которой находится данный объект, чтобы можно было открыть заново
        /// </summary>
        int _i_main_parent = 0;

        /// <summary>
        /// Таблица в одной строке, где хранятся значения разрешений доступов к таблицам
        /// </summary>
        DataRow _drRightSelect = null;

        /// <summary>
        /// Строка из SQL-таблицы [Mains], в котором хранятся настройки доступа к текущей таблице
        /// </summary>
        DataRow[] _drMains = null;

        /// <summary>
        /// Описывает перезагрузку всех данных. трактует режим перезагрузки все ли данные будут заново загружаться при одном действии, либо только следующий грид (по умолчанию - только следующий)
        /// </summary>
        public bool IsDataRefreshing = false;

        /// <summary>
        /// Описывает режим добавления единственной (текущей) записи. Нужно предварительно предварительную загрузку данных совершать
        /// </summary>
        public bool IsDataAdding = false;

        /// <summary>
        /// Считать последовательно данные из таблицы, либо по одной записи - алгоритм отладки данных.
        /// По умолчанию - последовательная загрузка
        /// </summary>
        public bool IsAlongTable = false;

        /// <summary>
        /// Есть у каталога картинка
        /// </summary>
        public bool HasBottomImage = false;

        /// <summary>
        /// Есть у каталога таблица Комментариев связанных с данной формой
        /// </summary>
        public bool HasCommentsList = false;

        /// <summary>
        /// Комментарии отображаются на форме
        /// </summary>
        public bool CommentsOnForm = false;

        /// <summary>
        /// Есть у каталога таблица Картинок связанных с данной формой
        /// </summary>
        public bool HasImagesList = false;

        /// <summary>
        /// Есть у каталога таблица Фалов связанных с данной формой
        /// </summary>
        public bool HasFilesList = false;

        /// <summary>
        /// Есть у каталога таблица Истории связанных с данной формой
        /// </summary>
        public bool HasHistoryList = false;

        /// <summary>
        /// Нужно производить дополнительное обновление связанных списков после чтения карточки
        /// </summary>
        public bool HasOpenCardTrigger = false;

        /// <summary>
        /// Kept from the constructor and passed on unchanged to the search card.
        /// </summary>
        public bool OpenFromMenu = false;

        /// <summary>
        /// Разметка карточки каталога
        /// </summary>
        public LayoutControl layoutControl1;

        /// <summary>
        /// Коллекция элементов карточки каталога
        /// </summary>
        public LayoutControlGroup layoutControlGroup1;

        /// <summary>
        /// Провайдер валидации
        /// </summary>
        public DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider Base_DxValidation;

        /// <summary>
        /// Список полей с типом Денежная стоимость в ячейке таблицы MySQL
        /// </summary>
        public List<string> MoneyTextFields = new List<string>();

        /// <summary>
        /// Список полей с типом Числовое значение в ячейке таблицы MySQL
        /// </summary>
        public List<string> NumTextFields = new List<string>();

        bool Continue = false;

        bool insert = false;

        bool _isFormLoaded = false;

        bool _isCardChanged = false;

        bool _isNavigating = false;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraTab.XtraTabControl tabControlCard;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerMain;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerCard;
        public DevExpress.XtraEditors.PanelControl ParamsPanelControl;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerParams;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTree;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
        #endregion
        #region Форма

        /// <summary>
        /// Конструктор каталога таблиц
        /// </summary>
        public SysFormBase(string CallFormName, int ViewType, string BaseMainFormName_, string ConditionField_,
                            string ConditionValue_, bool IsDialog_, bool IsSearch_, bool OpenFromMenu_,
                            bool IsSearchModeMultiSelect_, bool IsOpenFromReport_)
            
        {
            // InitializeComponent must come first: InitFormDefaults reads splitContainerMain, and
            // the search branch below may hide it.
            InitializeComponent();
            InitFormDefaults();
            // The table name is taken to be the form name; both fields get BaseMainFormName_.
            BaseMainFormName = BaseMainSQLTable = BaseMainFormName_;
            OpenFromMenu = OpenFromMenu_;
            IsOpenFromReport = IsOpenFromReport_;
            IsSearchModeMultiSelect = IsSearchModeMultiSelect_;
            IsDialogForm = IsDialog_;
            OnControlDataLoad += SysFormBase_ControlDataLoad;
            OnControlAfterLoad += SysFormBase_ControlAfterLoad;
            OnControlClosed += SysFormBase_ControlClosed;
            // задаем параметры формы
            MDI_FormBaseTitle = CallFormName.Replace("_", " ");
            if (IsSearch_)
            {
                IsSearchMode = true;
                FormViewType = ViewType;
                // At this point i_win_id still holds its initial 0. The card is numbered 1 right
                // after it is created.
                if (IsSearchMode && i_win_id == 0)
                {
                    // Built with IsSearch_ false, so the card never opens a card of its own and
                    // the chain stops at one level. The assignments below run after its
                    // constructor and overwrite the dialog, search and multi-select values passed
                    // here.
                    sc_card = new ValvoTix.SysFormBase("CLientsCard", 0, CallFormName, "", "", false, false, OpenFromMenu_,true,false);
                    sc_card.i_win_id = i_win_id + 1;
                    // The card's title extends this catalog's spaced title, e.g. "Client Cards -
                    // Полнотекстовый поиск".
                    sc_card.MDI_FormBaseTitle = MDI_FormBaseTitle + " - Полнотекстовый поиск";
                    // The card's FormName is the raw CallFormName with underscores kept, while
                    // both titles use the spaced form.
                    sc_card.FormName = CallFormName;
                    // These copy the catalog's values as they are during construction. Anything
                    // set on the catalog after the constructor returns does not reach the card.
                    sc_card.BaseMainFormName = BaseMainFormName;
                    sc_card.BaseMainSQLTable = BaseMainSQLTable;
                    sc_card.BaseMainKeyFieldName = BaseMainKeyFieldName;
                    sc_card.BaseMainFormImageField = BaseMainFormImageField;
                    sc_card.FormViewType = FormViewType;

                    // The condition arguments go to the card only. ConditionField_ lands in
                    // CardConditionParentField, not CardConditionField. The catalog keeps its own
                    // defaults for both.
                    sc_card.CardConditionParentField = ConditionField_;
                    sc_card.CardConditionValue = ConditionValue_;

                    sc_card.IsSearchModeFromCRM = IsSearchModeFromCRM;

                    sc_card.IsSearchMode = true;
                    sc_card.IsDialogForm = true;
                    sc_card.IsOpenFromReport = IsOpenFromReport;
                    sc_card.IsSearchModeMultiSelect = IsSearchModeMultiSelect;

                    // The card is shown while the catalog's constructor is still running, so it
                    // appears before the catalog. Activate comes after the hiding step, so focus
                    // ends on the card.
                    sc_card.Show();

                    // catalogContent is splitContainerMain, so this hides both the grid and the
                    // card tabs. The title label stays visible.
                    if (IsOpenFromReport)
                    {
                        catalogContent.Visible = false;
                    }

                    sc_card.Activate();
              }
            }
        }

        /// <summary>
        /// Builds the catalog layout: the grid area on top with the splitter at 300 px, and the
        /// card tabs below. SysFormBase_ControlDataLoad removes pages by index, so adding or
        /// reordering pages here means updating hasPage there. splitContainerMain is added before
        /// the title label, so it is earlier in the z-order. WinForms docks later controls first,
        /// so the Top label takes its 24 px strip and the Fill container gets the rest. The label
        /// mirrors the form's Text through TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainerMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabControlCard = new DevExpress.XtraTab.XtraTabControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainerMain: сверху основной грид, снизу вкладки карточки
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Horizontal = false;
            this.splitContainerMain.Name = "splitContainerMain";
            this.splitContainerMain.Panel2.Controls.Add(this.tabControlCard);
            this.splitContainerMain.Size = new System.Drawing.Size(900, 576);
            this.splitContainerMain.SplitterPosition = 300;
            // 
            // tabControlCard: комментарии, картинки, файлы, история, карта зубов
            // 
            this.tabControlCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCard.Name = "tabControlCard";
            string[,] pages = { { "tabPageComments", "Комментарии" }, { "tabPageImages", "Картинки" }, { "tabPageFiles", "Файлы" }, { "tabPageHistory", "История" }, { "tabPageToothCard", "Карта зубов" } };
            for (int i = 0; i < pages.GetLength(0); i++)
            {
                this.tabControlCard.TabPages.Add(new DevExpress.XtraTab.XtraTabPage { Name = pages[i, 0], Text = pages[i, 1] });
            }
            this.tabControlCard.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.CardTabControl_SelectedPageChanged);
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Size = new System.Drawing.Size(900, 24);
            // 
            // SysFormBase
            // 
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.labelControlTitle);
            this.Name = "SysFormBase";
            this.TextChanged += (sender, e) => this.labelControlTitle.Text = this.Text;
            this.splitContainerMain.Panel2.ResumeLayout(false);
            this.splitContainerMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void SysFormBase_ControlDataLoad(object sender, System.EventArgs e)
        {
            // Grid layouts are saved under this name, so it is copied from FormName before any
            // grid is loaded.
            DataGridFormName = FormName;
            // вкладки только тех списков, что есть у каталога
            bool[] hasPage = { HasCommentsList, HasImagesList, HasFilesList, HasHistoryList, true };
            // Walks from the last index down, so removing a page leaves the indices of the pages
            // still to check unchanged. Entry i of hasPage must match page i from
            // InitializeComponent: comments, images, files, history, tooth card. Example: if only
            // HasImagesList is false, index 1 is removed and the other four stay. The indices
            // assume all five pages are still present, so this is meant to run once per form.
            for (int i = hasPage.Length - 1; i >= 0; i--)
            {
                if (!hasPage[i]) tabControlCard.TabPages.RemoveAt(i);
            }
            // MainDataGrid is passed back in, so the grid is created on the first load only and
            // then reused, with its focus handler attached once.
            MainDataGrid = Load_Table_Form(BaseMainSQLTable, BaseMainKeyFieldName, MainDataGridOneRowSelect, BaseMainSQLTableLastRefreshRowCount, CardConditionValue,
                                           IsDataAdding, IsDataRefreshing, FormFirstLoad, false,
                                           HasCommentsList, HasImagesList, HasFilesList, HasHistoryList,
                                           IsDialogForm, IsSearchMode, MainDataGrid);
            // Builds the list for the page already selected. Other pages get theirs when first
            // selected, through CardTabControl_SelectedPageChanged. The tooth card page is never
            // removed, so at least one page remains.
            if (tabControlCard.SelectedTabPage != null) LoadTabPage(tabControlCard.SelectedTabPage);
        }

        private void SysFormBase_ControlAfterLoad(object sender, System.EventArgs e)
        {
        }

        private void SysFormBase_ControlClosed(object sender, System.EventArgs e)
        {
        }

        private int SetBarItemVisibility(Bar bar, string itemName, bool visible, bool enabled)
        {
            return 0;
        }

        private int SetBarItemVisibility(Bar bar, string itemName, bool visible)
        {
            return 0;
        }

        /// <summary>
        /// Creates a page's list lazily, at most once per form. list stays null when the list
        /// already exists, so revisiting a page returns before re-adding the control or reloading.
        /// Unknown page names return early as well. The tooth card gets no ParentTabPage or
        /// IsActive, unlike the other four.
        /// </summary>
        private void LoadTabPage(DevExpress.XtraTab.XtraTabPage page)
        {
            Control list = null;
            switch (page.Name)
            {
                case "tabPageComments":
                    if (CommentsList == null) list = CommentsList = new CL_CommentsList(BaseMainSQLTable) { ParentTabPage = page, IsActive = true };
                    break;
                case "tabPageImages":
                    if (ImagesList == null) list = ImagesList = new CL_ImagesList(BaseMainSQLTable) { ParentTabPage = page, IsActive = true };
                    break;
                case "tabPageFiles":
                    if (FilesList == null) list = FilesList = new CL_FilesList(BaseMainSQLTable) { ParentTabPage = page, IsActive = true };
                    break;
                case "tabPageHistory":
                    if (HistoryList == null) list = HistoryList = new CL_HistoryList(BaseMainSQLTable) { ParentTabPage = page, IsActive = true };
                    break;
                case "tabPageToothCard":
                    if (ToothCard == null) list = ToothCard = new CL_ToothCard();
                    break;
            }
            if (list == null) return;
            list.Dock = DockStyle.Fill;
            page.Controls.Add(list);
            // Reloads every list created so far, not only the new one, all with the focused row's
            // key.
            RefreshImageCommentsFilesHistoryGrids(FocusedRecordId());
        }

        /// <summary>
        /// Ключ записи в фокусе основного грида
        /// </summary>
        private string FocusedRecordId()
        {
            // With no main grid, or no value in the focused row's key column, the key is "".
            object id = MainDataGrid == null ? null : MainDataGrid.GV.GetFocusedRowCellValue(BaseMainKeyFieldName);
            // DBNull.Value.ToString() is also empty, so a null key field gives "" as well.
            return id == null ? "" : id.ToString();
        }

        private void TabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
        }

        private void CardTabControl_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // e.Page is checked because LoadTabPage reads its Name.
            if (e.Page != null) LoadTabPage(e.Page);
        }
        #endregion
        #region Все о Адаптере DataAdapter и карточке CarditemForm

        /// <summary>
        /// Обновить связанные гриды
        /// </summary>
        public void RefreshLinkedGrids()
        {
        }
        #region
        /// <summary>
        ///  Перезагрузить текущие данные карточки
        /// </summary>
        public void RefreshCardData()
        {
        }
        #endregion

        /// <summary>
        /// Перезагрузить все данные формы
        /// </summary>
        public void RefreshAllData(bool refresh_all, bool RestoreReport)
        {
            // The grid reloads first, so the key read for the side lists comes from the reloaded
            // data.
            if (MainDataGrid != null) MainDataGrid.RefreshData();
            RefreshImageCommentsFilesHistoryGrids(FocusedRecordId());
        }
        /// <summary>
        /// Функция сохранения данных в SQL таблице сервиса
        /// </summary>
        /// <returns>сохранение завершено</returns>
        public bool SaveData(bool EditQuestion)
        {
            return true;
        }
        #endregion


        #region Методы GridData
        /// <summary>
        /// Загрузка данных
        /// </summary>
        public void InitCardFormData(string MainFormName, string MainFormImageField)
        {
        }

        /// <summary>
        /// Инициализируем Адаптер и его свойства, без которых нельзя провести SELECT
        /// Задает запросы INSERT, UPDATE, DELETE, и SELECT в таблице SQL
        /// </summary>
        public static void InitAdapterCommand(DbDataAdapter MainCardDataAdapter_,
            string BaseMainSQLTable_, int FormViewType_,
            string BaseMainKeyFieldName_, string CardConditionParentField_, string CardConditionField_,
            bool SetConditionFieldInSelect, List<string> XMoneyTextFields)
        {
        }

        /// <summary>
        /// Формирует строку команды SELECT-запроса из SQL таблицы
        /// </summary>
        public static DbCommand Get_Select_Command(string BaseMainSQLTable_, int FormViewType_, string BaseMainKeyFieldName_,
            string CardConditionParentField_, string CardConditionField_, string conditionValue_, List<string> XMoneyTextFields)
        {
            return null;
        }
        /// <summary>
        /// Формирует строку комманды INSERT-запроса to SQL таблице
        /// </summary>
        public static DbCommand Get_Insert_Command(string BaseMainSQLTable_, int FormViewType_, List<string> XMoneyTextFields)
        {
            return null;
        }
        /// <summary>
        /// Формирует строку команды UPDATE-запроса в SQL таблице 
        /// </summary>
        public static DbCommand Get_Update_Command(string BaseMainSQLTable_, int FormViewType_, List<string> XMoneyTextFields)
        {
            return null;

        }
        /// <summary>
        /// Формирует строку команды DELETE-запроса in SQL Таблице
        /// </summary>
        public static DbCommand Get_Delete_Command(string BaseMainSQLTable_, int FormViewType_)
        {
            return null;

        }

        private void PrepareFieldValue(string fieldName, string value)
        {

        }
        #endregion
        #region
        /// <summary>
        /// Загрузка данных для формы из MySQL
        /// </summary>
        public CL_DataGrid Load_Table_Form(string BaseMainSQLTable_, string BaseMainKeyFieldName_, string SingleSelect_,
                                            string RefreshRowCount_, string ConditionValue_,
                                            bool IsDataAdding_, bool IsDataRefreshing_, bool IsFirstLoad_, bool NonDefaultSelect,
                                            bool HasComments_, bool HasImages_, bool HasFiles_, bool HasHistory_,
                                            bool IsDialog_, bool IsSearch_,
                                            CL_DataGrid FormDataGrid)
        {
            // A new grid is made only when none is passed in. Its FocusedRowChanged handler is
            // attached only here, so reusing the grid avoids attaching it twice.
            if (FormDataGrid == null)
            {
                FormDataGrid = new CL_DataGrid { Dock = DockStyle.Fill, IsMainGrid = true, ParentSysBaseForm = this, Name = "MainDataGrid" };
                splitContainerMain.Panel1.Controls.Add(FormDataGrid);
                FormDataGrid.GV.FocusedRowChanged += MainGridView_FocusedRowChanged;
            }
            // FormName, BaseMainFormName and CardConditionField are read from this instance rather
            // than from the arguments.
            FormDataGrid.LoadGridEditData(FormName, BaseMainFormName, BaseMainSQLTable_, true, true, true, CardConditionField, ConditionValue_);
            // MainDataTable is reassigned to the grid's table after every load.
            MainDataTable = FormDataGrid.GridDataTable;
            return FormDataGrid;
        }
        #endregion

        #region MainCard ModuleCardDataChanges
        private void MainCardBindingSource_PositionChanged(object sender, System.EventArgs e)
        {
        }

        private void UpdateCardControls()
        {
        }

        private void MainGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // Any change of focused row reloads every side list created so far, one load per list
            // per move.
            RefreshImageCommentsFilesHistoryGrids(FocusedRecordId());
        }

        private void MainGridView_PopupMenuShowing(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
        {
        }
        #endregion

        #region Hide config right panel
        private void RightPanel_Hide(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Функции поиска основной выборки обработки управления формой
        private void SearchClear_Click(object sender, System.EventArgs e)
        {
        }

        private void SearchEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void CardForm_Shown(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Кнопки формы
        private void ButtonSelect_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
        }

        public void ButtonAdd_Click(object sender, System.EventArgs e)
        {
            // Does nothing when the grid is not loaded yet or does not allow inserts.
            if (MainDataGrid != null && MainDataGrid.DataCanInsert) MainDataGrid.GV.AddNewRow();
        }

        private void ButtonEdit_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonDelete_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonSave_Click(object sender, System.EventArgs e)
        {
        }

        public void ButtonRefresh_Click(object sender, System.EventArgs e)
        {
            // Goes through the same path as RefreshAllData: grid reload first, then the side
            // lists.
            RefreshAllData(true, false);
        }

        private void ButtonCopy_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonPrint_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonExport_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonSettings_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonClose_Click(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Таблица данных
        private void AttachDataTableEvents()
        {
        }

        private void MainDataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
        }

        private void MainDataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
        {
        }

        private static void SetObjectValue(object target, object name, object value)
        {
        }

        public static void ExecProcedure(string procedureName, System.Data.DataRow drRow, string parameters)
        {
        }

        public static bool DoFormTrigger(int triggerType, string formName, string tableName, System.Data.DataRow drRow,
                                         object sender, object control, bool showMessage)
        {
            return true;
        }
        #endregion

        #region
        /// <summary>
        /// Функция проверки введённых данных валидации
        /// </summary>
        private void Editor_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
        }

        private void MainGridView_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
        }
        #endregion

        #region
        private void MainGridView_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
        }
        #endregion

        public static string PrepareSql(System.Data.DataRow drRow, string cFieldName, string cLookUpField, bool bCaptionWidth)
        {
            return null;
        }
        #region
        public static object GetFieldDefValue(System.Data.DataRow drRow, string cFieldName, string cDefValue)
        {
            return null;
        }
        #endregion

        #region Навигация
        private void DataNavigator_ButtonClick(object sender, DevExpress.XtraEditors.NavigatorButtonClickEventArgs e)
        {
        }

        private void SelectRecord(int recordId)
        {
        }

        private void UpdateNavigator()
        {
        }

        private void CategorysGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        private void LinkedGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }
        #endregion

        #region Комментарии, картинки, файлы, история
        /// <summary>
        /// A list is refreshed only if its page has been opened. The others stay null until
        /// LoadTabPage builds them.
        /// </summary>
        public void RefreshImageCommentsFilesHistoryGrids(string recordId)
        {
            RefreshCommentsList(recordId);
            RefreshImagesList(recordId);
            RefreshFilesList(recordId);
            RefreshHistoryList(recordId);
            RefreshToothCard(recordId);
        }

        private void RefreshCommentsList(string recordId)
        {
            if (CommentsList == null) return;
            // When no row has focus, the key passed here is "".
            CommentsList.ItemID = recordId;
            CommentsList.LoadCommentsList();
        }

        private void RefreshImagesList(string recordId)
        {
            if (ImagesList == null) return;
            ImagesList.ItemID = recordId;
            ImagesList.LoadImagesList();
        }

        private void RefreshFilesList(string recordId)
        {
            if (FilesList == null) return;
            FilesList.ItemID = recordId;
            FilesList.LoadFilesList();
        }

        private void RefreshHistoryList(string recordId)
        {
            if (HistoryList == null) return;
            HistoryList.ItemID = recordId;
            HistoryList.LoadHistoryList();
        }

        private void RefreshToothCard(string recordId)
        {
            if (ToothCard == null) return;
            ToothCard.CardOrderID = recordId;
            // BaseCardOrderID is reset to empty on every refresh; only CardOrderID carries the
            // focused key.
            ToothCard.BaseCardOrderID = "";
            ToothCard.LoadToothCardHistory();
        }

        private void RefreshBottomImage(string recordId)
        {
        }

        private void InitDataGrid(CL_DataGrid dataGrid, bool isMain, bool isCategory, bool isLinked)
        {
        }

        private void BottomPictureEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void TreeListControl_Click(object sender, System.EventArgs e)
        {
        }

        private void FileEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void CommentsList_Changed(object sender, System.EventArgs e)
        {
        }

        private void ImagesList_Changed(object sender, System.EventArgs e)
        {
        }

        private void FilesList_Changed(object sender, System.EventArgs e)
        {
        }

        private void ImageEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void MainGridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void MainGridView_ColumnFilterChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region GetFontStyle
        public static System.Drawing.FontStyle GetFontStyle(int fontStyleID)
        {
            return System.Drawing.FontStyle.Regular;
        }
        #endregion 
        #region
        public static DevExpress.XtraGrid.StyleFormatCondition GetCondition(int conditionType, DevExpress.XtraGrid.Columns.GridColumn column,
            string value1, string value2, System.Drawing.Color backColor, System.Drawing.Color foreColor, int fontStyleID, bool applyToRow)
        {
            return null;
        }
        #endregion
        #region
        /// <summary>
        /// Формируем условия для выборки таблицы
        /// </summary>
        public static void Load_Table_Conditions(ValvoTix.CL_DataGrid dataGrid, int formViewType)
        {
        }
        #endregion

        #region Контекстное меню
        private string GetFieldCaption(string fieldName)
        {
            return null;
        }

        private void MenuItemCopy_Click(object sender, System.EventArgs e)
        {
        }

        private void MenuItemPaste_Click(object sender, System.EventArgs e)
        {
        }

        private System.Windows.Forms.DialogResult ShowQuestion(string text, string caption)
        {
            return System.Windows.Forms.DialogResult.None;
        }

        private void Form_Activated(object sender, System.EventArgs e)
        {
        }

        private void BarButtonReport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }
        #endregion

        #region Save Params
        private void SaveGridLayout(CL_DataGrid dataGrid)
        {
        }

        private void RestoreGridLayout(CL_DataGrid dataGrid, string layoutName)
        {
        }

        private void GridLayout_Changed(object sender, System.EventArgs e)
        {
        }

        private void ApplyRights()
        {
        }
        #endregion

        #region Контролы карточки
        public DevExpress.XtraEditors.BaseEdit Get_BaseEdit_Control_By_Name(string controlName, string fieldName, bool searchInLayout)
        {
            return null;
        }

        private void BaseEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void BaseEdit_Enter(object sender, System.EventArgs e)
        {
        }

        private void BaseEdit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void BaseEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void LookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void LookUpEdit_Popup(object sender, System.EventArgs e)
        {
        }

        private void LookUpEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void DateEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void DateEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void CheckEdit_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void ClearCardControls()
        {
        }

        private void LookUpEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Password
        private void PasswordEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }
        #endregion

        #region
        private void FileNameEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void ButtonEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void SetButtonEditValue(DevExpress.XtraEditors.ButtonEdit buttonEdit, string value, bool readOnly)
        {
        }

        private void OpenLinkedForm(string formName)
        {
        }

        private void LinkedFormEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void SearchModeEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void MemoEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void SpinEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void MoneyEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region Связанные каталоги
        private void RefreshLinkedControl(DevExpress.XtraEditors.GridLookUpEdit lookUpEdit)
        {
        }

        private void GridLookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
        }

        private void GridLookUpEdit_Popup(object sender, System.EventArgs e)
        {
        }

        private void GridLookUpEdit_Closed(object sender, System.EventArgs e)
        {
        }

        private void GridLookUpEdit_Enter(object sender, System.EventArgs e)
        {
        }

        private void GridLookUpEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion

        #region Разметка карточки
        public DevExpress.XtraLayout.LayoutControlItem ControlsLayout_Add(string itemName, string caption, System.Windows.Forms.Control control,
                                                                         bool textVisible, bool newRow)
        {
            return null;
        }

        private void LayoutControl_Changed(object sender, System.EventArgs e)
        {
        }

        public DevExpress.XtraLayout.BaseLayoutItem GetLayoutControl(string itemName)
        {
            return null;
        }

        public System.Windows.Forms.Control Controls_Get(string controlName)
        {
            return null;
        }
        #endregion

        #region Перегрузки
        private void BarButtonAddRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void BarButtonOpenForm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void InitBarItem(DevExpress.XtraBars.BarItem barItem, CL_DataGrid dataGrid)
        {
        }

        public static void CallDLLMethod(string dllName, string typeName, string methodName, string parameters)
        {
        }

        private bool CheckRights(int rightType, string tableName, string fieldName, bool showMessage, CL_DataGrid dataGrid, string recordId)
        {
            return true;
        }
        #endregion
    }
}
