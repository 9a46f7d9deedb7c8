// Stand-in for SQL Server Compact (Windows-native), over SQLite: SqlCeCommand runs its text on
// Mono.Data.Sqlite, with "TOP (n)" / "TOP(n)" after SELECT turned into a trailing " LIMIT n".
using Mono.Data.Sqlite;
using System;
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
    public class SqlCeCommand : IDisposable
    {
        private static readonly Regex top = new Regex(@"(\bSELECT\s+)TOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);

        private SqliteCommand comando;
        private SqlCeParameterCollection parametros;

        public SqlCeCommand(string sql, SqlCeConnection c)
        {
            comando = new SqliteCommand(traduz(sql), c.conexao);
            parametros = new SqlCeParameterCollection(comando.Parameters);
        }

        public SqlCeParameterCollection Parameters
        {
            get { return parametros; }
        }

        public int ExecuteNonQuery()
        {
            return comando.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return comando.ExecuteScalar();
        }

        public SqlCeDataReader ExecuteReader()
        {
            return new SqlCeDataReader(comando);
        }

        public void Dispose()
        {
            comando.Dispose();
        }

        /// <summary>
        /// SQL Server Compact runs TOP (n) itself; SQLite does not, so here the first match is
        /// moved to a trailing LIMIT: "SELECT TOP (5) a FROM t" becomes "SELECT a FROM t LIMIT 5".
        /// </summary>
        internal static string traduz(string sql)
        {
            Match m = top.Match(sql);
            if (!m.Success)
                return sql;
            return sql.Remove(m.Index, m.Length).Insert(m.Index, m.Groups[1].Value) + " LIMIT " + m.Groups[2].Value;
        }
    }

    public class SqlCeParameterCollection
    {
        private SqliteParameterCollection parametros;

        internal SqlCeParameterCollection(SqliteParameterCollection parametros)
        {
            this.parametros = parametros;
        }

        public void AddWithValue(string name, object value)
        {
            parametros.AddWithValue(name, value);
        }
    }
}
