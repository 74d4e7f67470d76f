/*
 * Builds one SQLite database file for the whole "Database" collection and deletes it when the
 * collection is done. Pointing XDG_CONFIG_HOME at a fresh temporary folder makes DataBase find
 * this file without touching the real configuration, and the schema and sample scripts run
 * together as a single command.
 */
using System;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;

namespace norbeNo.Tests
{
    /// <summary>
    /// Makes the add-in's database from data/schema.sql and data/sample.sql under a temporary
    /// XDG_CONFIG_HOME, where DataBase looks for it.
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name keeps separate runs from sharing or reusing each other's
        /// files.
        /// </summary>
        private String _configHome = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "norbeNo.Tests." + Guid.NewGuid());
        private String _path;

        public String Path
        {
            get { return _path; }
        }

        public DatabaseFixture()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            String folder = System.IO.Path.Combine(_configHome, "Example Publisher", "Word Addin");
            Directory.CreateDirectory(folder);
            _path = System.IO.Path.Combine(folder, "iqbalsworksecure.mdb");
            String data = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + _path))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                // Schema comes first so the tables exist by the time the sample inserts run.
                command.CommandText = File.ReadAllText(System.IO.Path.Combine(data, "schema.sql")) + File.ReadAllText(System.IO.Path.Combine(data, "sample.sql"));
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            // Deleting the whole temporary tree removes the database and the folders made for it.
            Directory.Delete(_configHome, true);
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
