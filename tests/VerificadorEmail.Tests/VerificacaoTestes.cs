/*
 * Drives the verification control and its helpers from tests. Control tests seed the control's
 * database with addresses named after their status codes, call private handlers through Ambiente,
 * and let Tela pump messages so worker results reach the UI thread and message boxes are closed
 * and recorded. They then compare the grid, labels and stored statuses. Util's SMTP and
 * web-service checks run against one-shot servers on loopback ports picked by the OS. The report
 * tab and ETACalculator are checked against counts and timings worked out by hand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using VerificadorEmails;
using Xunit;
using ZedGraph;

namespace VerificadorEmail.Tests
{
    /// <summary>Verify and Stop in the program, the checks behind the licence, the report tab and the ETA.</summary>
    public class VerificacaoTestes
    {
        /// <summary>
        /// Every message box Tela records during a run is compared with this text, as "caption:
        /// body".
        /// </summary>
        private const string Licenca = "An error occurred: Problema de licenciamento de componente.";

        /// <summary>One address per status code 0..4, named after it.</summary>
        private static void Semeia(VerificadorControl controle, params int[] status)
        {
            // BEGIN and COMMIT put all the inserts into one transaction, which matters when a test
            // seeds hundreds of rows.
            controle.banco.executa("BEGIN");
            for (int i = 0; i < status.Length; i++)
                controle.banco.addEmail("s" + status[i] + "n" + i + "@dominio.test", status[i].ToString(), "", true);
            controle.banco.executa("COMMIT");
            controle.goFirst();
        }

        /// <summary>
        /// Gives one "name:status" pair per row in email order, e.g. "s0n0:0 s1n1:1". This only
        /// tells rows apart when the list is short enough that the four-character prefixes are
        /// unique.
        /// </summary>
        private static string Estados(VerificadorControl controle)
        {
            List<string> linhas = new List<string>();
            using (var dr = controle.banco.getRead("SELECT email, status FROM email ORDER BY email"))
            {
                while (dr.Read())
                    linhas.Add(dr.GetString(0).Substring(0, 4) + ":" + dr.GetValue(1));
            }
            return string.Join(" ", linhas);
        }

        /// <summary>The run is over: the workers are gone and the controls are back as before it.</summary>
        private static void FimDaVerificacao(VerificadorControl controle, string mensagem, int linhas)
        {
            // AbortableThreadPool's private static "itens" collection is read through reflection.
            // An empty collection is taken to mean no worker is left.
            ICollection itens = (ICollection)typeof(AbortableThreadPool).GetField("itens", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            // Espera pumps messages while it polls, so Tela's timer keeps closing boxes and
            // invoked UI updates still run while the test waits.
            Assert.True(Tela.Espera(() => itens.Count == 0 && Ambiente.Campo<ButtonItem>(controle, "tsbVarificar").Enabled));
            Assert.False(Ambiente.Campo<ButtonItem>(controle, "tsbParar").Enabled);
            Assert.True(Ambiente.Campo<Control>(controle, "panelPager").Enabled);
            Assert.Equal(mensagem, Ambiente.Campo<LabelItem>(controle, "lblMsg").Text);
            Assert.Equal(linhas, Ambiente.Campo<DataGridView>(controle, "dataGrid").Rows.Count);
            // A delegate posted with BeginInvoke only runs if the UI thread is still pumping. This
            // proves nothing blocks it once the run is over.
            bool respondeu = false;
            controle.BeginInvoke((Action)(() => respondeu = true));
            Assert.True(Tela.Espera(() => respondeu));
        }

        [Theory]
        [InlineData("tsbVarificar_Click", "s0n0:0 s1n1:1 s2n2:2 s3n3:3 s4n4:4")]
        [InlineData("tsbVerificarSucesso_Click", "s0n0:0 s1n1:0 s2n2:2 s3n3:3 s4n4:0")]
        [InlineData("tsbVerificarFalharam_Click", "s0n0:0 s1n1:1 s2n2:0 s3n3:0 s4n4:4")]
        [InlineData("tsbRepetirComProblemas_Click", "s0n0:0 s1n1:1 s2n2:2 s3n3:0 s4n4:4")]
        [InlineData("tsbVerificarTodos_Click", "s0n0:0 s1n1:0 s2n2:0 s3n3:0 s4n4:0")]
        public void VerificarRequeueOsEscolhidosEALicencaRecusadaTerminaAVerificacao(string botao, string esperado)
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 0, 1, 2, 3, 4);
                // Tela is created before the click so its timer is already running when the first
                // box opens.
                using (Tela t = new Tela())
                {
                    Ambiente.Chama(controle, botao, null, EventArgs.Empty);
                    FimDaVerificacao(controle, "Check completed.", 5);
                    // There must be at least one box, and every one must be the licence error.
                    Assert.NotEmpty(t.Mensagens);
                    Assert.All(t.Mensagens, m => Assert.Equal(Licenca, m));
                }
                Assert.Equal(esperado, Estados(controle));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// Stopping right after starting ends the run as interrupted, and no address reaches the
        /// licence check.
        /// </summary>
        [Fact]
        public void PararLogoAposVerificarTerminaSemCaixaDeLicenca()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, 0, 0, 1);
                using (Tela t = new Tela())
                {
                    Ambiente.Chama(controle, "tsbVarificar_Click", null, EventArgs.Empty);
                    Ambiente.Chama(controle, "tsbParar_Click", null, EventArgs.Empty);
                    FimDaVerificacao(controle, "Check interrupted.", 3);
                    // An extra half second of pumping gives a late box time to appear, so the
                    // empty check is meaningful.
                    Tela.Espera(() => false, 500);
                    Assert.Empty(t.Mensagens);
                }
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>The worker that ends the run hands the reload of the bound page to the UI thread.</summary>
        [Fact]
        public void VerificarUmaListaDeMaisDeUmaPaginaRecarregaAGradeNaThreadDaTela()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // All 501 addresses are queued. The grid shows 500 rows, so the list spans two
                // pages.
                Semeia(controle, new int[501]);
                Thread tela = Thread.CurrentThread;
                bool foraDaTela = false;
                // The |= keeps the flag set once any clear of the page table runs off the UI
                // thread.
                Ambiente.Campo<System.Data.DataTable>(controle, "tablePage").TableCleared += delegate { foraDaTela |= Thread.CurrentThread != tela; };
                using (Tela t = new Tela())
                {
                    Ambiente.Chama(controle, "tsbVarificar_Click", null, EventArgs.Empty);
                    FimDaVerificacao(controle, "Check completed.", 500);
                }
                Assert.False(foraDaTela);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>
        /// Workers that stopped leave checked rows behind (here 50 of 1001, as the watchdog finds them): the next
        /// rows the run loads are the first ones still queued, not those a page further on.
        /// </summary>
        [Fact]
        public void ParadaDosWorkersRecarregaOsPrimeirosEnderecosAindaNaFila()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                Semeia(controle, new int[1001]);
                // Save persists the setting. That is why it is set back to 1 before the watchdog
                // tick, and why later tests see 1.
                VerificadorEmail.Properties.Settings.Default.qtdThreads = 0;
                VerificadorEmail.Properties.Settings.Default.Save();
                Ambiente.Chama(controle, "iniciarVerificacao", TipoVerificacao.INEDITOS);
                // The first 50 rows by rowid, s0n0 to s0n49, are marked 3 as if workers had
                // checked them before stopping.
                controle.banco.executa("UPDATE email SET status = 3 WHERE rowid <= 50");
                VerificadorEmail.Properties.Settings.Default.qtdThreads = 1;
                VerificadorEmail.Properties.Settings.Default.Save();
                using (Tela t = new Tela())
                {
                    Ambiente.Chama(controle, "timerWatchDog_Tick", null, EventArgs.Empty);
                    DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                    // After the tick, the page starts at s0n50, the first row still queued, and
                    // holds 500 rows.
                    Assert.Equal("s0n50@dominio.test 500", grid.Rows[0].Cells[1].Value + " " + grid.Rows.Count);
                    FimDaVerificacao(controle, "Check completed.", 500);
                }
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>A worker's claim of the next queued row is written to the grid on the UI thread.</summary>
        [Fact]
        public void LinhaPedidaPorUmWorkerEEscritaNaGradeNaThreadDaTela()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // Row 0 has status 1 and row 1 is queued, so the worker's claim should pick grid
                // row 1.
                Semeia(controle, 1, 0);
                DataGridView grid = Ambiente.Campo<DataGridView>(controle, "dataGrid");
                Thread tela = Thread.CurrentThread;
                bool foraDaTela = false;
                grid.CellValueChanged += delegate { foraDaTela |= Thread.CurrentThread != tela; };
                object[] linha = null;
                // getProximaDataRow runs on a separate thread, as a worker would call it. Its
                // first element is the grid index of the claimed row.
                Thread worker = new Thread(() => linha = (object[])Ambiente.Chama(controle, "getProximaDataRow", Status.NA_FILA, false));
                worker.Start();
                // Espera pumps messages, so any grid update the worker hands to the UI thread can
                // run while the test waits for the worker to finish.
                Assert.True(Tela.Espera(() => !worker.IsAlive));
                Assert.Equal(1, linha[0]);
                // The claimed row shows 5 in the status column and "Checking..." in the message
                // column.
                Assert.Equal("5 Checking...", grid.Rows[1].Cells[2].Value + " " + grid.Rows[1].Cells[3].Value);
                Assert.False(foraDaTela);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        /// <summary>A one-connection SMTP server: RCPT of ok@ gets 250, depois@ 451, any other 550.</summary>
        private static int ServidorSmtp(List<string> dialogo)
        {
            // Port 0 lets the OS choose a free port; the chosen one is read back and returned at
            // the end.
            TcpListener servidor = new TcpListener(IPAddress.Loopback, 0);
            servidor.Start();
            new Thread(() =>
            {
                using (TcpClient cliente = servidor.AcceptTcpClient())
                {
                    // Stopping the listener after the first accept limits the server to a single
                    // connection.
                    servidor.Stop();
                    StreamReader leitor = new StreamReader(cliente.GetStream());
                    StreamWriter escritor = new StreamWriter(cliente.GetStream()) { NewLine = "\r\n", AutoFlush = true };
                    escritor.WriteLine("220 teste ESMTP");
                    string linha;
                    while ((linha = leitor.ReadLine()) != null)
                    {
                        // EHLO is stored without its argument, which depends on the client. The
                        // lock guards against the test thread reading the list at the same time.
                        lock (dialogo) dialogo.Add(linha.StartsWith("EHLO ") ? "EHLO" : linha);
                        if (linha.StartsWith("EHLO "))
                            escritor.WriteLine("250-teste\r\n250 SIZE");
                        else if (linha.StartsWith("RCPT "))
                            escritor.WriteLine(linha.Contains("<ok@") ? "250 2.1.5 Ok" : linha.Contains("<depois@") ? "451 4.7.1 Try later" : "550 5.1.1 No such user");
                        else if (linha == "QUIT")
                            break;
                        else
                            escritor.WriteLine("250 Ok");
                    }
                    // The reply to QUIT is sent after the loop exits on it.
                    escritor.WriteLine("221 Bye");
                }
            }) { IsBackground = true }.Start();
            return ((IPEndPoint)servidor.LocalEndpoint).Port;
        }

        /// <summary>
        /// Each RCPT reply maps to a status: 250 gives SUCESSO, 550 gives FALHOU and 451 gives
        /// AVISO_FALSO_NEGATIVO. The reply line comes back as the second element.
        /// </summary>
        [Theory]
        [InlineData("ok@dominio.test", VerificadorEmails.Status.SUCESSO, "250 2.1.5 Ok")]
        [InlineData("nao@dominio.test", VerificadorEmails.Status.FALHOU, "550 5.1.1 No such user")]
        [InlineData("depois@dominio.test", VerificadorEmails.Status.AVISO_FALSO_NEGATIVO, "451 4.7.1 Try later")]
        public void ChilkatFazODialogoSmtpEDaOStatusDaRespostaAoRcpt(string email, Status status, string resposta)
        {
            List<string> dialogo = new List<string>();
            Chilkat.MailMan smtp = new Chilkat.MailMan() { SmtpHost = "127.0.0.1", SmtpPort = ServidorSmtp(dialogo), ConnectTimeout = 5, ReadTimeout = 5 };
            object[] r = Util.checkEmailChilkat(ref smtp, email);
            Assert.Equal(status, r[0]);
            Assert.Equal(resposta, r[1]);
            // The server notes QUIT before it answers it, and the check waits for that answer.
            lock (dialogo)
                Assert.Equal("EHLO|MAIL FROM:<" + VerificadorEmail.Properties.Settings.Default.EmailFrom + ">|RCPT TO:<" + email + ">|QUIT",
                    string.Join("|", dialogo));
        }

        [Fact]
        public void ChilkatComPortaFechadaLanca()
        {
            // The port is free when read, and stopping the listener leaves nothing on it, so the
            // connection is refused and surfaces as a SocketException.
            TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();
            Chilkat.MailMan smtp = new Chilkat.MailMan() { SmtpHost = "127.0.0.1", SmtpPort = porta, ConnectTimeout = 5, ReadTimeout = 5 };
            Assert.ThrowsAny<SocketException>(() => Util.checkEmailChilkat(ref smtp, "ok@dominio.test"));
        }

        [Fact]
        public void ChilkatSemServidorDeEmailFalha()
        {
            Chilkat.MailMan smtp = new Chilkat.MailMan();
            // The domain has a double dot and no host is set, so no mail server is found and the
            // check returns FALHOU with Chilkat's message rather than throwing.
            object[] retorno = Util.checkEmailChilkat(ref smtp, "ana@dominio..test");
            Assert.Equal(Status.FALHOU, retorno[0]);
            Assert.Contains("Remote mail server not found", (string)retorno[1]);
        }

        /// <summary>A one-request HTTP server answering corpo; gives its address and the request line.</summary>
        private static string ServidorWeb(string corpo, string[] pedido)
        {
            // The request line is kept in pedido[0] for the test; the headers are read up to the
            // blank line and dropped.
            TcpListener servidor = new TcpListener(IPAddress.Loopback, 0);
            servidor.Start();
            new Thread(() =>
            {
                using (TcpClient cliente = servidor.AcceptTcpClient())
                {
                    servidor.Stop();
                    StreamReader leitor = new StreamReader(cliente.GetStream());
                    pedido[0] = leitor.ReadLine();
                    while (leitor.ReadLine().Length > 0) { }
                    // Content-Length counts UTF-8 bytes, not characters, so a non-ASCII body would
                    // still be framed correctly.
                    byte[] bytes = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: "
                        + Encoding.UTF8.GetByteCount(corpo) + "\r\nConnection: close\r\n\r\n" + corpo);
                    cliente.GetStream().Write(bytes, 0, bytes.Length);
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)servidor.LocalEndpoint).Port + "/checker.php";
        }

        [Fact]
        public void WebServiceRecebeEmailEFromEDevolveCodeEResponse()
        {
            string[] pedido = new string[1];
            string url = ServidorWeb("{\"code\": 2, \"response\": \"550 no mailbox\"}", pedido);
            object[] r = Util.checkEmailWS(url, "ana+1@dominio.test", "contato@vendor.example");
            Assert.Equal(new object[] { 2, "550 no mailbox" }, r);
            // Both parameters are URL-encoded: "+" becomes %2B and "@" becomes %40.
            Assert.Equal("GET /checker.php?email=ana%2B1%40dominio.test&from=contato%40vendor.example HTTP/1.1", pedido[0]);
        }

        /// <summary>
        /// There are three failures: an HTML body, JSON without "code", and null, which stands for
        /// no server at all.
        /// </summary>
        [Theory]
        [InlineData("<html>erro</html>")]
        [InlineData("{\"response\": \"sem code\"}")]
        [InlineData(null)]
        public void WebServiceComJsonRuimOuForaDoArLanca(string corpo)
        {
            string url;
            if (corpo != null)
            {
                url = ServidorWeb(corpo, new string[1]);
            }
            else
            {
                // Freeing the port before the call leaves nothing listening, so the request fails
                // to connect.
                TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
                livre.Start();
                url = "http://127.0.0.1:" + ((IPEndPoint)livre.LocalEndpoint).Port + "/checker.php";
                livre.Stop();
            }
            Assert.ThrowsAny<Exception>(() => Util.checkEmailWS(url, "ana@dominio.test", "contato@vendor.example"));
        }

        [Fact]
        public void AbaRelatorioMostraAsContagensEOGraficoDoBanco()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // Seeded counts are two each of status 0 and 1, three of 2, and one each of 3 and
                // 4, nine in all.
                Semeia(controle, 1, 1, 4, 2, 2, 2, 3, 0, 0);
                // The labels are read right after the tab is selected, with no pumping in between.
                Ambiente.Campo<SuperTabControl>(controle, "superTabControl1").SelectedTabIndex = 1;
                // Counts are padded to two digits. 3 of 9 gives 33.33%, and 7 of 9, all but the
                // two status-0 rows, gives 77.78%.
                Assert.Equal("03 (33.33%)", Ambiente.Campo<LabelX>(controle, "lblNumEmailsBons").Text);
                Assert.Equal("03 (33.33%)", Ambiente.Campo<LabelX>(controle, "lblNumEmailsMals").Text);
                Assert.Equal("07 (77.78%)", Ambiente.Campo<LabelX>(controle, "lblNumEmailsVerificados").Text);
                Assert.Equal("09", Ambiente.Campo<LabelX>(controle, "lblNumEmailsTotal").Text);
                List<string> fatias = new List<string>();
                // The pie slices are compared in CurveList order, as label=value pairs.
                foreach (CurveItem c in Ambiente.Campo<ZedGraphControl>(controle, "zgc").GraphPane.CurveList)
                    fatias.Add(c.Label.Text + "=" + ((PieItem)c).Value);
                Assert.Equal("Valid=3 Undefined (rules)=1 Failed=3 Queued=2 Problems=1", string.Join(" ", fatias));
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }

        [Fact]
        public void EtaSoComCincoAmostrasEmAltaDaOTempoRestante()
        {
            // Samples 0.1, 0.3, 0.5 and 0.7 are added 100 ms apart. Four samples are not enough
            // for an estimate, and the fifth makes one available.
            ETACalculator eta = new ETACalculator(5, 100);
            for (int i = 0; i < 4; i++)
            {
                eta.Add(0.1f + i * 0.2f);
                Thread.Sleep(100);
            }
            Assert.False(eta.ETAIsAvailable);
            eta.Add(0.9f);
            Assert.True(eta.ETAIsAvailable);
            // 0.8 done in about 0.4 s: the 0.1 left takes a fraction of a second, shown rounded up.
            Assert.Equal("1 s", Util.TimeSpanToText(eta.CompletedIn));
            // After Reset, five equal samples show no progress, so no estimate is available.
            eta.Reset();
            for (int i = 0; i < 5; i++)
                eta.Add(0.5f);
            Assert.False(eta.ETAIsAvailable);
            // 3725 s is 1 h 2 min 5 s; once hours are shown the seconds are dropped. 200 s shows
            // as "3 min 20 s", and zero gives an empty string.
            Assert.Equal("1 h 2 min", Util.TimeSpanToText(TimeSpan.FromSeconds(3725)));
            Assert.Equal("3 min 20 s", Util.TimeSpanToText(TimeSpan.FromSeconds(200)));
            Assert.Equal(string.Empty, Util.TimeSpanToText(TimeSpan.Zero));
        }
    }
}
