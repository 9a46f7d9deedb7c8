/*
 * Drives the program's import paths end to end and checks what lands in the database. Each test
 * opens a control with Ambiente.AbreControle and starts the import by a grid drop, importarArquivo
 * or a menu handler. Where dialogs appear, Tela handlers registered beforehand fill their fields
 * and, through QuandoCarregado, act on Importar only after its load, usually picking the e-mail
 * column and pressing OK. Results are compared as one string built by Banco, and every test closes
 * the control with Ambiente.Fecha in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Mono.Data.Sqlite;
using VerificadorEmails;
using Xunit;

namespace VerificadorEmail.Tests
{
    /// <summary>The imports: text file (dropped on the grid), CSV, spreadsheets, Access and ODBC.</summary>
    public class ImportacaoTestes
    {
        /// <summary>The stored rows as "email:status", in address order, then the stored total and the grid's rows.</summary>
        private static string Banco(VerificadorControl controle)
        {
            // Rows are read ordered by address, so the string does not depend on insertion order.
            // With no rows the joined part is empty and the result starts with a space, e.g. "
            // total 0 grade 0".
            List<string> linhas = new List<string>();
            using (var dr = controle.banco.getRead("SELECT email, status FROM email ORDER BY email"))
            {
                while (dr.Read())
                    linhas.Add(dr.GetString(0) + ":" + dr.GetValue(1));
            }
            // getTotal gets an empty filter, so it counts every stored row. Putting that total and
            // the grid's row count beside the rows exposes any total or grid that falls out of
            // step with the table.
            return string.Join(" ", linhas) + " total " + controle.banco.getTotal("")
                + " grade " + Ambiente.Campo<DataGridView>(controle, "dataGrid").Rows.Count;
        }

        private static string Temporario(string nome)
        {
            // Each call makes a fresh folder named by a GUID in its 32-digit "N" form. Tests using
            // the same file name never share a file, and Fonte can put odbc.ini beside its
            // database without clashing.
            string pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            return Path.Combine(pasta, nome);
        }

        private static string Dados(string arquivo)
        {
            // Fixture spreadsheets are looked up in a "dados" folder under the test run's base
            // directory, so they have to be present in the output.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dados", arquivo);
        }

        private static string Itens(ComboBoxEx combo)
        {
            // Items are joined by their string form with "|", e.g. "(Select)|nome|email" for the
            // CSV header.
            return string.Join("|", combo.Items.Cast<object>());
        }

        /// <summary>
        /// Acts on the next Importar once its Load is over (Tela passes it by while the loading
        /// dialog holds it disabled), after Tela's tick: a dialog opened within the tick would get
        /// no further steps, as the timer does not tick again while its handler runs.
        /// </summary>
        private static void QuandoCarregado(Tela t, Action<Importar> acao)
        {
            t.Quando<Importar>(f => Depois(f, () => acao(f)));
        }

        private static void Depois(Form f, Action acao)
        {
            // BeginInvoke queues the action on the form's thread and returns at once. The action
            // runs when the form's message loop next processes messages, and it needs the form's
            // window handle to exist.
            f.BeginInvoke(acao);
        }

        /// <summary>Chooses the column (combo index, 0 being "(Select)") and presses OK.</summary>
        private static void Escolhe(Importar f, int coluna)
        {
            Ambiente.Campo<ComboBoxEx>(f, "cboColunaComEmail").SelectedIndex = coluna;
            Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty);
        }

        private static void Solta(VerificadorControl controle, string caminho)
        {
            // The grid's DragDrop handler is called by name with a DataObject in FileDrop format
            // holding one path. Copy is both the allowed and the current effect, and key state and
            // coordinates are zero.
            Ambiente.Chama(controle, "dataGridViewX1_DragDrop", null, new DragEventArgs(
                new DataObject(DataFormats.FileDrop, new[] { caminho }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        [Fact]
        public void TextoSoltoNaGradeGuardaCadaEnderecoUmaVezNaFilaESomaSoOsNovos()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            string txt = Temporario("lista.txt");
            // Addresses sit inside a display name, after a comma and after a semicolon, and one
            // repeats across lines; the middle line has none.
            File.WriteAllLines(txt, new[] { "Ana <ana@example.com>, bia@example.com", "sem endereço", "ana@example.com; c@example.org" });
            try
            {
                controle.banco.addEmail("c@example.org", "0", "", true);
                Solta(controle, txt);
                Assert.Equal("ana@example.com:0 bia@example.com:0 c@example.org:0 total 3 grade 3", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Theory]
        [InlineData(0, ",")]
        [InlineData(1, ";")]
        [InlineData(2, "\t")]
        public void CsvMostra30OuTodasRecarregaPeloSeparadorEGuardaAColunaEscolhida(int separador, string sep)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            string csv = Temporario("lista.csv");
            // The file has a header, 40 rows e10 to e49, and a 41st row repeating e10 in mixed
            // case, all joined by the separator the theory pairs with that combo index.
            File.WriteAllLines(csv, new[] { "nome" + sep + "email" }.Concat(Enumerable.Range(10, 40).Select(i => "n" + i + sep + "e" + i + "@example.com"))
                .Concat(new[] { "de novo" + sep + "E10@Example.com" }));
            string visto = null;
            try
            {
                using (Tela t = new Tela())
                {
                    QuandoCarregado(t, f =>
                    {
                        // The separator combo is set first, so the column list and row counts read
                        // after it come from the file split by that separator.
                        Ambiente.Campo<ComboBoxEx>(f, "cboSeparadorCampo").SelectedIndex = separador;
                        visto = Itens(Ambiente.Campo<ComboBoxEx>(f, "cboColunaComEmail")) + " " + Ambiente.Campo<DataGridView>(f, "dataGridView1").Rows.Count;
                        // Ticking show-all lists all 41 data rows; ticking only-30 brings the grid
                        // back to 30, giving "30 41 30" with the first count.
                        Ambiente.Campo<CheckBoxX>(f, "chkExibirTodosRegistros").Checked = true;
                        visto += " " + Ambiente.Campo<DataGridView>(f, "dataGridView1").Rows.Count;
                        Ambiente.Campo<CheckBoxX>(f, "chkExibirSo30").Checked = true;
                        visto += " " + Ambiente.Campo<DataGridView>(f, "dataGridView1").Rows.Count;
                        // Index 2 is "email", the column whose values are stored.
                        Escolhe(f, 2);
                    });
                    // The handler is registered before importarArquivo, the call that brings up
                    // Importar.
                    controle.importarArquivo(csv);
                    Assert.Empty(t.Mensagens);
                }
                Assert.Equal("(Select)|nome|email 30 41 30", visto);
                Assert.StartsWith("e10@example.com:0 e11@example.com:0 ", Banco(controle));
                Assert.EndsWith(" e49@example.com:0 total 40 grade 40", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Theory]
        [InlineData("planilha.xls")]
        [InlineData("planilha.xlsx")]
        [InlineData("planilha.ods")]
        public void PlanilhaMostraAsFolhasETrocarDeFolhaRecarregaAsLinhas(string arquivo)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            string visto = null;
            try
            {
                using (Tela t = new Tela())
                {
                    QuandoCarregado(t, f =>
                    {
                        // Before any change the first sheet is shown: the sheet list
                        // "Clientes|Outra", its header columns and 2 data rows.
                        visto = Itens(Ambiente.Campo<ComboBoxEx>(f, "cboPlanilha")) + " " + Itens(Ambiente.Campo<ComboBoxEx>(f, "cboColunaComEmail"))
                            + " " + Ambiente.Campo<DataGridView>(f, "dataGridView1").Rows.Count;
                        // Selecting sheet 1 ("Outra") reloads both the column list, now
                        // "(Select)|email", and the grid, now 1 row.
                        Ambiente.Campo<ComboBoxEx>(f, "cboPlanilha").SelectedIndex = 1;
                        visto += " " + Itens(Ambiente.Campo<ComboBoxEx>(f, "cboColunaComEmail")) + " " + Ambiente.Campo<DataGridView>(f, "dataGridView1").Rows.Count;
                        Escolhe(f, 1);
                    });
                    // The same expectations hold for .xls, .xlsx and .ods, so all three fixtures
                    // hold the same two sheets and rows.
                    controle.importarArquivo(Dados(arquivo));
                    Assert.Empty(t.Mensagens);
                }
                Assert.Equal("Clientes|Outra (Select)|Nome|Email 2 (Select)|email 1", visto);
                Assert.Equal("b@example.org:0 total 1 grade 1", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>A DSN of the SQLite ODBC driver, in an odbc.ini of the test's own, over a table with a space in its name.</summary>
        private static string Fonte()
        {
            string db = Temporario("contatos.db");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + db))
            {
                con.Open();
                // Both the table and its e-mail column have spaces in their names, and the middle
                // row's address is NULL. The tests expect only the two non-null addresses to be
                // stored.
                new SqliteCommand("CREATE TABLE \"minha tabela\" (nome TEXT, \"e mail\" TEXT); INSERT INTO \"minha tabela\" VALUES"
                    + " ('Ana', 'ana@example.com'), ('Sem', NULL), ('Bia', 'bia@example.com')", con).ExecuteNonQuery();
            }
            string ini = Path.Combine(Path.GetDirectoryName(db), "odbc.ini");
            // The file defines one DSN, "contatos", using the SQLite3 driver over the new database
            // file.
            File.WriteAllText(ini, "[contatos]\nDriver=SQLite3\nDatabase=" + db + "\n");
            // ODBCINI is set for the whole process, so the ODBC driver manager reads the DSN from
            // this file when the name returned below is used.
            Environment.SetEnvironmentVariable("ODBCINI", ini);
            return "contatos";
        }

        /// <summary>Menu Import > Database...: types the DSN, the table and the columns, presses OK and acts on Importar.</summary>
        private static void AbreOdbc(VerificadorControl controle, Tela t, string tabela, string colunas, Action<Importar> acao)
        {
            string dsn = Fonte();
            // Both handlers are registered before the menu click, which is what opens
            // NovaFonteDeDadosODBC and, after its OK, Importar.
            t.Quando<NovaFonteDeDadosODBC>(f =>
            {
                Ambiente.Campo<TextBox>(f, "txtFonte").Text = dsn;
                Ambiente.Campo<TextBox>(f, "txtTabela").Text = tabela;
                Ambiente.Campo<TextBox>(f, "txtColunas").Text = colunas;
                // OK is pressed through Depois, so it runs after this callback has returned, as
                // QuandoCarregado does for Importar.
                Depois(f, () => Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty));
            });
            QuandoCarregado(t, acao);
            Ambiente.Chama(controle, "tsbBancoDados_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// With no column list the combo offers "(Select)", nome and "e mail", so the address
        /// column is index 2. Naming only "e mail" puts it at index 1.
        /// </summary>
        [Theory]
        [InlineData("", 2)]
        [InlineData("e mail", 1)]
        public void BancoOdbcGuardaAColunaEscolhidaDaTabela(string colunas, int coluna)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                using (Tela t = new Tela())
                {
                    AbreOdbc(controle, t, "minha tabela", colunas, f => Escolhe(f, coluna));
                    Assert.Empty(t.Mensagens);
                }
                // Only Ana's and Bia's addresses are stored; the NULL row adds nothing, so total
                // and grid both count 2.
                Assert.Equal("ana@example.com:0 bia@example.com:0 total 2 grade 2", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// Opens an import whose load fails: the load's catch tells the error, OK stays off, the
        /// user cancels and nothing is stored.
        /// </summary>
        private static void FalhaAoCarregar(Action<VerificadorControl, Tela, Action<Importar>> abre)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            // ok starts true, so Assert.False(ok) passes only if the callback actually ran and
            // found OK disabled.
            bool ok = true;
            try
            {
                using (Tela t = new Tela())
                {
                    abre(controle, t, f =>
                    {
                        ok = Ambiente.Campo<ButtonX>(f, "btnOk").Enabled;
                        Ambiente.Chama(f, "btnCancelar_Click", null, EventArgs.Empty);
                    });
                    // Exactly one message is raised, and it carries the load's error prefix.
                    Assert.StartsWith("An error occurred: ", Assert.Single(t.Mensagens));
                }
                Assert.False(ok);
                // With no rows the string holds only the total and grid part, both 0.
                Assert.Equal(" total 0 grade 0", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>A dropped .mdb: AddAccess takes the table; here the Jet provider is missing.</summary>
        [Fact]
        public void AccessSemOProvedorJetDizOErroENaoGuardaNada()
        {
            FalhaAoCarregar((controle, t, acao) =>
            {
                string mdb = Temporario("contatos.mdb");
                // Writing an empty file gives the drop an existing .mdb path to hand on.
                File.WriteAllText(mdb, "");
                t.Quando<AddAccess>(f =>
                {
                    Ambiente.Campo<TextBox>(f, "txtTabela").Text = "contatos";
                    Depois(f, () => Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty));
                });
                QuandoCarregado(t, acao);
                Solta(controle, mdb);
            });
        }

        /// <summary>The menu's Access dialog is no run: the watchdog leaves the queued addresses alone.</summary>
        [Fact]
        public void AccessPeloMenuNaoComecaUmaVerificacao()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // A queued address with status 0 is stored first, so there is something a check
                // could start on.
                controle.banco.addEmail("fila@dominio.test", "0", "", true);
                bool? rodando = null;
                using (Tela t = new Tela())
                {
                    t.Quando<AddAccess>(f =>
                    {
                        // isRodando is read while the dialog is open; closing it then lets the
                        // menu handler return.
                        rodando = Ambiente.Campo<bool>(controle, "isRodando");
                        f.Close();
                    });
                    Ambiente.Chama(controle, "tsbAccess_Click", null, EventArgs.Empty);
                }
                // rodando starts null and Assert.False fails on null, so the test also fails if
                // AddAccess never appeared.
                Assert.False(rodando);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void PlanilhaQueNaoAbreDizOErroENaoGuardaNada()
        {
            FalhaAoCarregar((controle, t, acao) =>
            {
                string xlsx = Temporario("lista.xlsx");
                // Plain text under a .xlsx name makes the spreadsheet load fail.
                File.WriteAllText(xlsx, "isto não é uma planilha");
                QuandoCarregado(t, acao);
                controle.importarArquivo(xlsx);
            });
        }

        [Fact]
        public void TabelaQueODsnNaoTemDizOErroENaoGuardaNada()
        {
            // "nenhuma" names a table the DSN's database does not have, so the ODBC load fails.
            FalhaAoCarregar((controle, t, acao) => AbreOdbc(controle, t, "nenhuma", "", acao));
        }

        [Fact]
        public void ColunaSemEnderecoNaoGuardaNada()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                using (Tela t = new Tela())
                {
                    // Column 1 of the .ods's first sheet is "Nome", which holds no addresses, so
                    // nothing is stored and total and grid stay at 0.
                    QuandoCarregado(t, f => Escolhe(f, 1));
                    controle.importarArquivo(Dados("planilha.ods"));
                }
                Assert.Equal(" total 0 grade 0", Banco(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }
    }
}
