/*
 * Shows a dental tooth card for an order: it colours the tooth controls by the states stored for
 * that order and lists the orders of the same client in a history grid. Focusing or selecting a
 * history row switches which order's card is shown. When another order is viewed, CardOrderID
 * holds that order and BaseCardOrderID keeps the order the card was opened for. The copy button
 * overwrites the tooth states of BaseCardOrderID, or of CardOrderID if no base is set, with those
 * of the focused history order. A resize handler switches between a large-font layout and a
 * compact one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace ValvoTix
{
    public partial class CL_ToothCard : UserControl
    {
        /// <summary>
        /// Order whose tooth states are shown and written into TopStatusLabel; empty means no order
        /// is loaded.
        /// </summary>
        public string CardOrderID = "";
        /// <summary>
        /// Order the card was first opened for, set only after another history order has been
        /// viewed; while empty, CardOrderID is that order. It is also the target of the copy button
        /// and the order whose client is looked up for the history.
        /// </summary>
        public string BaseCardOrderID = "";
        /// <summary>
        /// Code, name and colour of every tooth state, reloaded with the history and used as the
        /// data source of the state picker.
        /// </summary>
        public DataTable ToothStateDT = new DataTable();

        /// <summary>
        /// True while the history grid is being reloaded and refocused, so a FocusedRowChanged
        /// raised then does not start another reload.
        /// </summary>
        bool IsLoading = false;
        /// <summary>
        /// Set once disposal starts, so grid events during teardown do not query the database.
        /// </summary>
        bool IsDisposing = false;
        Font CheckOutFont; // жирный шрифт строк выданных заказов, один на все строки

        IContainer components = null;

        FlowLayoutPanel flowLayoutPanel1;
        Panel panel6;
        Panel panel_Bottom;
        ValvoTix.CL_Tooth cL_Tooth18;
        ValvoTix.CL_Tooth cL_Tooth17;
        ValvoTix.CL_Tooth cL_Tooth16;
        ValvoTix.CL_Tooth cL_Tooth15;
        ValvoTix.CL_Tooth cL_Tooth14;
        ValvoTix.CL_Tooth cL_Tooth13;
        ValvoTix.CL_Tooth cL_Tooth12;
        ValvoTix.CL_Tooth cL_Tooth11;
        ValvoTix.CL_Tooth cL_Tooth21;
        ValvoTix.CL_Tooth cL_Tooth22;
        ValvoTix.CL_Tooth cL_Tooth23;
        ValvoTix.CL_Tooth cL_Tooth24;
        ValvoTix.CL_Tooth cL_Tooth25;
        ValvoTix.CL_Tooth cL_Tooth26;
        ValvoTix.CL_Tooth cL_Tooth27;
        ValvoTix.CL_Tooth cL_Tooth28;
        ValvoTix.CL_Tooth cL_Tooth38;
        ValvoTix.CL_Tooth cL_Tooth37;
        ValvoTix.CL_Tooth cL_Tooth36;
        ValvoTix.CL_Tooth cL_Tooth35;
        ValvoTix.CL_Tooth cL_Tooth34;
        ValvoTix.CL_Tooth cL_Tooth33;
        ValvoTix.CL_Tooth cL_Tooth32;
        ValvoTix.CL_Tooth cL_Tooth31;
        ValvoTix.CL_Tooth cL_Tooth41;
        ValvoTix.CL_Tooth cL_Tooth42;
        ValvoTix.CL_Tooth cL_Tooth43;
        ValvoTix.CL_Tooth cL_Tooth44;
        ValvoTix.CL_Tooth cL_Tooth45;
        ValvoTix.CL_Tooth cL_Tooth46;
        ValvoTix.CL_Tooth cL_Tooth47;
        ValvoTix.CL_Tooth cL_Tooth48;
        public DevExpress.XtraEditors.TextEdit SelectedToothNoTB;
        GridLookUpEdit ToothStateLUE;
        public DevExpress.XtraEditors.SimpleButton ClearStateBtn;
        public SimpleButton CopyToCurrentOrderBtn;

        FlowLayoutPanel flowLayoutPanel2;
        CheckEdit ShowAllToothStateCB;
        Panel SelectedNav;
        LabelControl label1;
        PanelControl panel1;
        PanelControl panel2;
        public CL_DataGrid CL_HistoryGC;
        public DevExpress.XtraEditors.SimpleButton SelectCurrentOrderBtn;
        public DevExpress.XtraEditors.PanelControl panel5;
        public DevExpress.XtraEditors.LabelControl label2;
        public DevExpress.XtraEditors.LabelControl TopStatusLabel;
        public DevExpress.XtraEditors.PanelControl panel3;
        public DevExpress.XtraEditors.LabelControl ToothCardTypeL;

        #region 自動生成的程式碼
        /// <summary>
        /// These controls are created before InitializeComponent runs, so it can set them up and
        /// place them in the layout.
        /// </summary>
        public CL_ToothCard()
        {
            this.panel3 = new DevExpress.XtraEditors.PanelControl();
            this.TopStatusLabel = new DevExpress.XtraEditors.LabelControl();
            this.CL_HistoryGC = new CL_DataGrid();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panel6 = new Panel();
            this.panel_Bottom = new Panel();
            this.ClearStateBtn = new DevExpress.XtraEditors.SimpleButton();
            this.CopyToCurrentOrderBtn = new SimpleButton();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.ShowAllToothStateCB = new CheckEdit();
            this.SelectedNav = new Panel();
            this.label1 = new LabelControl();
            this.SelectedToothNoTB = new DevExpress.XtraEditors.TextEdit();
            this.SelectCurrentOrderBtn = new DevExpress.XtraEditors.SimpleButton();
            this.panel5 = new DevExpress.XtraEditors.PanelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.ToothCardTypeL = new DevExpress.XtraEditors.LabelControl();
            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Any focus change outside loading and disposal reloads the history.
        /// </summary>
        private void CL_HistoryGCV_FocusedRowChanged(
            object sender, FocusedRowChangedEventArgs e)
        {
            // Only load current history when the control is loaded
            if (IsLoading == false && IsDisposing == false)
                LoadToothCardHistory();
        }
        /// <summary>
        /// Copies the states of the focused history order onto the base order, e.g. opened for A,
        /// viewed B (Base = A, Card = B), focused C: C's states replace A's. Needs some order ID
        /// and a focused row; otherwise a warning is shown.
        /// </summary>
        private void CopyToCurrentOrderBtn_Click(object sender, EventArgs e)
        {
            GridView CL_HistoryGCV = CL_HistoryGC.GV;
            if ((BaseCardOrderID != "" || CardOrderID != "") && CL_HistoryGCV.FocusedRowHandle >= 0)
            {
                SaveTCState(
                    CL_HistoryGCV.GetFocusedRowCellValue("CardOrderID").ToString(),
                    BaseCardOrderID != "" ? BaseCardOrderID : CardOrderID);

                // Reloading refreshes the grid and redraws the teeth of CardOrderID; when no base
                // is set this is the order just overwritten.
                LoadToothCardHistory();
            }
            else
                CL_Help.showMsg(
                    Properties.Resources.CL_ToothCard_NoCard,
                    Properties.Resources.CL_Message_TitleNotice,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
        }
        /// <summary>
        /// The argument is true unless the focused ID equals both CardOrderID and BaseCardOrderID.
        /// </summary>
        private void SelectCurrentOrderBtn_Click(object sender, EventArgs e)
        {
            GridView CL_HistoryGCV = CL_HistoryGC.GV;
            if (CL_HistoryGCV.FocusedRowHandle >= 0)
            {
                LoadToothCard(
                    CL_HistoryGCV.GetFocusedRowCellValue("CardOrderID").ToString() != CardOrderID ||
                    CL_HistoryGCV.GetFocusedRowCellValue("CardOrderID").ToString() !=
                    BaseCardOrderID);
            }
        }

        /// <summary>
        /// Reloads the orders of the current order's client into the history grid, keeps the focused order and shows the card's tooth states
        /// </summary>
        public void LoadToothCardHistory()
        {
            // The guard is raised before the grid is refilled and cleared before ShowToothStates.
            IsLoading = true;
            // The focused order is read before the grid is refilled, so the same order can be
            // focused again afterwards; with no focused row the current order is focused.
            object focused = CL_HistoryGC.GV.GetFocusedRowCellValue("CardOrderID");
            string focusedOrderID = focused != null ? focused.ToString() : CardOrderID;
            // The client is looked up from the base order when one is set, so the history keeps
            // listing the same client's orders while another order is viewed. The ID is escaped
            // and placed inside quotes.
            string clientID = Data.DBRequestScalar("SELECT ClientID FROM CardOrders WHERE CardOrderID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(BaseCardOrderID != "" ? BaseCardOrderID : CardOrderID) + "'");
            CL_HistoryGC.LoadGridEditData("CardOrders", "CardOrders", "CardOrders", false, false, false, "ClientID", clientID);
            CL_HistoryGC.FindAndFocusGridRow("CardOrderID", focusedOrderID);
            // The state list is queried again on every reload, so states added elsewhere appear in
            // the picker.
            ToothStateDT = Data.DBRequest("SELECT Code, Name, Color FROM ToothStates", false);
            ToothStateLUE.Properties.View.DataSource = ToothStateDT;
            IsLoading = false;
            // The teeth always show CardOrderID here, not the refocused row.
            ShowToothStates(CardOrderID);
        }

        /// <summary>
        /// Shows the card of the focused history order; when it is another order, the current order stays as BaseCardOrderID
        /// </summary>
        private void LoadToothCard(bool otherOrder)
        {
            object focused = CL_HistoryGC.GV.GetFocusedRowCellValue("CardOrderID");
            if (otherOrder && focused != null)
            {
                // The base is set only once: viewing B and then C from order A leaves
                // BaseCardOrderID at A.
                if (BaseCardOrderID == "") BaseCardOrderID = CardOrderID;
                CardOrderID = focused.ToString();
            }
            ShowToothStates(CardOrderID);
        }

        /// <summary>
        /// Copies the tooth states of one order to another, replacing the other's
        /// </summary>
        private void SaveTCState(string fromOrderID, string toOrderID)
        {
            // Rows of the target are deleted before the copy, so copying an order onto itself
            // would wipe its states; that case is skipped.
            if (fromOrderID == toOrderID) return;
            string from = MySql.Data.MySqlClient.MySqlHelper.EscapeString(fromOrderID);
            string to = MySql.Data.MySqlClient.MySqlHelper.EscapeString(toOrderID);
            // Replacing rather than merging: the target ends with exactly the source's rows, and
            // an empty source leaves it with none.
            Data.DBRequestWithParam("DELETE FROM ToothCard WHERE CardOrderID = '" + to + "'", "CL_ToothCard", "DELETE FROM", true);
            Data.DBRequestWithParam("INSERT INTO ToothCard (CardOrderID, ToothNo, StateCode) SELECT '" + to + "', ToothNo, StateCode FROM ToothCard WHERE CardOrderID = '" + from + "'", "CL_ToothCard", "INSERT INTO", true);
        }

        private void ShowToothStates(string orderID)
        {
            // The left join keeps states whose code has no row in ToothStates; their name and
            // colour come back as DBNull and become empty strings.
            DataTable states = Data.DBRequest("SELECT t.ToothNo, t.StateCode, s.Name, s.Color FROM ToothCard t LEFT JOIN ToothStates s ON s.Code = t.StateCode " +
                                              "WHERE t.CardOrderID = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(orderID) + "'", false);
            // Each tooth is reset, so teeth with no row for this order lose any colour left from
            // the previously shown order.
            foreach (CL_Tooth tooth in Teeth)
            {
                // ToothNo is matched with a DataTable filter expression; if an order has several
                // rows for one tooth, only the first is shown.
                DataRow[] state = states.Select("ToothNo = " + tooth.ToothNo);
                if (state.Length == 0) tooth.SetToothState("", "", "");
                else tooth.SetToothState(state[0]["Color"].ToString(), state[0]["StateCode"].ToString(), state[0]["Name"].ToString());
            }
            TopStatusLabel.Text = "Заказ " + orderID;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag is set before anything is disposed, so events raised during teardown are
            // ignored.
            IsDisposing = true;
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Rows with IsCheckOutStatus "1" are drawn bold and green; other rows keep the grid's
        /// default look.
        /// </summary>
        private void CL_HistoryGridView_RowStyle(
            object sender, RowStyleEventArgs e)
        {
            GridView CL_HistoryGCV = CL_HistoryGC.GV;
            if (e.RowHandle >= 0)
            {
                if (CL_HistoryGCV.GetRowCellValue(e.RowHandle, "IsCheckOutStatus").ToString() == "1")
                {
                    // The bold font is built from the first styled row's font and cached, so no
                    // new Font is made on each repaint.
                    e.Appearance.Font = CheckOutFont ?? (CheckOutFont = new Font(e.Appearance.Font, FontStyle.Bold));
                    e.Appearance.ForeColor = Color.FromArgb(0, 192, 0);
                }
            }
        }
        /// <summary>
        /// Switches between two fixed layouts. A font of at least 12 points on a control narrower
        /// than 1650 pixels gives taller tooth panels (58 pixels against 53) and moves the grid
        /// further down; all other cases get the compact sizes.
        /// </summary>
        private void flowLayoutPanel1_Resize(object s, EventArgs e)
        {
            if (Font.SizeInPoints >= 12.0 && Width < 1650)
            {
                // Large layout: the tooth area is 635 high.
                flowLayoutPanel1.Size = new Size(flowLayoutPanel1.Width, 635);
                cL_Tooth11.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth12.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth13.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth14.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth15.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth16.ToothStatePNL.Size = new Size(65, 58);
                cL_Tooth17.ToothStatePNL.Size = new Size(65, 58);
                cL_Tooth18.ToothStatePNL.Size = new Size(65, 58);
                cL_Tooth21.ToothStatePNL.Size = new Size(65, 58);
                cL_Tooth22.ToothStatePNL.Size = new Size(65, 58);
                cL_Tooth23.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth24.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth25.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth26.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth27.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth28.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth38.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth37.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth36.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth35.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth34.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth33.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth32.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth31.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth41.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth42.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth43.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth44.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth45.ToothStatePNL.Size = new Size(45, 58);
                cL_Tooth46.ToothStatePNL.Size = new Size(52, 58);
                cL_Tooth47.ToothStatePNL.Size = new Size(50, 58);
                cL_Tooth48.ToothStatePNL.Size = new Size(50, 58);
                // A thinner bottom strip would crowd the larger tooth panels, so it grows to 20
                // pixels.
                panel_Bottom.Size = new Size(panel_Bottom.Width, 20);
                ToothStateLUE.Size = new Size(368 * 2, 27);
                // The 20 taken by the bottom strip is subtracted from the row positions: 565 - 20
                // = 545 for the picker row and 600 - 20 = 580 for the history grid.
                panel6.Location = new Point(5, 565 - 20);
                CL_HistoryGC.Location = new System.Drawing.Point(5, 600 - 20);
                // The grid is 10 pixels narrower than the tooth area, matching its 5-pixel left
                // offset with 5 pixels to spare on the right.
                CL_HistoryGC.Size = new Size(flowLayoutPanel1.Width - 10, 602);
            }
            else
            {
                // Compact layout: the tooth area shrinks to 515.
                flowLayoutPanel1.Size = new Size(flowLayoutPanel1.Width, 515);
                cL_Tooth11.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth12.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth13.ToothStatePNL.Size = new Size(42, 53);
                cL_Tooth14.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth15.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth16.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth17.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth18.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth23.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth24.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth25.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth27.ToothStatePNL.Size = new Size(42, 53);
                cL_Tooth28.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth26.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth31.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth32.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth33.ToothStatePNL.Size = new Size(42, 53);
                cL_Tooth34.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth35.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth45.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth44.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth43.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth47.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth46.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth48.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth38.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth37.ToothStatePNL.Size = new Size(42, 53);
                cL_Tooth36.ToothStatePNL.Size = new Size(40, 53);
                cL_Tooth41.ToothStatePNL.Size = new Size(36, 53);
                cL_Tooth42.ToothStatePNL.Size = new Size(42, 53);
                cL_Tooth21.ToothStatePNL.Size = new Size(52, 53);
                cL_Tooth22.ToothStatePNL.Size = new Size(52, 53);
                // The compact offsets subtract the 15-pixel strip instead: the picker row at 480 -
                // 15 = 465, the grid at 500 - 15 = 485.
                panel_Bottom.Size = new Size(panel_Bottom.Width, 15);
                // The state picker keeps the same 736-pixel width in both layouts; only its height
                // changes, 24 against 27.
                ToothStateLUE.Size = new Size(368 * 2, 24);
                panel6.Location = new Point(5, 480 - 15);
                CL_HistoryGC.Location = new System.Drawing.Point(5, 500 - 15);
                CL_HistoryGC.Size = new Size(flowLayoutPanel1.Width - 10, 575);
            }
        }
    }
}
