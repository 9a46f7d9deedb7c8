namespace VerificadorEmails
{
    /// <summary>
    /// Which e-mails to export and the file to write, passed to the export worker.
    /// </summary>
    public class ExportarParametro
    {
        public TipoVerificacao tp;
        public string path;

        public ExportarParametro(TipoVerificacao tp, string path)
        {
            this.tp = tp;
            this.path = path;
        }
    }
}
