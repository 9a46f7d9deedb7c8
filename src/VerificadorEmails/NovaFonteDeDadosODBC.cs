using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VerificadorEmail;

namespace VerificadorEmails
{
    /// <summary>
    /// Pede o nome da fonte ODBC (DSN), a tabela e, se quiser, as colunas, e abre o Importar.
    /// </summary>
    public class NovaFonteDeDadosODBC : Dialogo
    {
        VerificadorControl control;
        TextBoxX txtFonte = new TextBoxX();
        TextBoxX txtTabela = new TextBoxX();
        TextBoxX txtColunas = new TextBoxX();

        public NovaFonteDeDadosODBC(VerificadorControl control)
        {
            this.control = control;
            prepara(rm.GetString("bancoDados"), 400, 185, btnOk_Click);

            txtFonte.Location = new Point(12, 32);
            txtFonte.Size = new Size(376, 20);
            txtTabela.Location = new Point(12, 76);
            txtTabela.Size = new Size(376, 20);
            txtColunas.Location = new Point(12, 120);
            txtColunas.Size = new Size(376, 20);

            Controls.Add(new LabelX { Text = rm.GetString("fonteDados"), Location = new Point(12, 10), Size = new Size(376, 20) });
            Controls.Add(txtFonte);
            Controls.Add(new LabelX { Text = rm.GetString("tabela"), Location = new Point(12, 54), Size = new Size(376, 20) });
            Controls.Add(txtTabela);
            Controls.Add(new LabelX { Text = rm.GetString("colunas"), Location = new Point(12, 98), Size = new Size(376, 20) });
            Controls.Add(txtColunas);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (txtFonte.Text.Length == 0 || txtTabela.Text.Length == 0)
                return;
            DSN dsn = new DSN(txtFonte.Text, txtTabela.Text);
            foreach (string coluna in txtColunas.Text.Split(','))
            {
                if (coluna.Trim().Length > 0)
                    dsn.colunas.Add(coluna.Trim());
            }
            new Importar(tipoArquivoImportar.DSN, control, dsn).ShowDialog();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
