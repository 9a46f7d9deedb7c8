/*
 * Bundles a worksheet index and a GemBox CsvType into one small value-type parameter.
 */
using GemBox.Spreadsheet;

namespace VerificadorEmails
{
    internal struct CarregaDadosParametro
    {
        public int workSheetIndex;
        public CsvType csvTp;

        public CarregaDadosParametro(int w, CsvType ct)
        {
            this.workSheetIndex = w;
            this.csvTp = ct;
        }
    }
}
