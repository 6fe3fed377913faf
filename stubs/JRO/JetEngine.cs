// Stand-in for JRO's JetEngine (the Jet Replication Objects COM library through which an Access
// program compacts its database). Like Jet's, CompactDatabase writes a compacted copy of the
// closed source database to a new destination file; here SQLite's VACUUM INTO does the work.
using System;
using System.Data.OleDb;
using System.IO;
using Mono.Data.Sqlite;

namespace JRO
{
    public class JetEngine
    {
        public void CompactDatabase(string sourceConnection, string destConnection)
        {
            string source = new OleDbConnection(sourceConnection).DataSource;
            string destination = new OleDbConnection(destConnection).DataSource;
            if (File.Exists(destination))
                throw new IOException("Database already exists: " + destination);
            var builder = new SqliteConnectionStringBuilder { DataSource = source, Version = 3 };
            using (var connection = new SqliteConnection(builder.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "VACUUM INTO @destination";
                    command.Parameters.AddWithValue("@destination", destination);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
