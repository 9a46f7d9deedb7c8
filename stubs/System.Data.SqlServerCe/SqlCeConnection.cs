// Stand-in for SQL Server Compact (Windows-native), over SQLite: SqlCeConnection wraps a
// Mono.Data.Sqlite connection. The connection string "Data Source=<path>" is handed on as is.
using Mono.Data.Sqlite;
using System;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : IDisposable
    {
        internal SqliteConnection conexao;

        public SqlCeConnection(string connectionString)
        {
            conexao = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            conexao.Open();
            // SQL Server Compact waits for a lock held by another connection; SQLite fails at
            // once unless it is told to wait.
            using (SqliteCommand cmd = new SqliteCommand("PRAGMA busy_timeout = 30000", conexao))
            {
                cmd.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            conexao.Close();
        }

        public void Dispose()
        {
            conexao.Dispose();
        }
    }
}
