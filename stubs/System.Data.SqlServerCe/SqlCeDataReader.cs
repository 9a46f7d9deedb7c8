// Stand-in for SQL Server Compact (Windows-native), over SQLite: SqlCeDataReader wraps a
// Mono.Data.Sqlite data reader; closing it also releases the command that made it.
using Mono.Data.Sqlite;
using System;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Only forward reading and a few getters are offered here; SQL Server Compact's reader also
    /// has GetName, indexers and others.
    /// </summary>
    public class SqlCeDataReader : IDisposable
    {
        private SqliteDataReader leitor;
        private SqliteCommand comando;

        internal SqlCeDataReader(SqliteCommand comando)
        {
            this.comando = comando;
            leitor = comando.ExecuteReader();
        }

        public int FieldCount
        {
            get { return leitor.FieldCount; }
        }

        public bool Read()
        {
            return leitor.Read();
        }

        public string GetString(int i)
        {
            return leitor.GetString(i);
        }

        public object GetValue(int i)
        {
            return leitor.GetValue(i);
        }

        public int GetInt32(int i)
        {
            return leitor.GetInt32(i);
        }

        public bool IsDBNull(int i)
        {
            return leitor.IsDBNull(i);
        }

        public void Close()
        {
            leitor.Close();
            comando.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
