// Stand-in for the commercial GemBox.Spreadsheet component: loads a workbook into sheets of rows of
// cell texts. xls/xlsx go through ExcelDataReader, CSV is split here, ods is read from its zip.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ExcelDataReader;

namespace GemBox.Spreadsheet
{
    /// <summary>
    /// Only sheet names and rows of cell texts are held in this stub; GemBox's ExcelFile also keeps
    /// styles and formulas and can save workbooks, none of which is done here.
    /// </summary>
    public class ExcelFile
    {
        private static readonly XNamespace office = "urn:oasis:names:tc:opendocument:xmlns:office:1.0";
        private static readonly XNamespace table = "urn:oasis:names:tc:opendocument:xmlns:table:1.0";
        private static readonly XNamespace text = "urn:oasis:names:tc:opendocument:xmlns:text:1.0";

        public ExcelFile()
        {
            this.Worksheets = new List<ExcelWorksheet>();
        }

        public List<ExcelWorksheet> Worksheets { get; private set; }

        public void LoadXls(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (IExcelDataReader leitor = ExcelReaderFactory.CreateBinaryReader(fs))
            {
                this.carrega(leitor);
            }
        }

        public void LoadXlsx(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (IExcelDataReader leitor = ExcelReaderFactory.CreateOpenXmlReader(fs))
            {
                this.carrega(leitor);
            }
        }

        private void carrega(IExcelDataReader leitor)
        {
            this.Worksheets.Clear();
            do
            {
                List<List<string>> linhas = new List<List<string>>();
                while (leitor.Read())
                {
                    List<string> linha = new List<string>();
                    for (int i = 0; i < leitor.FieldCount; i++)
                    {
                        object valor = leitor.GetValue(i);
                        // Every value is kept only as its Convert.ToString text, and an empty cell
                        // as null, in this stub; GemBox keeps typed cell values such as numbers
                        // and dates.
                        linha.Add(valor == null ? null : Convert.ToString(valor));
                    }
                    linhas.Add(linha);
                }
                this.Worksheets.Add(new ExcelWorksheet(leitor.Name, linhas));
            }
            while (leitor.NextResult());
        }

        /// <summary>
        /// Fields may be quoted with ", a doubled "" standing for one quote; quoted fields may hold
        /// the separator and line breaks.
        /// </summary>
        public void LoadCsv(string fileName, CsvType csvType)
        {
            char separador = csvType == CsvType.CommaDelimited ? ',' : csvType == CsvType.SemicolonDelimited ? ';' : '\t';
            string conteudo = File.ReadAllText(fileName);
            List<List<string>> linhas = new List<List<string>>();
            List<string> linha = new List<string>();
            StringBuilder campo = new StringBuilder();
            bool entreAspas = false;
            for (int i = 0; i < conteudo.Length; i++)
            {
                char c = conteudo[i];
                if (entreAspas)
                {
                    if (c != '"')
                    {
                        campo.Append(c);
                    }
                    else if (i + 1 < conteudo.Length && conteudo[i + 1] == '"')
                    {
                        campo.Append('"');
                        i++;
                    }
                    else
                    {
                        entreAspas = false;
                    }
                }
                else if (c == '"' && campo.Length == 0)
                {
                    entreAspas = true;
                }
                else if (c == separador)
                {
                    linha.Add(campo.ToString());
                    campo.Clear();
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < conteudo.Length && conteudo[i + 1] == '\n')
                    {
                        i++;
                    }
                    linha.Add(campo.ToString());
                    campo.Clear();
                    linhas.Add(linha);
                    linha = new List<string>();
                }
                else
                {
                    campo.Append(c);
                }
            }
            if (campo.Length > 0 || linha.Count > 0)
            {
                linha.Add(campo.ToString());
                linhas.Add(linha);
            }
            this.Worksheets.Clear();
            this.Worksheets.Add(new ExcelWorksheet(Path.GetFileNameWithoutExtension(fileName), linhas));
        }

        /// <summary>
        /// Reads content.xml of the OpenDocument zip. Repeated cells and rows are expanded, except
        /// empty ones, which stand only as gaps before a filled cell (empty rows are dropped).
        /// </summary>
        public void LoadOds(string fileName)
        {
            XDocument doc;
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            using (Stream s = zip.GetEntry("content.xml").Open())
            {
                doc = XDocument.Load(s);
            }
            this.Worksheets.Clear();
            foreach (XElement planilha in doc.Descendants(table + "table"))
            {
                List<List<string>> linhas = new List<List<string>>();
                foreach (XElement linhaOds in planilha.Descendants(table + "table-row"))
                {
                    List<string> linha = new List<string>();
                    int vazias = 0;
                    foreach (XElement celula in linhaOds.Elements().Where(e => e.Name == table + "table-cell" || e.Name == table + "covered-table-cell"))
                    {
                        int repeticoes = (int?)celula.Attribute(table + "number-columns-repeated") ?? 1;
                        string valor = textoCelula(celula);
                        if (string.IsNullOrEmpty(valor))
                        {
                            vazias += repeticoes;
                            continue;
                        }
                        for (; vazias > 0; vazias--)
                        {
                            linha.Add(null);
                        }
                        for (int i = 0; i < repeticoes; i++)
                        {
                            linha.Add(valor);
                        }
                    }
                    if (linha.Count > 0)
                    {
                        int repeticoes = (int?)linhaOds.Attribute(table + "number-rows-repeated") ?? 1;
                        for (int i = 0; i < repeticoes; i++)
                        {
                            linhas.Add(linha);
                        }
                    }
                }
                this.Worksheets.Add(new ExcelWorksheet((string)planilha.Attribute(table + "name"), linhas));
            }
        }

        private static string textoCelula(XElement celula)
        {
            List<XElement> paragrafos = celula.Elements(text + "p").ToList();
            if (paragrafos.Count == 0)
            {
                return (string)celula.Attribute(office + "value");
            }
            return string.Join("\n", paragrafos.Select(p => textoNo(p)));
        }

        private static string textoNo(XNode no)
        {
            XElement e = no as XElement;
            if (e == null)
            {
                return no is XText ? ((XText)no).Value : "";
            }
            if (e.Name == text + "s")
            {
                return new string(' ', (int?)e.Attribute(text + "c") ?? 1);
            }
            if (e.Name == text + "tab")
            {
                return "\t";
            }
            if (e.Name == text + "line-break")
            {
                return "\n";
            }
            return string.Concat(e.Nodes().Select(n => textoNo(n)));
        }
    }
}
