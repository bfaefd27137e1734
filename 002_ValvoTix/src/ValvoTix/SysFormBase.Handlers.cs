using System;
using System.Windows.Forms;

namespace ValvoTix
{
    public partial class SysFormBase : BaseMDIChild
    {
        /// <summary>
        /// Static field initializers run before this body, so OneRowSelect and
        /// SearchModeLastResultValue start out empty, not with the values written at their
        /// declarations.
        /// </summary>
        static SysFormBase()
        {
            OneRowSelect = "";
            SearchModeLastResultValue = "";
        }

        private void BaseMDIChild_Load(object sender, EventArgs e)
        {}

        private void BaseMDIChild_FormClosing(object sender, FormClosingEventArgs e)
        {}

        private void barButtonFind_ItemClick(object sender, EventArgs e)
        {}

        private void barButtonAdd_ItemClick(object sender, EventArgs e)
        {}

        private void barButtonEdit_ItemClick(object sender, EventArgs e)
        {}


        protected override void Dispose(bool disposing)
        { base.Dispose(disposing); }

        /// <summary>
        /// Номер окна в цепочке: 0 - каталог, 1 - открытая из него карточка поиска
        /// </summary>
        public int i_win_id = 0;

        /// <summary>
        /// Карточка полнотекстового поиска, открытая каталогом в режиме поиска
        /// </summary>
        public SysFormBase sc_card = null;

        /// <summary>
        /// Содержимое каталога, скрываемое когда карточка поиска открыта из отчёта
        /// </summary>
        private Control catalogContent;

        /// <summary>
        /// Имя формы для сохранения разметки гридов
        /// </summary>
        public string DataGridFormName = "Unknown";

        /// <summary>
        /// Must run after InitializeComponent, because splitContainerMain is created there. The
        /// constructor's search branch hides it through catalogContent.
        /// </summary>
        private void InitFormDefaults()
        {
            FormFirstLoad = true;
            catalogContent = splitContainerMain;
        }

        /// <summary>
        /// Выпадающее меню формы
        /// </summary>
        public DevExpress.XtraBars.PopupMenu dropDownMenu = new DevExpress.XtraBars.PopupMenu();
    }
}
