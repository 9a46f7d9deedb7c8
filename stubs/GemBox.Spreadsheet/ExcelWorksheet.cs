// Stand-in for the commercial GemBox.Spreadsheet component: one sheet held as rows of cell texts.
using System.Collections.Generic;
using System.Data;

namespace GemBox.Spreadsheet
{
    public class ExcelWorksheet
    {
        private readonly List<List<string>> linhas;

        internal ExcelWorksheet(string nome, List<List<string>> linhas)
        {
            this.Name = nome;
            this.linhas = linhas;
        }

        public string Name { get; private set; }

        /// <summary>
        /// Empty rows are skipped; the first remaining row gives the column names (an empty or
        /// repeated name becomes "ColumnN", N counting from 1) and the others the data, as text.
        /// </summary>
        public DataTable CreateDataTable()
        {
            DataTable dt = new DataTable(this.Name);
            List<List<string>> cheias = this.linhas.FindAll(l => l.Exists(c => !string.IsNullOrEmpty(c)));
            if (cheias.Count == 0)
            {
                return dt;
            }
            int largura = 0;
            foreach (List<string> linha in cheias)
            {
                int ultima = linha.FindLastIndex(c => !string.IsNullOrEmpty(c)) + 1;
                if (ultima > largura)
                {
                    largura = ultima;
                }
            }
            for (int i = 0; i < largura; i++)
            {
                string nome = i < cheias[0].Count ? cheias[0][i] : null;
                if (string.IsNullOrEmpty(nome) || dt.Columns.Contains(nome))
                {
                    nome = "Column" + (i + 1);
                }
                while (dt.Columns.Contains(nome))
                {
                    nome += "_";
                }
                dt.Columns.Add(nome, typeof(string));
            }
            for (int l = 1; l < cheias.Count; l++)
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < largura && i < cheias[l].Count; i++)
                {
                    if (cheias[l][i] != null)
                    {
                        row[i] = cheias[l][i];
                    }
                }
                dt.Rows.Add(row);
            }
            return dt;
        }
    }
}
