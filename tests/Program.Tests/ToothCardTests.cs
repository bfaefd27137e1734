/*
 * Tests the tooth card tab of a client's order catalog, built directly without the main window on
 * a thread from Ui.Run. The card is driven through its buttons and grids, and teeth are read from
 * private fields by number. Stored states are checked after the forms are gone, and the rows are
 * deleted in finally.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    public class ToothCardTests
    {
        /// <summary>
        /// Each tooth is a private field named cL_Tooth followed by its number, such as cL_Tooth36.
        /// </summary>
        static CL_Tooth Tooth(CL_ToothCard card, int no)
        {
            return (CL_Tooth)typeof(CL_ToothCard).GetField("cL_Tooth" + no, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(card);
        }

        /// <summary>The catalog of the client's orders, its tooth card tab open on the first order.</summary>
        static SysFormBase Catalog(string clientID)
        {
            // The initializer binds the catalog to CardOrders, keyed by CardOrderID, and filters
            // it to rows whose ClientID equals the given id.
            var form = new SysFormBase("CardOrders", 0, "CardOrders", "", "", false, false, false, false, false)
            {
                BaseMainSQLTable = "CardOrders", BaseMainKeyFieldName = "CardOrderID", CardConditionField = "ClientID", CardConditionValue = clientID
            };
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void CardShowsTheTeethSelectsAndCopiesAnOrder()
        {
            Db.Use();
            // tc-1 is open and tc-2 is checked out. With the teeth below, tc-1 has 11 and 36, and
            // tc-2 has 18 and 47.
            Db.Scalar("INSERT INTO CardOrders (CardOrderID, ClientID, IsCheckOutStatus) VALUES ('tc-1', 'tc-client', 0), ('tc-2', 'tc-client', 1)");
            Db.Scalar("INSERT INTO ToothCard (CardOrderID, ToothNo, StateCode) VALUES ('tc-1', 11, 'C'), ('tc-1', 36, 'P'), ('tc-2', 18, 'K'), ('tc-2', 47, 'X')");
            try
            {
                Ui.Run(() =>
                {
                    var form = Catalog("tc-client");
                    var card = form.ToothCard;
                    Assert.Equal("tc-1", card.CardOrderID);
                    Assert.Equal(32, card.Controls.Find("panel1", true).Concat(card.Controls.Find("panel2", true)).Sum(p => p.Controls.OfType<CL_Tooth>().Count()));
                    Assert.Equal("C", Tooth(card, 11).CurrStateCode);
                    Assert.Equal("P", Tooth(card, 36).CurrStateCode);
                    Assert.Equal("", Tooth(card, 18).CurrStateCode);

                    var history = card.CL_HistoryGC;
                    Assert.Equal(2, history.GV.RowCount);
                    card.CopyToCurrentOrderBtn.PerformClick();    // the focused order is the current one: nothing to copy
                    Assert.Equal("C", Tooth(card, 11).CurrStateCode);
                    history.FindAndFocusGridRow("CardOrderID", "tc-2");
                    Assert.Equal("C", Tooth(card, 11).CurrStateCode);
                    // Selecting loads tc-2's states: 18 becomes K, and 11, which tc-2 lacks,
                    // becomes empty.
                    card.SelectCurrentOrderBtn.PerformClick();
                    Assert.Equal("K", Tooth(card, 18).CurrStateCode);
                    Assert.Equal("", Tooth(card, 11).CurrStateCode);

                    // Copying now writes the shown tc-2 states into the current order tc-1, as the
                    // database checks after Ui.Run confirm.
                    card.CopyToCurrentOrderBtn.PerformClick();
                    Assert.Equal("tc-1", card.BaseCardOrderID);
                    Assert.Equal("X", Tooth(card, 47).CurrStateCode);

                    // the checked-out order is bold green
                    form.Refresh();
                    Application.DoEvents();
                    // Row 1 is tc-2, the checked-out order, drawn bold in RGB 0,192,0; row 0 keeps
                    // no font of its own.
                    var style = history.GC.Grid.Rows[1].DefaultCellStyle;
                    Assert.True(style.Font.Bold);
                    Assert.Equal(Color.FromArgb(0, 192, 0), style.ForeColor);
                    Assert.Null(history.GC.Grid.Rows[0].DefaultCellStyle.Font);

                    // a 12pt font gives the bigger teeth
                    Assert.Equal(new Size(36, 53), Tooth(card, 11).ToothStatePNL.Size);
                    // At the form's starting font the state panel is 36 by 53; a 12pt font makes
                    // it 45 by 58.
                    form.Font = new Font(form.Font.FontFamily, 12f);
                    Application.DoEvents();
                    Assert.Equal(new Size(45, 58), Tooth(card, 11).ToothStatePNL.Size);

                    // another order of the catalog is the current one
                    form.MainDataGrid.FindAndFocusGridRow("CardOrderID", "tc-2");
                    Assert.Equal("tc-2", card.CardOrderID);
                    Assert.Equal("", card.BaseCardOrderID);
                });
                // tc-1 now holds exactly tc-2's teeth, 18 with K and 47 with X; its own 11 and 36
                // are gone.
                Assert.Equal("K,X", Db.Scalar("SELECT GROUP_CONCAT(StateCode ORDER BY ToothNo) FROM ToothCard WHERE CardOrderID = 'tc-1'"));
                Assert.Equal("18,47", Db.Scalar("SELECT GROUP_CONCAT(ToothNo ORDER BY ToothNo) FROM ToothCard WHERE CardOrderID = 'tc-1'"));
            }
            finally
            {
                Db.Scalar("DELETE FROM ToothCard WHERE CardOrderID LIKE 'tc-%'");
                Db.Scalar("DELETE FROM CardOrders WHERE ClientID = 'tc-client'");
            }
        }

        [Fact]
        public void CopyWithoutACurrentCardShowsTheNotice()
        {
            Db.Use();
            Ui.Run(() =>
            {
                // A client with no orders leaves no current card, so copying only shows a notice,
                // returned as caption, colon and text on one line.
                var form = Catalog("tc-nobody");
                Assert.Equal("Уведомление: Нет текущей карты зубов: сначала откройте заказ.\n", Ui.Messages(() => form.ToothCard.CopyToCurrentOrderBtn.PerformClick()));
            });
        }
    }
}
