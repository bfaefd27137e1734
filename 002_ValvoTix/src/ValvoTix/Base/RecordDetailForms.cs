/*
 * Builds the add and delete dialogs for a CL_DataGrid's table on an InputDialog, and RecordLayout
 * gives both a label-and-value table. The add form makes a text editor for each editable column.
 * When it is closed with OK, it fills a new row from the editors and the grid's condition, saves
 * the row through the grid's adapter and accepts it. The delete form lists the focused row's
 * values and, on OK, leaves the deletion to the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValvoTix
{
    internal static class RecordLayout
    {
        /// <summary>
        /// Две колонки: подпись поля и его значение, по строке на поле
        /// </summary>
        public static void Columns(InputDialog dialog, int rows)
        {
            dialog.LayoutPanel1.ColumnCount = 2;
            dialog.LayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35));
            dialog.LayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 65));
            // One 28-pixel row per field plus a last 100% row that takes the leftover height; for
            // 5 columns, RowCount is 6.
            dialog.LayoutPanel1.RowCount = rows + 1;
            for (int i = 0; i < rows; i++) dialog.LayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
            dialog.LayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
        }
    }

    /// <summary>
    /// Новая запись грида: поле ввода на каждую колонку, кроме ключа и полей условия грида (они берутся из условия)
    /// </summary>
    public class NewRecordDetailForm : InputDialog
    {
        private readonly CL_DataGrid grid;
        private readonly Dictionary<string, TextEdit> edits = new Dictionary<string, TextEdit>();

        public NewRecordDetailForm(CL_DataGrid grid) : base("Новая запись", "")
        {
            this.grid = grid;
            // Null gives no condition fields; "ClientID&&Year" gives ClientID and Year, and these
            // get no editor.
            var conditionFields = (grid.ConditionField ?? "").Split(new[] { "&&" }, StringSplitOptions.RemoveEmptyEntries);
            RecordLayout.Columns(this, grid.GridDataTable.Columns.Count);
            int row = 0;
            foreach (DataColumn column in grid.GridDataTable.Columns)
            {
                if (column.AutoIncrement || grid.GridDataTable.PrimaryKey.Contains(column) || conditionFields.Contains(column.ColumnName)) continue;
                AddLabel(CL_Localization_Utils.getString(column.ColumnName), row, 0);
                edits[column.ColumnName] = AddTextEdit(column.ColumnName, "", row, 1);
                AddValidation(row, 1);
                // row counts only the fields shown, so skipped columns leave no gap.
                row++;
            }
            // Saving runs after the dialog closes, and only when it closed with OK.
            FormClosed += (sender, e) => { if (DialogResult == DialogResult.OK) Save(conditionFields); };
        }

        private void Save(string[] conditionFields)
        {
            DataRow row = grid.GridDataTable.NewRow();
            // Empty parts are kept so that values stay matched to fields by position; with fields
            // A&&B and value 5, A gets "5" and B gets "".
            var conditionValues = (grid.ConditionValue ?? "").Split(new[] { "&&" }, StringSplitOptions.None);
            for (int i = 0; i < conditionFields.Length; i++)
            {
                row[conditionFields[i]] = i < conditionValues.Length ? conditionValues[i] : "";
            }
            foreach (var edit in edits)
            {
                // The DataRow converts the text to the column type; text it cannot convert, such
                // as "" in a numeric column, throws.
                row[edit.Key] = edit.Value.Text;
            }
            grid.GridDataTable.Rows.Add(row);
            // GetChanges holds just the row added above, so Update sends only its insert; if
            // Update throws, AcceptChanges is skipped and the row stays Added.
            grid.GridBaseAdapter.Update(grid.GridDataTable.GetChanges());
            grid.GridDataTable.AcceptChanges();
        }
    }

    /// <summary>
    /// Удаление записи грида в фокусе: показывает её поля, OK удаляет
    /// </summary>
    public class DelRecordDetailForm : InputDialog
    {
        public DelRecordDetailForm(CL_DataGrid grid) : base("Удалить запись?", "")
        {
            int rowHandle = grid.GV.FocusedRowHandle;
            RecordLayout.Columns(this, grid.GridDataTable.Columns.Count);
            int row = 0;
            foreach (DataColumn column in grid.GridDataTable.Columns)
            {
                AddLabel(CL_Localization_Utils.getString(column.ColumnName), row, 0);
                AddLabel(Convert.ToString(grid.GV.GetRowCellValue(rowHandle, column.ColumnName)), row, 1);
                row++;
            }
            // A negative handle means no data row is focused, so OK stays disabled.
            OKBtn.Enabled = rowHandle >= 0;
            FormClosed += (sender, e) => { if (DialogResult == DialogResult.OK) grid.DeleteGridRow(false); };
        }
    }
}
