using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using ValvoTix.Utils;

namespace ValvoTix
{
    /// <summary>
    /// Форма оновлення вартості послуг
    /// </summary>
    public partial class Config_Forms_UpdateServicesPriceFromFile : BaseMDIChild
    {
        private System.ComponentModel.IContainer components;
        private CL_DataGrid dataGrid;
        private DevExpress.XtraEditors.LabelControl labelCaption;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.PanelControl panelProgress;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;

        /// <summary>
        /// Конструктор форми
        /// </summary>
        public Config_Forms_UpdateServicesPriceFromFile()
        {
            InitializeComponent();

            // Styled after InitializeComponent, which creates dataGrid. Fill gets the space left
            // over: dataGrid is added to Controls first, and WinForms docks the last added
            // controls first, so the caption and progress panel take their edges before it.
            dataGrid.DataGrid_Style1(Temp.GridListStyle, DockStyle.Fill, false, false);

            // Shown is raised once, when the form is first displayed.
            this.Shown += new EventHandler(OnFormShown);
        }

        /// <summary>
        /// Функция первоначальной загрузки
        /// </summary>
        private void LoadInitial()
        {

        }

        /// <summary>
        /// Обработчик показа формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFormShown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Обработчик нажатия кнопки
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {

                components.Dispose();

            }
            base.Dispose(disposing);

        }
    }
}
