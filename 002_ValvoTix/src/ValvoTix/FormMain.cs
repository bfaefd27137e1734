using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using MySql.Data.MySqlClient;

namespace ValvoTix
{
    /// <summary>
    /// 그리드 공통 기능: 레이아웃 경로, 사용자 권한, 데이터 불러오기, 메시지, 조회 쿼리
    /// </summary>
    public class FormMain
    {
        /// <summary>
        /// 그리드 레이아웃 XML 저장 경로
        /// </summary>
        public static string LayoutPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ValvoTix", "Layout") + Path.DirectorySeparatorChar;

        /// <summary>
        /// 로그인한 사용자의 권한. 로그인 전에는 null
        /// </summary>
        public static Grant Grant;

        /// <summary>
        /// MS Access (OleDb) 연결
        /// </summary>
        public static OleDbConnection AdoCon;

        private static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
        {
            { "020", "필수 입력 항목이 비어 있습니다." },
        };

        /// <summary>
        /// 쿼리 결과를 테이블에 불러온다.
        /// </summary>
        public static void LoadGridData(ref DataTable table, string sqlQuery)
        {
            // AddWithKey copies the primary key into the table, so Fill updates rows with matching
            // keys instead of appending duplicates.
            using (var adapter = new MySqlDataAdapter(sqlQuery, Data.GetDBConnectionStr()) { MissingSchemaAction = MissingSchemaAction.AddWithKey })
            {
                // The table is not cleared first, so rows from earlier fills stay unless a key
                // match replaces them.
                adapter.Fill(table);
            }
        }

        /// <summary>
        /// 초점이 있는 열의 모든 값을 클립보드에 복사
        /// </summary>
        public static void GridCopyColumn(GridControl grid)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            // Clipboard.SetText rejects empty text, so an empty grid or no focused column returns
            // before joining zero rows into "".
            if (view.FocusedColumn == null || view.RowCount == 0) return;
            // These are row handles 0..RowCount-1. Null and DBNull cells become "" through
            // Convert.ToString.
            var values = Enumerable.Range(0, view.RowCount).Select(i => Convert.ToString(view.GetRowCellValue(i, view.FocusedColumn)));
            Clipboard.SetText(string.Join(Environment.NewLine, values));
        }

        /// <summary>
        /// 코드에 해당하는 메시지. showMessage 이면 메시지 창도 띄운다.
        /// </summary>
        public string GetMessage(string code, bool showMessage)
        {
            string message;
            // Unknown codes come back unchanged as the message text. A null code throws from
            // TryGetValue.
            if (!Messages.TryGetValue(code, out message)) message = code;
            if (showMessage) MessageBox.Show(message, "Welrotor", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return message;
        }

        /// <summary>
        /// 테이블 조회 쿼리. where 가 비어 있으면 전체 행
        /// </summary>
        public string NewSelectQuery(string table, string where)
        {
            string query = "SELECT * FROM `" + table + "`";
            // Whitespace-only conditions count as empty.
            return string.IsNullOrWhiteSpace(where) ? query : query + " WHERE " + where;
        }

        /// <summary>
        /// 조건 열 = 값 으로 거르는 조회 쿼리. 여러 조건은 "&&" 로 잇는다 (예: "TableName&&ItemID", "Clients&&5").
        /// </summary>
        public string NewSelectQuery(string table, string field, string value)
        {
            // A null or empty field list selects all rows.
            if (string.IsNullOrEmpty(field)) return NewSelectQuery(table, "");
            var fields = field.Split(new[] { "&&" }, StringSplitOptions.None);
            // A null value splits to one empty entry, so every field compares against ''.
            var values = (value ?? "").Split(new[] { "&&" }, StringSplitOptions.None);
            // Fields and values pair by position. Missing values compare against '', and extra
            // values are ignored. Example: "A&&B" with "1" gives `A` = '1' AND `B` = ''. Only
            // values are escaped; names are just wrapped in backticks.
            var where = fields.Select((f, i) => "`" + f + "` = '" + MySqlHelper.EscapeString(i < values.Length ? values[i] : "") + "'");
            return NewSelectQuery(table, string.Join(" AND ", where));
        }
    }

    /// <summary>
    /// 사용자 권한: 사용자, 부서, 회사 키와 폼별 권한 (IsCanEdit 등)
    /// </summary>
    public class Grant
    {
        public string PK = "";
        public string DaPK = "";
        public string CoPK = "";
        public UserGrants UserGrant = new UserGrants();
        public List<string> ActionRights = new List<string>();
    }

    /// <summary>
    /// 폼 이름별 권한 행. 권한이 없는 폼은 IsCanEdit = 0
    /// </summary>
    public class UserGrants
    {
        private readonly Dictionary<string, DataTable> grants = new Dictionary<string, DataTable>();

        public DataTable this[string formName]
        {
            get
            {
                DataTable table;
                // An unknown form gets a one-row table with IsCanEdit "0" (a string column). It is
                // cached, so later lookups return the same instance.
                if (!grants.TryGetValue(formName, out table))
                {
                    table = new DataTable(formName);
                    table.Columns.Add("IsCanEdit");
                    table.Rows.Add("0");
                    grants[formName] = table;
                }
                return table;
            }
        }
    }

    /// <summary>
    /// 공통 객체
    /// </summary>
    public static class MappingFields
    {
        /// <summary>
        /// One shared FormMain instance for every caller.
        /// </summary>
        public static readonly FormMain FormMain = new FormMain();
    }

    /// <summary>
    /// 공통 그리드 컨트롤
    /// </summary>
    public class CL_GridCommon : GridControl
    {
        /// <summary>
        /// 데이터를 다시 불러온 뒤 화면 갱신
        /// </summary>
        public void GridRefreshFromRefreshData()
        {
            // Only redraws the view; the data must already be reloaded.
            MainView.LayoutChanged();
        }
    }
}
