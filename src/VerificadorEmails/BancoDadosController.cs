using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using GemBox.Spreadsheet;

namespace VerificadorEmails
{
    /// <summary>
    /// Loads the data to import (files, Access tables, ODBC sources) into a DataTable.
    /// </summary>
    public static class BancoDadosController
    {
        /// <summary>
        /// Sheet names of the file loaded last (empty until a load succeeds).
        /// </summary>
        public static string[] WorkSheets = new string[0];

        /// <summary>
        /// Returns sheet number `sheet` of the file; csvType gives the separator of a CSV file.
        /// Excel files are told apart by extension (.xls, else .xlsx); XML is read as a DataSet.
        /// </summary>
        public static DataTable Excel_Csv_openOficce_Texto_Xml(string path, tipoArquivoImportar tipo, int sheet, CsvType csvType)
        {
            WorkSheets = new string[0];
            if (tipo == tipoArquivoImportar.XML)
            {
                DataSet ds = new DataSet();
                ds.ReadXml(path);
                WorkSheets = ds.Tables.Cast<DataTable>().Select(t => t.TableName).ToArray();
                return ds.Tables[sheet];
            }
            ExcelFile arquivo = new ExcelFile();
            if (tipo == tipoArquivoImportar.CSV)
            {
                arquivo.LoadCsv(path, csvType);
            }
            else if (tipo == tipoArquivoImportar.EXCEL && Path.GetExtension(path).ToLowerInvariant() == ".xls")
            {
                arquivo.LoadXls(path);
            }
            else if (tipo == tipoArquivoImportar.EXCEL)
            {
                arquivo.LoadXlsx(path);
            }
            else if (tipo == tipoArquivoImportar.OPENOFFICE)
            {
                arquivo.LoadOds(path);
            }
            else
            {
                throw new ArgumentException("Not a file type: " + tipo);
            }
            WorkSheets = arquivo.Worksheets.Select(w => w.Name).ToArray();
            return arquivo.Worksheets[sheet].CreateDataTable();
        }

        /// <summary>
        /// The adapter opens and closes its own connection. (Mono has no OleDb: the adapter throws
        /// on creation; an OleDbConnection made there would throw again from its finalizer.)
        /// </summary>
        public static DataTable loadAccess(Access a)
        {
            DataTable dt = new DataTable();
            using (OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM [" + a.Tabela.Replace("]", "]]") + "]", a.ConnectionString))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Reads the chosen columns (all when none is chosen) of the table through the ODBC DSN;
        /// names are quoted with the driver's own identifier quote.
        /// </summary>
        public static DataTable loadDSN(DSN d)
        {
            DataTable dt = new DataTable();
            using (OdbcConnection con = new OdbcConnection("DSN=" + d.fonte))
            {
                con.Open();
                OdbcCommandBuilder cb = new OdbcCommandBuilder();
                string colunas = "*";
                if (d.colunas != null && d.colunas.Count > 0)
                {
                    colunas = string.Join(", ", d.colunas.Select(c => cb.QuoteIdentifier(c, con)));
                }
                string sql = "SELECT " + colunas + " FROM " + cb.QuoteIdentifier(d.tabela, con);
                using (OdbcDataAdapter da = new OdbcDataAdapter(sql, con))
                {
                    da.Fill(dt);
                }
            }
            return dt;
        }
    }
}
