using System;
using System.Data.SqlServerCe;
using System.IO;

namespace VerificadorEmails
{
    /// <summary>
    /// Acesso ao banco de e-mails. Cada instância tem a sua conexão; cada thread usa a sua.
    /// </summary>
    public class BancoDados
    {
        private SqlCeConnection conexao;

        private BancoDados(SqlCeConnection conexao)
        {
            this.conexao = conexao;
        }

        public static BancoDados createBanco()
        {
            SqlCeConnection conexao = new SqlCeConnection("Data Source=" + Path.Combine(Util.GetUserDataPath(), Util.nomeArquivoBanco));
            conexao.Open();
            return new BancoDados(conexao);
        }

        public static void destroyBanco(BancoDados banco)
        {
            banco.conexao.Close();
            banco.conexao.Dispose();
        }

        public int executa(string sql)
        {
            using (SqlCeCommand cmd = new SqlCeCommand(sql, conexao))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object executaEscalar(string sql)
        {
            using (SqlCeCommand cmd = new SqlCeCommand(sql, conexao))
            {
                return cmd.ExecuteScalar();
            }
        }

        public SqlCeDataReader getRead(string sql)
        {
            return new SqlCeCommand(sql, conexao).ExecuteReader();
        }

        /// <summary>
        /// Grava o e-mail; falso quando não é um e-mail ou já está no banco.
        /// Com somaTotal, o total em config cresce um.
        /// </summary>
        public bool addEmail(string email, string status, string msg, bool somaTotal)
        {
            if (!Util.IsEmail(email))
                return false;

            using (SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM email WHERE email = @email", conexao))
            {
                cmd.Parameters.AddWithValue("@email", email);
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                    return false;
            }

            using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO email (email, status, statusMessage) VALUES (@email, @status, @msg)", conexao))
            {
                cmd.Parameters.AddWithValue("@email", email);
                cmd.Parameters.AddWithValue("@status", Convert.ToInt32(status));
                cmd.Parameters.AddWithValue("@msg", msg ?? string.Empty);
                cmd.ExecuteNonQuery();
            }

            if (somaTotal)
                incrementTotal("1");
            return true;
        }

        public void incrementTotal(string qtd)
        {
            using (SqlCeCommand cmd = new SqlCeCommand("UPDATE config SET total = total + @qtd", conexao))
            {
                cmd.Parameters.AddWithValue("@qtd", Convert.ToInt32(qtd));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Sem filtro devolve o total guardado em config; com filtro (" WHERE ...") conta as linhas.
        /// </summary>
        public int getTotal(string filtro)
        {
            if (string.IsNullOrEmpty(filtro))
                return Convert.ToInt32(executaEscalar("SELECT total FROM config"));
            return Convert.ToInt32(executaEscalar("SELECT COUNT(*) FROM email" + filtro));
        }

        /// <summary>
        /// Apaga um e-mail e desconta-o do total. Um erro sobe ao chamador, que para nele.
        /// </summary>
        public bool deleteEmail(string email)
        {
            using (SqlCeCommand cmd = new SqlCeCommand("DELETE FROM email WHERE email = @email", conexao))
            {
                cmd.Parameters.AddWithValue("@email", email);
                incrementTotal(Convert.ToString(-cmd.ExecuteNonQuery()));
            }
            return true;
        }

        /// <summary>
        /// Apaga os e-mails do filtro (" WHERE ..." ou "" para todos) e desconta-os do total.
        /// </summary>
        public bool deleteAllEmailsWhithFilter(string filtro)
        {
            try
            {
                incrementTotal(Convert.ToString(-executa("DELETE FROM email" + filtro)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
