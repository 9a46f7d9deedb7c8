namespace VerificadorEmails
{
    /// <summary>
    /// An Access database to import from: its OLE DB connection string and the table to read.
    /// </summary>
    public class Access
    {
        public Access(string connectionString, string tabela)
        {
            this.ConnectionString = connectionString;
            this.Tabela = tabela;
        }

        public string ConnectionString { get; set; }

        public string Tabela { get; set; }
    }
}
