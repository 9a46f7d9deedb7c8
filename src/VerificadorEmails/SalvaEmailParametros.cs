using System.Data;

namespace VerificadorEmails
{
    /// <summary>
    /// Table to save and the index of its e-mail column, passed to the saving worker.
    /// </summary>
    public class SalvaEmailParametros
    {
        public DataTable dt;
        public int indexEmailColumn;

        public SalvaEmailParametros(DataTable dt, int indexEmailColumn)
        {
            this.dt = dt;
            this.indexEmailColumn = indexEmailColumn;
        }
    }
}
