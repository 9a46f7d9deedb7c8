using System;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using VerificadorEmail;

namespace VerificadorEmails
{
    /// <summary>
    /// Pede a chave de registro; só uma chave aceita por Util.testaChave é gravada em config.
    /// </summary>
    public class Validar : Office2007Form
    {
        ResourceManager rm = new ResourceManager("VerificadorEmail.traducao.global", Assembly.GetExecutingAssembly());
        VerificadorControl control;
        TextBoxX txtChave = new TextBoxX();
        LabelX lblMensagem = new LabelX();

        public Validar(VerificadorControl control)
        {
            this.control = control;
            Text = rm.GetString("Validar");
            ClientSize = new Size(400, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;

            txtChave.Location = new Point(12, 32);
            txtChave.Size = new Size(376, 20);
            lblMensagem.Location = new Point(12, 56);
            lblMensagem.Size = new Size(376, 20);
            lblMensagem.ForeColor = Color.DarkRed;
            ButtonX btnOk = new ButtonX { Text = rm.GetString("OK"), Location = new Point(212, 85), Size = new Size(85, 23) };
            ButtonX btnCancelar = new ButtonX { Text = rm.GetString("Cancelar"), Location = new Point(303, 85), Size = new Size(85, 23), DialogResult = DialogResult.Cancel };
            btnOk.Click += new EventHandler(btnOk_Click);

            Controls.Add(new LabelX { Text = rm.GetString("chave"), Location = new Point(12, 10), Size = new Size(376, 20) });
            Controls.Add(txtChave);
            Controls.Add(lblMensagem);
            Controls.Add(btnOk);
            Controls.Add(btnCancelar);
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string chave = txtChave.Text.Trim();
            if (!Util.testaChave(chave))
            {
                lblMensagem.Text = rm.GetString("chaveRecusada");
                return;
            }
            using (SqlCeConnection conexao = new SqlCeConnection("Data Source=" + System.IO.Path.Combine(Util.GetUserDataPath(), Util.nomeArquivoBanco)))
            {
                conexao.Open();
                SqlCeCommand comando = new SqlCeCommand("UPDATE config SET chave = @chave", conexao);
                comando.Parameters.AddWithValue("@chave", chave);
                comando.ExecuteNonQuery();
            }
            control.setVodka(true);
            control.setTsbValidarVisible(false);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
