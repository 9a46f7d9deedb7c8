/*
 * Asks for a key and checks the trimmed text with Util.testaChave. A refused key only shows a
 * message and leaves the dialog open. An accepted key is written to the config table of the SQL
 * Server Compact database in the user data folder. The dialog then calls setVodka(true) and
 * setTsbValidarVisible(false) on the control and closes with OK.
 */
using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VerificadorEmail;

namespace VerificadorEmails
{
    /// <summary>
    /// Pede a chave de registro; só uma chave aceita por Util.testaChave é gravada em config.
    /// </summary>
    public class Validar : Dialogo
    {
        VerificadorControl control;
        TextBoxX txtChave = new TextBoxX();
        LabelX lblMensagem = new LabelX();

        public Validar(VerificadorControl control)
        {
            this.control = control;
            prepara(rm.GetString("Validar"), 400, 120, btnOk_Click);

            txtChave.Location = new Point(12, 32);
            txtChave.Size = new Size(376, 20);
            lblMensagem.Location = new Point(12, 56);
            lblMensagem.Size = new Size(376, 20);
            lblMensagem.ForeColor = Color.DarkRed;

            Controls.Add(new LabelX { Text = rm.GetString("chave"), Location = new Point(12, 10), Size = new Size(376, 20) });
            Controls.Add(txtChave);
            Controls.Add(lblMensagem);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Trimmed first, so a key typed with surrounding spaces is both tested and stored
            // without them.
            string chave = txtChave.Text.Trim();
            if (!Util.testaChave(chave))
            {
                lblMensagem.Text = rm.GetString("chaveRecusada");
                return;
            }
            using (SqlCeConnection conexao = new SqlCeConnection("Data Source=" + System.IO.Path.Combine(Util.GetUserDataPath(), Util.nomeArquivoBanco)))
            {
                conexao.Open();
                // There is no WHERE clause, so the key is written to every row of config.
                SqlCeCommand comando = new SqlCeCommand("UPDATE config SET chave = @chave", conexao);
                comando.Parameters.AddWithValue("@chave", chave);
                comando.ExecuteNonQuery();
            }
            control.setVodka(true);
            control.setTsbValidarVisible(false);
            // Setting DialogResult to OK before Close lets whoever shows the dialog tell a stored
            // key from a dismissal.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
