/*
 * Exercises DataBase's calls against the SQLite file that DatabaseFixture builds, shared through
 * the "Database" collection so these tests and the form tests never run on it at the same time.
 * Each test writes its own table, so no test depends on rows another one left behind, and one
 * moves the file away to reach the missing-file path. Failures are read through each call's own
 * channel: an out error string, a false or zero result, or isError and StrException.
 */
using System;
using System.Data;
using System.IO;
using Xunit;

namespace norbeNo.Tests
{
    /// <summary>
    /// DataBase's own calls on the tests' database, each on data that the test writes.
    /// </summary>
    [Collection("Database")]
    public class DataBaseTests
    {
        private DatabaseFixture _database;

        public DataBaseTests(DatabaseFixture database)
        {
            _database = database;
        }

        /// <summary>
        /// Makes the table and its rows Id 1 to 3 through ExecuteNonQuery.
        /// </summary>
        private static DataBase Write(String table)
        {
            DataBase db = new DataBase();
            String error;
            // Each caller passes a different table name, because the fixture's database lives for
            // the whole collection and a reused name would make CREATE TABLE fail.
            db.ExecuteNonQuery("CREATE TABLE " + table + " (Id INTEGER, body TEXT)", out error);
            // 3 is the count of rows the multi-row VALUES insert reports, and an empty error
            // string is what the call leaves when it succeeds.
            Assert.Equal(3, db.ExecuteNonQuery("INSERT INTO " + table + " VALUES (1, 'one'), (2, 'two'), (3, 'three')", out error));
            Assert.Equal("", error);
            return db;
        }

        [Fact]
        public void MissingDatabaseFileIsReportedAndNotMade()
        {
            // Renaming the file makes the connection find nothing; the finally moves it back even
            // when an assert fails, since every later test in the collection needs it.
            File.Move(_database.Path, _database.Path + ".away");
            try
            {
                DataBase db = new DataBase();
                Assert.False(db.isConnected);
                Assert.StartsWith("Source:", db.StrException);
                Assert.Contains("\nMessage:", db.StrException);
                // The file must still be absent: opening a missing database reports the error and
                // does not create an empty one in its place.
                Assert.False(File.Exists(_database.Path));
            }
            finally
            {
                File.Move(_database.Path + ".away", _database.Path);
            }
        }

        [Fact]
        public void ReadsReturnTheRowsWritten()
        {
            DataBase db = Write("readNotes");
            Assert.True(db.isConnected);

            DataTable table = db.GetDataTable("SELECT body FROM readNotes WHERE Id > 1 ORDER BY Id");
            Assert.Equal(new Object[] { "two", "three" }, new[] { table.Rows[0][0], table.Rows[1][0] });
            Assert.Equal(3, db.GetDataSet("SELECT * FROM readNotes").Tables[0].Rows.Count);
            // The two-argument GetDataSet names the table it fills, so the rows are looked up by
            // that name instead of at index 0.
            Assert.Equal(3, db.GetDataSet("SELECT * FROM readNotes", "notes").Tables["notes"].Rows.Count);

            Object result;
            String error;
            Assert.True(db.ExecuteScalar("SELECT body FROM readNotes WHERE Id = 2", out result, out error));
            Assert.Equal("two", result);
            Assert.True(db.query("SELECT * FROM readNotes"));
            Assert.False(db.isError);

            // No rows: Execute_SQL and Execute_SQL1 hand back the empty table, not null.
            DataSet ds;
            db.Execute_SQL(out ds, "SELECT * FROM readNotes WHERE Id = 9");
            Assert.Equal(0, ds.Tables[0].Rows.Count);
            DataTable dt;
            db.Execute_SQL1(out dt, "SELECT * FROM readNotes WHERE Id = 9");
            Assert.Equal(0, dt.Rows.Count);
            db.close();
        }

        [Fact]
        public void BadSqlIsReportedByEachCall()
        {
            DataBase db = new DataBase();
            String error;
            // None of these calls throws on bad SQL: ExecuteNonQuery returns 0 with the message in
            // error, ExecuteScalar false with a null result, query false with isError set, and
            // GetDataTable an empty table.
            Assert.Equal(0, db.ExecuteNonQuery("DELETE FROM noSuchTable", out error));
            Assert.Contains("noSuchTable", error);

            Object result;
            Assert.False(db.ExecuteScalar("SELECT Id FROM noSuchTable", out result, out error));
            Assert.Null(result);
            Assert.Contains("noSuchTable", error);

            Assert.False(db.query("SELECT Id FROM noSuchTable"));
            Assert.True(db.isError);
            Assert.Contains("noSuchTable", db.StrException);
            Assert.Equal(0, db.GetDataTable("SELECT Id FROM noSuchTable").Rows.Count);
        }

        [Fact]
        public void SavedQueryRunsWithItsParametersInOrder()
        {
            DataBase db = Write("savedNotes");
            String error;
            // A savedQueries row is what a command of type StoredProcedure runs by name; its two ?
            // markers take the parameters by position, so the names passed alongside only label
            // them.
            db.ExecuteNonQuery("INSERT INTO savedQueries VALUES ('notesBetween', 'SELECT body FROM savedNotes WHERE Id >= ? AND Id <= ? ORDER BY Id')", out error);
            String[] names = { "from", "to" };
            String[] values = { "2", "3" };

            // Bound in order, from=2 and to=3 give Id >= 2 AND Id <= 3, which yields "two" then
            // "three"; the values in the other order would match no rows.
            DataTable grid = db.GetDataSetforGrid(names, values, "notesBetween");
            Assert.Equal(new Object[] { "two", "three" }, new[] { grid.Rows[0][0], grid.Rows[1][0] });

            // 1 and 1 narrow the range to the single row with Id 1, so the second Read returns
            // false.
            var reader = db.GetReader(names, new[] { "1", "1" }, "notesBetween");
            Assert.True(reader.Read());
            Assert.Equal("one", reader["body"]);
            Assert.False(reader.Read());
            reader.Close();

            // An unknown name: the grid call hands back an empty table, GetDataSet null even after
            // an earlier query, GetReader the error.
            Assert.Equal(0, db.GetDataSetforGrid(names, values, "noSuchQuery").Rows.Count);
            Assert.True(db.query("SELECT * FROM savedNotes"));
            Assert.Null(db.GetDataSet(names, values, "noSuchQuery"));
            // GetReader lets the error through: it is the OleDbException raised when the lookup in
            // savedQueries finds no sqlText for the name.
            Exception unknown = Assert.ThrowsAny<Exception>(() => db.GetReader(names, values, "noSuchQuery"));
            Assert.Equal("OleDbException", unknown.GetType().Name);
        }
    }
}
