using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace ValvoTix
{
    /// <summary>
    /// Общие настройки гридов системы
    /// </summary>
    public static class ValvoTix_Common
    {
        /// <summary>
        /// Заголовок колонки - строка интерфейса по имени её поля
        /// </summary>
        public static void CreateLocalizationFromItem(GridColumn column, GridView view)
        {
            // A missing column is skipped, so grids without that field keep their captions.
            if (column != null) column.Caption = CL_Localization_Utils.getString(column.FieldName);
        }

        /// <summary>
        /// Контекстное меню грида: добавить и удалить запись через диалоги записи, затем перечитать грид
        /// </summary>
        public static void CreatePopupMenu(CL_DataGrid grid)
        {
            var addItem = new ToolStripMenuItem("Добавить запись");
            addItem.Click += (sender, e) =>
            {
                // The grid reloads only when the dialog returns OK. The form is disposed either
                // way.
                using (var form = new NewRecordDetailForm(grid)) if (form.ShowDialog() == DialogResult.OK) grid.RefreshData();
            };
            var deleteItem = new ToolStripMenuItem("Удалить запись");
            deleteItem.Click += (sender, e) =>
            {
                using (var form = new DelRecordDetailForm(grid)) if (form.ShowDialog() == DialogResult.OK) grid.RefreshData();
            };
            // These items go after the grid's own menu entries, behind a separator. Calling this
            // twice adds them twice.
            grid.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { new ToolStripSeparator(), addItem, deleteItem });
        }
    }

    public static class C_CONSTS
    {
        /// <summary>
        /// Увеличение шрифта списков
        /// </summary>
        public const int FontSize_Inc = 1;
    }

    public static class CL_Help
    {
        public static DialogResult showMsg(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(text, caption, buttons, icon);
        }
    }
}
