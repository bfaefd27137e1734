/*
 * Exercises the Data layer's query helpers against the ValvoTix MariaDB database. The first test
 * inserts, updates, counts and deletes Sis_Host rows tagged data-test, then checks LastID and the
 * query log. The second converts Access-style SQL and runs it, and the third checks that failed
 * connections and queries return empty tables. Each test first calls Db.Use to point Data at the
 * database. The dialect test changes the static Data.DBType and restores it to 1 in a finally
 * block, since the other tests expect MySQL mode.
 */
using System.Data;
using ValvoTix;
using Xunit;

namespace Program.Tests
{
    public class DataTests
    {
        [Fact]
        public void RunsEachKindOfQueryAgainstMariaDB()
        {
            Db.Use();
            // Clears rows left from an earlier run so the counts below start from zero.
            Db.Scalar("DELETE FROM Sis_Host WHERE SisHostNombre LIKE 'data-test%'");

            // DBRequestWithParam returns its result as a string, here "1" for the one affected
            // row.
            Assert.Equal("1", Data.DBRequestWithParam("INSERT INTO Sis_Host (SisHostNombre) VALUES ('data-test-1')", "DataTests", "INSERT INTO", true));
            Assert.Equal("1", Data.DBRequestWithParam("INSERT INTO Img_Images (ImgHostName) VALUES ('data-test-1')", "DataTests", "INSERT INTO", true));
            // LastID holds the auto-increment ID of the latest insert, which is the Img_Images row
            // rather than the Sis_Host one.
            Assert.Equal(Db.Scalar("SELECT MAX(ImgID) FROM Img_Images").ToString(), Data.LastID);
            Assert.Equal("1", Data.DBRequestWithParam("UPDATE `Sis_Host` SET SisHostNombre = 'data-test-2' WHERE SisHostNombre = 'data-test-1'", "DataTests", "UPDATE `", true));
            Assert.Equal("1", Data.DBRequestWithParam("SELECT COUNT(*) FROM Sis_Host WHERE SisHostNombre = 'data-test-2'", "DataTests", "SELECT", true));

            DataTable rows = Data.DBRequest("SELECT SisHostNombre FROM Sis_Host WHERE SisHostNombre LIKE 'data-test%'", true);
            Assert.Equal("data-test-2", rows.Rows[0][0]);
            Assert.Equal("data-test-2", Data.DBRequestScalar("SELECT SisHostNombre FROM Sis_Host WHERE SisHostNombre = 'data-test-2'"));
            Assert.Single(Data.DBRequestWithParamDT("SELECT * FROM Sis_Host WHERE SisHostNombre = 'data-test-2'", "DataTests", "SELECT").Rows);

            Assert.Equal("1", Data.DBRequestWithParam("DELETE FROM Sis_Host WHERE SisHostNombre = 'data-test-2'", "DataTests", "DELETE FROM", true));
            // COUNT(*) comes back as a long, so the expected value is 0L.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Sis_Host WHERE SisHostNombre LIKE 'data-test%'"));
            Db.Scalar("DELETE FROM Img_Images WHERE ImgHostName = 'data-test-1'");

            // the query log: every query finished with its result
            DataRow last = DBTableSystem.ExecLog.Rows[DBTableSystem.ExecLog.Rows.Count - 1];
            // Owner is the second argument passed to DBRequestWithParam.
            Assert.Equal("DataTests", last["Owner"]);
            Assert.Equal("1", last["Result"]);
        }

        [Fact]
        public void ConvertsTheAccessDialect()
        {
            Db.Use();
            // Square brackets become backticks, and #x# becomes the quoted string 'x'.
            Assert.Equal("SELECT `SisHostNombre` FROM `Sis_Host` WHERE `SisHostNombre` = 'x'", Data.ConvertAccessToSQL("SELECT [SisHostNombre] FROM [Sis_Host] WHERE [SisHostNombre] = #x#"));
            Assert.Equal("{0}", Data.ConvertSharpSQL("{0}{0}{0}"));

            // DBType 0 on MySQL converts before it runs
            Data.DBType = 0;
            try
            {
                // The unmatched query yields zero rows and COUNT yields one, so both converted
                // queries ran on MySQL.
                Assert.Equal(0, Data.DBRequest("SELECT [SisHostNombre] FROM [Sis_Host] WHERE [SisHostNombre] = #nobody#", true).Rows.Count);
                Assert.Equal(1, Data.DBRequest("SELECT COUNT(*) FROM [Sis_Host]", true).Rows.Count);
            }
            finally
            {
                // Restored in finally so a failing assertion cannot leave DBType at 0.
                Data.DBType = 1;
            }
        }

        [Fact]
        public void ShowsItsMessageAndReturnsEmptyOnErrors()
        {
            Ui.Run(() =>
            {
                Db.Use("wrong password");
                DataTable rows = null;
                // rows is assigned inside the lambda. On the login error the message is captured,
                // and a table is still returned, with no rows.
                Assert.Contains("Access denied", Ui.Messages(() => rows = Data.DBRequest("SELECT 1", true)));
                Assert.Equal(0, rows.Rows.Count);

                Db.Use();
                string messages = Ui.Messages(() => rows = Data.DBRequest("SELECT * FROM NoSuchTable", true));
                Assert.Contains("Не удалось выполнить запрос", messages);
                Assert.Equal(0, rows.Rows.Count);
                // With the second argument false, the same failure shows no message at all.
                Assert.Equal("", Ui.Messages(() => Data.DBRequest("SELECT * FROM NoSuchTable", false)));
            });
        }
    }
}
