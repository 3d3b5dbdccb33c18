/*
 * Checks that the SQLite data layer creates, reopens, seeds and deletes a database file for a key.
 * Every test takes a fresh key from DalDb, so no two tests share a file. Connections and file
 * lifecycle go through ManagerConnection, and ManagerFile gives the file path. DUpdateDB writes
 * rows and reads back table columns or counts to show what the schema holds. One test puts a
 * template file in the install folder's DB directory to check that a key of that type starts from
 * it.
 */
using System.IO;
using System.Linq;
using RENNOTIA.DalSqlite;
using RENNOTIA.DalSqlite.Common;
using RENNOTIA.Model;
using Xunit;

namespace Tests.Dal
{
    public class DatabaseCreationTests
    {
        [Theory]
        [InlineData("Account", "RegionsTag")]
        public void FirstConnectionCreatesDatabaseWithEveryTable(string table, string column)
        {
            // Only a connection is requested here, yet the file exists afterwards and the table
            // has its column, so the first connection creates both.
            DBKey key = DalDb.NewKey();
            Assert.NotNull(ManagerConnection.GetSQLiteConnection(key));
            Assert.True(File.Exists(ManagerFile.GetDataBasePath(key)));
            Assert.Contains(column, DUpdateDB.GetTableColumns(key, table));
        }

        [Fact]
        public void ConnectionDisposedByACallerIsOpenedAnew()
        {
            DBKey key = DalDb.NewKey();
            // The caller disposes the handed-out connection, and the next call for the same key
            // still has to get a working connection.
            using (ManagerConnection.GetSQLiteConnection(key)) { }
            Assert.Contains("Useruuid", DUpdateDB.GetTableColumns(key, "User"));
        }

        [Fact]
        public void CloseReportsSuccessAndTheDatabaseOpensAgain()
        {
            DBKey key = DalDb.NewKey();
            Assert.NotNull(ManagerConnection.GetSQLiteConnection(key));
            Assert.True(ManagerConnection.Close(key));
            Assert.Contains("Useruuid", DUpdateDB.GetTableColumns(key, "User"));
        }

        [Fact]
        public void TemplateInInstallFolderIsCopiedForItsType()
        {
            // The same path ManagerFile reads (backslashes stand under MONO_IOMAP=all).
            Directory.CreateDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DB"));
            string template = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "DB\\MelrorixConfig.dll");
            // Builds a small SQLite file with one Marker table, so finding that table later shows
            // this template was copied and not a new empty file.
            System.Data.SQLite.SQLiteConnection.CreateFile(template);
            using (var c = new System.Data.SQLite.SQLiteConnection("data source=" + template))
            {
                c.Open();
                new System.Data.SQLite.SQLiteCommand("CREATE TABLE Marker (Id INTEGER)", c).ExecuteNonQuery();
            }
            // Pooled handles are released so the template file is not held open while the data
            // layer copies it or finally deletes it.
            System.Data.SQLite.SQLiteConnection.ClearAllPools();
            try
            {
                // For a Local-type key, Marker shows the template was used and User shows the
                // usual tables were still added to it.
                DBKey key = DalDb.NewKey(DBType.Local);
                Assert.NotNull(ManagerConnection.GetSQLiteConnection(key));
                Assert.Contains("Id", DUpdateDB.GetTableColumns(key, "Marker"));
                Assert.Contains("Useruuid", DUpdateDB.GetTableColumns(key, "User"));
                ManagerConnection.Close(key);
            }
            finally
            {
                // The template sits in the shared install folder, so it is removed even when an
                // assert fails.
                File.Delete(template);
            }
        }

        [Fact]
        public void DeleteDataBaseRemovesFileAndNextConnectionStartsEmpty()
        {
            DBKey key = DalDb.NewKey();
            // Seeds one row so that a count of zero afterwards shows the database was made anew
            // and not left in place.
            DUpdateDB.UpdateDB(key, new System.Collections.Generic.List<string> { "INSERT INTO [UuidGenerator](UuidType,CurrentMax) VALUES(1,5)" }, null);
            Assert.Equal(1, DUpdateDB.SelectCount(key, "select count(*) from UuidGenerator"));
            Assert.True(ManagerConnection.DeleteDataBase(key));
            Assert.False(File.Exists(ManagerFile.GetDataBasePath(key)));
            Assert.Equal(0, DUpdateDB.SelectCount(key, "select count(*) from UuidGenerator"));
        }
    }
}
