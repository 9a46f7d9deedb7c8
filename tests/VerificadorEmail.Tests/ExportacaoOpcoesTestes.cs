/*
 * Drives the verifier control by reflection, through its private click handlers and fields, with
 * each test opening a fresh control in a window through Ambiente.AbreControle and disposing it in
 * a finally block. Addresses are stored straight into the control's database by Semeia, inside a
 * single BEGIN/COMMIT. The forms that the handlers open are answered by actions handed to
 * Tela.Quando, and the texts that Tela gathers in Mensagens are checked afterwards. The settings
 * tests close the control and then read the stored settings again, through Reabre or a new
 * Settings object, to check that the values come back. The help-link tests put a recording
 * xdg-open script first on PATH and wait for the file it writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;
using VerificadorEmails;
using Xunit;

namespace VerificadorEmail.Tests
{
    /// <summary>Export, Options, licence key, About, the help links, Timeout and Connections.</summary>
    public class ExportacaoOpcoesTestes
    {
        /// <summary>
        /// This is the text expected from every export in these tests, because no licence key is
        /// ever accepted here; the first test also checks the cut to 100 addresses that it
        /// announces.
        /// </summary>
        private const string Demo = "Export: Demo version: only the first 100 addresses were exported. Enter a licence key to export the whole list.";

        /// <summary>Stores each address with its status through the program's BancoDados.</summary>
        private static void Semeia(VerificadorControl controle, IEnumerable<KeyValuePair<string, int>> emails)
        {
            // A single transaction holds all the inserts, so the 150 rows of the first test are
            // written together rather than committed one at a time.
            controle.banco.executa("BEGIN");
            foreach (KeyValuePair<string, int> e in emails)
                controle.banco.addEmail(e.Key, e.Value.ToString(), "msg", true);
            controle.banco.executa("COMMIT");
        }

        /// <summary>Types the path into mono's save dialog (a CommonDialog.DialogForm) and presses Save.</summary>
        private static void SalvaComo(Tela t, string caminho)
        {
            // Mono's save-dialog form is a non-public type nested in CommonDialog, so it cannot be
            // named as a type argument in code; Quando is therefore built for it by reflection at
            // 585 instead of being written as t.Quando<...>.
            Type tipo = typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic);
            BindingFlags privado = BindingFlags.Instance | BindingFlags.NonPublic;
            Action<Form> acao = f =>
            {
                // The dialog form's private owner field leads back to the FileDialog, whose
                // private file-name box takes the path and whose Save button is then clicked, as a
                // user would do it.
                FileDialog dialogo = (FileDialog)tipo.GetField("owner", privado).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", privado).GetValue(dialogo)).Text = caminho;
                ((Button)typeof(FileDialog).GetField("openSaveButton", privado).GetValue(dialogo)).PerformClick();
            };
            typeof(Tela).GetMethod("Quando").MakeGenericMethod(tipo).Invoke(t, new object[] { acao });
        }

        /// <summary>The next start: the settings file read again and a new control in a window.</summary>
        private static VerificadorControl Reabre()
        {
            // Unlike AbreControle, this does not call Ambiente.Limpa, so the database and settings
            // from before are kept; Reload drops the values held in memory by Settings.Default and
            // reads the stored ones again.
            VerificadorEmail.Properties.Settings.Default.Reload();
            VerificadorControl controle = new VerificadorControl() { Dock = DockStyle.Fill };
            Form janela = new Form() { Width = 1000, Height = 650 };
            janela.Controls.Add(controle);
            janela.Show();
            return controle;
        }

        /// <summary>
        /// 150 addresses pessoa000..pessoa149 are stored with statuses 0 to 4 in turn; the file
        /// must hold exactly pessoa000..pessoa099, each followed by "\r\n", and the Demo message
        /// must be the only text recorded.
        /// </summary>
        [Fact]
        public void ExportarTodosSemChaveGravaSoOsPrimeiros100EAvisa()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            string caminho = Path.Combine(Util.GetUserDataPath(), "todos.txt");
            string[] emails = Enumerable.Range(0, 150).Select(i => "pessoa" + i.ToString("000") + "@exemplo.com.br").ToArray();
            try
            {
                Semeia(controle, emails.Select((e, i) => new KeyValuePair<string, int>(e, i % 5)));
                using (Tela t = new Tela())
                {
                    // The answer to the save dialog is set up before the click, because the
                    // handler opens that dialog itself and gets the path from it.
                    SalvaComo(t, caminho);
                    Ambiente.Chama(controle, "tsbExportarTodos_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { Demo }, t.Mensagens);
                }
                Assert.Equal(string.Join("\r\n", emails.Take(100)) + "\r\n", File.ReadAllText(caminho));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Theory]
        [InlineData(TipoVerificacao.SUCESSO_E_INDEFINIDO, "s1@exemplo.com s4@exemplo.com")]
        [InlineData(TipoVerificacao.ERRO_OU_PROBLEMA, "s2@exemplo.com s3@exemplo.com")]
        [InlineData(TipoVerificacao.TODOS, "s0@exemplo.com s1@exemplo.com s2@exemplo.com s3@exemplo.com s4@exemplo.com")]
        public void CadaExportacaoEscreveSoOsEnderecosDoSeuFiltro(TipoVerificacao tp, string esperados)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            string caminho = Path.Combine(Util.GetUserDataPath(), tp + ".txt");
            try
            {
                Semeia(controle, Enumerable.Range(0, 5).Select(s => new KeyValuePair<string, int>("s" + s + "@exemplo.com", s)));
                using (Tela t = new Tela())
                {
                    // Calling exportarLista with the path skips the save dialog, which the toolbar
                    // handlers would open.
                    Ambiente.Chama(controle, "exportarLista", tp, caminho);
                    Assert.Equal(new[] { Demo }, t.Mensagens);
                }
                // RemoveEmptyEntries drops the empty piece after the final "\r\n", and the ordinal
                // sort keeps the check independent of the order in which the rows are written.
                string[] linhas = File.ReadAllText(caminho).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(esperados, string.Join(" ", linhas.OrderBy(l => l, StringComparer.Ordinal)));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void ExportacaoQueNaoGravaSoMostraOErro()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, new[] { new KeyValuePair<string, int>("s1@exemplo.com", 1) });
                using (Tela t = new Tela())
                {
                    // The folder "sem-pasta" is never created, so writing the file fails; the
                    // single message must carry the text of that failure, and the status label
                    // must show the short form.
                    Ambiente.Chama(controle, "exportarLista", TipoVerificacao.TODOS, Path.Combine(Util.GetUserDataPath(), "sem-pasta", "todos.txt"));
                    Assert.Single(t.Mensagens);
                    Assert.StartsWith("An error occurred: Could not find", t.Mensagens[0]);
                }
                Assert.Equal("An error occurred", Ambiente.Campo<LabelItem>(controle, "lblMsg").Text);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void OpcoesGravamRegrasEAjustesQueOProximoInicioLe()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                using (Tela t = new Tela())
                {
                    // The options form is answered when it opens: the fields are filled and
                    // btnOk_Click is called, as if OK were pressed; tsbRegras_Click at 686 is what
                    // opens it.
                    t.Quando<Opcoes>(f =>
                    {
                        Ambiente.Campo<TextBoxX>(f, "txtRegras").Text = "exemplo2.com.br\r\nhotmail.com";
                        Ambiente.Campo<IntegerInput>(f, "intTentativas").Value = 3;
                        Ambiente.Campo<CheckBoxX>(f, "chkIgnorarEContinuar").Checked = false;
                        Ambiente.Campo<CheckBoxX>(f, "chkUsarWebService").Checked = true;
                        Ambiente.Campo<TextBoxX>(f, "txtMeuWebService").Text = "http://127.0.0.1:8089/checker.php";
                        Ambiente.Campo<TextBoxX>(f, "txtEmailFrom").Text = "eu@minhaempresa.example";
                        Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty);
                    });
                    Ambiente.Chama(controle, "tsbRegras_Click", null, EventArgs.Empty);
                }
                Assert.Equal("exemplo2.com.br\r\nhotmail.com", controle.Regras);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }

            // A new Settings object reads the values from the settings file, not from
            // Settings.Default's memory, so this checks what was stored; bools are joined as
            // "True"/"False".
            VerificadorEmail.Properties.Settings lidas = new VerificadorEmail.Properties.Settings();
            Assert.Equal("3 False True http://127.0.0.1:8089/checker.php eu@minhaempresa.example", string.Join(" ",
                lidas.Tentativas, lidas.IgnorarEContinuar, lidas.UsarWebService, lidas.MeuWebService, lidas.EmailFrom));
            controle = Reabre();
            try
            {
                Assert.Equal("exemplo2.com.br\r\nhotmail.com", controle.Regras);
                // The stored rules name hotmail.com and exemplo2.com.br but not gmail.com, so the
                // expected answers, in the order of the three addresses, are True True False.
                Assert.Equal("True True False", string.Join(" ",
                    new[] { "ana@hotmail.com", "bia@exemplo2.com.br", "caio@gmail.com" }.Select(e => Ambiente.Chama(controle, "altasChancesFalsoNegativo", e))));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// Both a key in a key-like format and an empty key must be refused.
        /// </summary>
        [Theory]
        [InlineData("SMC-7F3A-91B2-44CD")]
        [InlineData("")]
        public void ChaveDigitadaOuVaziaERecusadaENadaSeGuarda(string chave)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                string resposta = null;
                using (Tela t = new Tela())
                {
                    t.Quando<Validar>(f =>
                    {
                        Ambiente.Campo<TextBoxX>(f, "txtChave").Text = chave;
                        Ambiente.Chama(f, "btnOk_Click", null, EventArgs.Empty);
                        // The label and visibility are read before Close, because a refused key
                        // leaves the form open ("True" in the expected text).
                        resposta = Ambiente.Campo<LabelX>(f, "lblMensagem").Text + " " + f.Visible;
                        f.Close();
                    });
                    Ambiente.Chama(controle, "tsbValidar_Click", null, EventArgs.Empty);
                }
                Assert.Equal("The key was refused. True", resposta);
                // A refused key must leave nothing behind: no key in config, temVodka unset and
                // the Validar button still shown.
                Assert.Equal(DBNull.Value, controle.banco.executaEscalar("SELECT chave FROM config"));
                Assert.False(new VerificadorEmail.Properties.Settings().temVodka);
                Assert.True(Ambiente.Campo<ButtonItem>(controle, "tsbValidar").Visible);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void SobreMostraOsDadosDoAssembly()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                List<string> textos = new List<string>();
                using (Tela t = new Tela())
                {
                    // The About form's title comes first, then the text of each of its controls in
                    // the order of its Controls collection.
                    t.Quando<SobreForm>(f =>
                    {
                        textos.Add(f.Text);
                        foreach (Control c in f.Controls)
                            textos.Add(c.Text);
                        f.Close();
                    });
                    Ambiente.Chama(controle, "tsbSobre_Click", null, EventArgs.Empty);
                }
                Assert.Equal(new[] { "About Verificador de E-mails", "Verificador de E-mails", "Version 1.0.0.0", "Copyright © vendor.example",
                    "vendor.example", "Checks lists of e-mail addresses over SMTP or a web service.", "OK" }, textos);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Theory]
        [InlineData("tsbContato_Click", "http://www.vendor.example/contato")]
        [InlineData("tsbAjudaNaWeb_Click", "http://www.vendor.example/ajuda")]
        public void LinkDaAjudaVaiParaOAbridorDoSistema(string botao, string link)
        {
            // A stand-in xdg-open first on PATH writes down what it was given.
            string pasta = Path.Combine(Util.GetUserDataPath(), "bin");
            string registro = Path.Combine(pasta, "aberto.txt");
            Directory.CreateDirectory(pasta);
            File.Delete(registro);
            File.WriteAllText(Path.Combine(pasta, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + registro + "'\n");
            // Without the execute bit the script could not be run; chmod is started directly (no
            // shell) in the script's folder.
            Process.Start(new ProcessStartInfo("chmod", "+x xdg-open") { WorkingDirectory = pasta, UseShellExecute = false }).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // The script's folder goes ahead of the old PATH, so this xdg-open is found before any
            // other; the old PATH comes back in the finally block.
            Environment.SetEnvironmentVariable("PATH", pasta + Path.PathSeparator + path);
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Ambiente.Chama(controle, botao, null, EventArgs.Empty);
                // The opener runs as a separate process, so the test waits until the file exists
                // and has content before reading it; echo ends the link with "\n".
                Assert.True(Tela.Espera(() => File.Exists(registro) && File.ReadAllText(registro).Length > 0));
                Assert.Equal(link + "\n", File.ReadAllText(registro));
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void TimeoutEConexoesNovosVoltamNoProximoInicio()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // Only the two inputs are changed, and no save is triggered by the test, so the
                // new values must be kept by the control itself for them to come back after
                // Reabre.
                Ambiente.Campo<IntegerInput>(controle, "integerInputTimeOut").Value = 25;
                Ambiente.Campo<IntegerInput>(controle, "integerInputThreads").Value = 7;
            }
            finally
            {
                Ambiente.Fecha(controle);
            }

            controle = Reabre();
            try
            {
                Assert.Equal(25, Ambiente.Campo<IntegerInput>(controle, "integerInputTimeOut").Value);
                Assert.Equal(7, Ambiente.Campo<IntegerInput>(controle, "integerInputThreads").Value);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }
    }
}
