/*
 * Exercises the list's editing and paging through its event handlers and compares the database
 * with the grid. Each test opens a control and seeds rows through Semeia, which inserts in one
 * transaction and reloads the first page. It then calls a handler by name or drives the grid's
 * keys. Prompts such as FromDomainPopup are answered by Tela handlers set up before the call.
 * Banco reads the table sorted by address, Grade reads the grid in display order, and Mensagem
 * reads the status label.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using VerificadorEmails;
using Xunit;

namespace VerificadorEmail.Tests
{
    /// <summary>The list's jobs: add one, edit, delete, clear and the pager, against the database.</summary>
    public class ListaTestes
    {
        /// <summary>Stores the addresses with the given status through the program's BancoDados.</summary>
        private static void Semeia(VerificadorControl controle, int status, params string[] emails)
        {
            // BEGIN and COMMIT wrap the inserts in one transaction, so even 1001 addresses commit
            // once. goFirst then reloads page 1 so the grid shows the new rows.
            controle.banco.executa("BEGIN");
            foreach (string email in emails)
                controle.banco.addEmail(email, status.ToString(), "msg", true);
            controle.banco.executa("COMMIT");
            controle.goFirst();
        }

        /// <summary>The stored rows as "email:status:message", in address order.</summary>
        private static string Banco(VerificadorControl controle)
        {
            List<string> linhas = new List<string>();
            // This sorts by address while Grade follows display order, so the two can differ:
            // "outro… velho" here against "velho… outro" on the grid.
            using (var dr = controle.banco.getRead("SELECT email, status, statusMessage FROM email ORDER BY email"))
            {
                while (dr.Read())
                    linhas.Add(dr.GetString(0) + ":" + dr.GetValue(1) + ":" + dr.GetString(2));
            }
            return string.Join(" ", linhas);
        }

        private static string Grade(VerificadorControl controle)
        {
            List<string> linhas = new List<string>();
            foreach (DataGridViewRow r in Ambiente.Campo<DataGridView>(controle, "dataGrid").Rows)
                linhas.Add(r.Cells[1].Value + ":" + r.Cells[2].Value);
            return string.Join(" ", linhas);
        }

        private static string Mensagem(VerificadorControl controle)
        {
            return Ambiente.Campo<LabelItem>(controle, "lblMsg").Text;
        }

        /// <summary>Types the text into the next FromDomainPopup and presses its OK button.</summary>
        private static void Digita(Tela t, string texto)
        {
            t.Quando<FromDomainPopup>(f =>
            {
                // The same helper answers both the single-address prompt and the domain prompt; OK
                // is pressed directly inside the callback.
                Ambiente.Campo<TextBox>(f, "textBoxX1").Text = texto;
                Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty);
            });
        }

        /// <summary>
        /// A valid address is stored with status 0 and an empty message and echoed in lblMsg.
        /// "ana@" is rejected with a syntax message. An empty entry stores nothing and leaves
        /// lblMsg as it was, which is what a null mensagem stands for.
        /// </summary>
        [Theory]
        [InlineData("ana@exemplo.com", "ana@exemplo.com:0:", "ana@exemplo.com:0", "ana@exemplo.com")]
        [InlineData("ana@", "", "", "Incorrect e-mail syntax.")]
        [InlineData("", "", "", null)]
        public void AdicionarUmEmailGuardaNaFilaSoUmEndereçoVálido(string digitado, string banco, string grade, string mensagem)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // The label is read before the add, so the empty-input case can check that it did
                // not change.
                string antes = Mensagem(controle);
                using (Tela t = new Tela())
                {
                    Digita(t, digitado);
                    Ambiente.Chama(controle, "tsbAddSingleEmail_Click", null, EventArgs.Empty);
                }
                Assert.Equal(banco, Banco(controle));
                Assert.Equal(grade, Grade(controle));
                Assert.Equal(mensagem ?? antes, Mensagem(controle));
                // The total follows the stored rows: 1 when an address was kept, 0 otherwise.
                Assert.Equal(banco.Length > 0 ? 1 : 0, controle.banco.getTotal(""));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void AdicionarUmEmailJáGuardadoNãoODuplicaNemSomaOTotal()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // The stored copy has status 1 and message "msg"; re-adding it is expected to
                // leave both as they are, not reset it to a queued row.
                Semeia(controle, 1, "ana@exemplo.com");
                using (Tela t = new Tela())
                {
                    Digita(t, "ana@exemplo.com");
                    Ambiente.Chama(controle, "tsbAddSingleEmail_Click", null, EventArgs.Empty);
                }
                Assert.Equal("ana@exemplo.com:1:msg", Banco(controle));
                Assert.Equal(1, controle.banco.getTotal(""));
                Assert.Equal("ana@exemplo.com:1", Grade(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Theory]
        [InlineData("novo@exemplo.com", "novo@exemplo.com:0: outro@exemplo.com:2:msg", "novo@exemplo.com:0 outro@exemplo.com:2")]
        [InlineData("novo@", "outro@exemplo.com:2:msg velho@exemplo.com:1:msg", "velho@exemplo.com:1 outro@exemplo.com:2")]
        [InlineData("outro@exemplo.com", "outro@exemplo.com:2:msg velho@exemplo.com:1:msg", "velho@exemplo.com:1 outro@exemplo.com:2")]
        public void EditarComF2TrocaOEmailEOPõeNaFilaOuRecusaOInválidoOuOJáGuardado(string digitado, string banco, string grade)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 1, "velho@exemplo.com");
                Semeia(controle, 2, "outro@exemplo.com");
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                grid.Focus();
                grid.Rows[0].Selected = true;
                // The KeyDown handler gets F2 after the grid is focused and row 0 selected, and is
                // expected to leave the current cell in edit mode.
                Ambiente.Chama(controle, "dataGridViewX1_KeyDown", grid, new KeyEventArgs(Keys.F2));
                Assert.True(grid.IsCurrentCellInEditMode);
                grid.EditingControl.Text = digitado;
                using (Tela t = new Tela())
                    grid.EndEdit();
                Assert.Equal(banco, Banco(controle));
                Assert.Equal(grade, Grade(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void EdiçãoAbertaQuandoAddRecarregaAPáginaÉGuardadaEReturnSegue()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 1, "velho@exemplo.com");
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                grid.Focus();
                grid.Rows[0].Selected = true;
                Ambiente.Chama(controle, "dataGridViewX1_KeyDown", grid, new KeyEventArgs(Keys.F2));
                grid.EditingControl.Text = "novo@exemplo.com";
                // Stores one more address and reloads the page, as Add a single e-mail (Ctrl+A) does.
                Semeia(controle, 0, "mais@exemplo.com");
                // Return reaches the grid through ProcessDialogKey, as a key press would. The edit
                // begun on velho still has to land on that address after the reload, giving novo
                // with status 0 while mais is kept.
                Ambiente.Chama(grid, "ProcessDialogKey", Keys.Return);
                Assert.Equal("mais@exemplo.com:0:msg novo@exemplo.com:0:", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void DelApagaAsLinhasSelecionadasEDescontaOTotal()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 0, "a@exemplo.com", "b@exemplo.com", "c@exemplo.com");
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                grid.ClearSelection();
                // Rows 0 and 2 (a and c) are selected with b between them, so the delete covers a
                // non-contiguous selection.
                grid.Rows[0].Selected = true;
                grid.Rows[2].Selected = true;
                Ambiente.Chama(controle, "dataGridViewX1_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                Assert.Equal("b@exemplo.com:0:msg", Banco(controle));
                Assert.Equal("b@exemplo.com:0", Grade(controle));
                Assert.Equal(1, controle.banco.getTotal(""));
                Assert.Equal("Selected e-mails deleted.", Mensagem(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// Statuses 0 to 4 go to n0, s1, f2, p3 and a4. Clearing successes removes statuses 1 and
        /// 4, clearing failures removes 2 and 3, and both keep status 0; clearing all leaves
        /// nothing. The total is written as the label shows it, two digits, and Convert.ToInt32
        /// turns "03" into 3.
        /// </summary>
        [Theory]
        [InlineData("tsblimparListaSucesso_Click", "n0@x.com f2@x.com p3@x.com", "03")]
        [InlineData("tsblimparListaFalharam_Click", "n0@x.com s1@x.com a4@x.com", "03")]
        [InlineData("btnLimparTodos_Click", "", "00")]
        public void LimparApagaSóOsDoFiltroESegueOTotal(string botao, string ficam, string total)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                for (int s = 0; s <= 4; s++)
                    Semeia(controle, s, "nsfpa"[s] + s.ToString() + "@x.com");
                Ambiente.Chama(controle, botao, null, EventArgs.Empty);
                List<string> restam = new List<string>();
                foreach (string linha in Grade(controle).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    restam.Add(linha.Split(':')[0]);
                Assert.Equal(ficam, string.Join(" ", restam));
                Assert.Equal(Convert.ToInt32(total), controle.banco.getTotal(""));
                // A total read with an always-true filter has to match the unfiltered one.
                Assert.Equal(Convert.ToInt32(total), controle.banco.getTotal(" WHERE 1 = 1"));
                // The totals label is read after selecting tab 1.
                controle.SetSelectedTabIndex(1);
                Assert.Equal(total, Ambiente.Campo<LabelX>(controle, "lblNumEmailsTotal").Text);
                Assert.Equal("The list was cleared.", Mensagem(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void LimparUmDomínioApagaSóOsEmailsDele()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 0, "a@exemplo.com", "b@outro.com", "c@exemplo.com");
                using (Tela t = new Tela())
                {
                    Digita(t, "exemplo.com");
                    Ambiente.Chama(controle, "btnFromDomain_Click", null, EventArgs.Empty);
                }
                Assert.Equal("b@outro.com:0:msg", Banco(controle));
                Assert.Equal("b@outro.com:0", Grade(controle));
                Assert.Equal(1, controle.banco.getTotal(""));
                Assert.Equal("E-mails from domain 'exemplo.com' were deleted.", Mensagem(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        private static void SemeiaMuitos(VerificadorControl controle, int quantos)
        {
            string[] emails = new string[quantos];
            for (int i = 0; i < quantos; i++)
                emails[i] = "e" + (i + 1).ToString("0000") + "@exemplo.com";
            Semeia(controle, 0, emails);
        }

        /// <summary>
        /// 1001 addresses need ceil(1001 / 500) = 3 pages, the last holding only e1001. 1000
        /// addresses fill exactly 2 pages, so the last page is page 2 again, with e0501 to e1000.
        /// </summary>
        [Theory]
        [InlineData(1001, "of 3 pages", "3 1 e1001@exemplo.com e1001@exemplo.com")]
        [InlineData(1000, "of 2 pages", "2 500 e0501@exemplo.com e1000@exemplo.com")]
        public void PagerMostra500PorPáginaENavegaAtéAÚltima(int quantos, string paginas, string ultima)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                SemeiaMuitos(controle, quantos);
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                TextBox pagina = Ambiente.Campo<TextBox>(controle, "txtPagina");
                Func<string> vista = () => pagina.Text + " " + grid.Rows.Count + " " + grid.Rows[0].Cells[1].Value
                    + " " + grid.Rows[grid.Rows.Count - 1].Cells[1].Value;

                Assert.Equal("1 500 e0001@exemplo.com e0500@exemplo.com", vista());
                Assert.Equal(2, grid.Columns[2].Width);
                Assert.Equal(paginas, Ambiente.Campo<LabelX>(controle, "lblPages").Text);
                Ambiente.Chama(controle, "btnNext_Click", null, EventArgs.Empty);
                Assert.Equal("2 500 e0501@exemplo.com e1000@exemplo.com", vista());
                // "0,0" adds a group separator, e.g. 1001 becomes "1,001", matching the label when
                // the culture groups digits with commas.
                Assert.Equal("Showing 501 to 1,000 of " + quantos.ToString("0,0") + " e-mails",
                    Ambiente.Campo<LabelItem>(controle, "lblPagerMensagem").Text);
                Ambiente.Chama(controle, "btnLast_Click", null, EventArgs.Empty);
                Assert.Equal(ultima, vista());
                // On the last page Next is disabled, and after returning to the first page
                // Previous is.
                Assert.False(Ambiente.Campo<Control>(controle, "btnNext").Enabled);
                Ambiente.Chama(controle, "btnPrevius_Click", null, EventArgs.Empty);
                Ambiente.Chama(controle, "btnFirst_Click", null, EventArgs.Empty);
                Assert.Equal("1 500 e0001@exemplo.com e0500@exemplo.com", vista());
                Assert.False(Ambiente.Campo<Control>(controle, "btnPrevius").Enabled);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// With 1001 addresses there are 3 pages. "2" goes to page 2, "-2" is shown and used as 2,
        /// and "9" is capped at 3. "dois" or a value past the int range raises one error message,
        /// leaves page 1, and leaves the text untouched.
        /// </summary>
        [Theory]
        [InlineData("2", "2", null)]
        [InlineData("-2", "2", null)]
        [InlineData("9", "3", null)]
        [InlineData("dois", "dois", "An error occurred: Please enter a whole number.")]
        [InlineData("99999999999", "99999999999", "An error occurred: Please enter a whole number.")]
        public void PáginaDigitadaComEnterVaiÀPáginaOuAvisaQueNãoÉNúmero(string digitado, string pagina, string aviso)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                SemeiaMuitos(controle, 1001);
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                TextBox txt = Ambiente.Campo<TextBox>(controle, "txtPagina");
                using (Tela t = new Tela())
                {
                    txt.Text = digitado;
                    // Enter is sent as the '\r' KeyPress that triggers the jump.
                    Ambiente.Chama(controle, "txtPagina_KeyPress", txt, new KeyPressEventArgs('\r'));
                    Assert.Equal(aviso == null ? new string[0] : new[] { aviso }, t.Mensagens);
                }
                // When an error is shown the current page stays 1.
                int atual = aviso == null ? Convert.ToInt32(pagina) : 1;
                Assert.Equal(pagina, txt.Text);
                Assert.Equal(atual, controle.CurrentPage);
                // Page p starts at address (p - 1) * 500 + 1, e.g. page 3 starts at e1001.
                Assert.Equal("e" + ((atual - 1) * 500 + 1).ToString("0000") + "@exemplo.com", grid.Rows[0].Cells[1].Value);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }
    }
}
