/*
 * Makes DevExpress grid objects bound to a DataTable; the two methods are unrelated, so this class
 * never places the view from MakeGridView into a grid.
 */
using System.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace ValvoTix
{
    /// <summary>
    /// Построение сетки и её представления по таблице данных
    /// </summary>
    public class DevGrid
    {
        public GridView MakeGridView(DataTable dt, bool editable)
        {
            var view = new GridView();
            view.OptionsBehavior.Editable = editable;
            view.DataSource = dt;
            return view;
        }

        public GridControl MakeGrid(DataTable dt)
        {
            var grid = new GridControl();
            grid.DataSource = dt;
            return grid;
        }
    }
}
