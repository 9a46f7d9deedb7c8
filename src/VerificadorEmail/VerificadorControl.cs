/*
 * Keeps a list of email addresses in a SQL Server Compact table, shows it in a grid of 500-row
 * pages and checks each address over SMTP with Chilkat's MailMan or through a web service. Imports
 * from text, CSV, spreadsheets, Access or ODBC write rows into the table through BancoDados, and
 * assigning CurrentPage reloads the shared tablePage from the table with the filter in
 * sqlFiltroGrid. During a run, pool workers claim queued rows from the grid through
 * getProximaDataRow on the UI thread, check them, and write each status back to both database and
 * grid. Every three seconds timerWatchDog reloads the first page and starts new workers when they
 * run out, applies the queued domain generalizations, or ends the run through finalizaVerificacao.
 * Status codes 0 to 5 come from StatusToInt and also index the status icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

using VerificadorEmail;
using VerificadorEmails;
using DevComponents.DotNetBar.Controls;

namespace VerificadorEmail
{
    public partial class VerificadorControl : UserControl
    {
        #region Atributos

        /// <summary>
        /// Limit for checks when settings.temVodka is false. timerWatchDog_Tick ends the run once
        /// more than this many rows have a status other than 0. For example, at 101 checked rows
        /// the run stops and the message appears.
        /// </summary>
        private const int QTD_MAX_TESTES = 100;
        /// <summary>
        /// Rows per grid page.
        /// </summary>
        private const int QTD_MAX_PAGE = 500;

        /// <summary>
        /// Guarda a mensagem do controle na última interação.
        /// </summary>
        private string lastMessage = string.Empty;

        /// <summary>
        /// One-based number of the page on show. Change it through CurrentPage so the grid, the
        /// labels and the navigation buttons are rebuilt together.
        /// </summary>
        private int _currentPage = 1;

        /// <summary>
        /// Every user-facing string comes from here. GetString uses the calling thread's
        /// CurrentUICulture, so each background thread started here is given ci so it reads the
        /// same language as the UI thread.
        /// </summary>
        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VerificadorEmail.traducao.global",
                                                                                System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        ///Obtém o acesso à thread de verificação.
        /// </summary>
        public Thread trd;

        /// <summary>
        /// Address endings that need no network check, one per line. The constructor loads them
        /// from settings.filtros, and altasChancesFalsoNegativo reads them again for every address,
        /// so a new value applies to the next address checked.
        /// </summary>
        string regras = string.Empty;

        /// <summary>
        /// Maps a domain part that starts with "@" to a status code. Workers fill it under its own
        /// lock, and aplicarGeneralizacoesImpl empties it and applies each code to every address
        /// that ends with that domain.
        /// </summary>
        Dictionary<string, int> filaGeneralizacoes = new Dictionary<string, int>();

        /// <summary>
        /// Contém o filtro para geração do grido.
        /// </summary>
        string sqlFiltroGrid = string.Empty;

        /// <summary>
        /// Holds the dialog most recently opened by tsbValidar_Click.
        /// </summary>
        public Validar validaDialog;

        /// <summary>
        /// Contada a quantidade de verificações atuais.
        /// </summary>
        int contadorVerificacao = 0;

        string caminhoBanco = string.Empty;

        /// <summary>
        /// Culture chosen by traduzir. Because it is static, every thread this control starts can
        /// copy it into its CurrentUICulture.
        /// </summary>
        public static System.Globalization.CultureInfo ci;
        /// <summary>
        /// Estimates the remaining time from the completed fractions that updateValores adds on
        /// each refresh. iniciarVerificacao resets it so a new run does not use the previous run's
        /// samples.
        /// </summary>
        ETACalculator eta = new ETACalculator(5, 100);
        /// <summary>
        /// Pie chart for the report tab. inicializeZedControl places it in panelGraph, and
        /// setGraficoSettings redraws it.
        /// </summary>
        ZedGraphControl zgc = new ZedGraphControl();

        //Variáveis para multithread
        bool isRodando = false;

        /// <summary>
        /// Address in the email cell when editing began. CellEndEdit uses it both as the WHERE key
        /// of the update and as the value to restore when the edit is refused.
        /// </summary>
        string oldEmailEdit = string.Empty;

        /// <summary>
        /// The single page table bound to the grid. Its columns email, status and msg become grid
        /// columns 1 to 3 after the designer's image column 0. carregaGrid refills the same object
        /// and does not replace it.
        /// </summary>
        DataTable tablePage = new DataTable();

        /// <summary>
        /// Connection used on the UI thread. Import, generalization and worker threads open their
        /// own connections with BancoDados.createBanco, except salvaEmailsBanco, which uses this
        /// one while the UI thread waits in working.ShowDialog.
        /// </summary>
        public BancoDados banco;

        ArrayList emailsList = new ArrayList();

        private ManualResetEvent _doneEvent;

        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe VerificadorControl
        /// </summary>
        public VerificadorControl()
        {
            // The splash form gets its own thread and message loop, so it can paint while the rest
            // of this constructor runs. It is aborted at the end.
            Thread threadSplash = new Thread(new ThreadStart(splash));
            threadSplash.Start();
            // traduzir must run after InitializeComponent because it sets the Text of the controls
            // created there.
            InitializeComponent();
            traduzir();
            // One WorkingForm is reused by every long import, export and generalization. A
            // background thread drives it while the UI thread waits in ShowDialog, and the
            // background thread closes it with fechar.
            working = new WorkingForm();
            // The order of these three columns fixes the grid indexes that the rest of the code
            // hard-codes: 1 is the email, 2 is the numeric status, 3 is the log message.
            tablePage.Columns.Add("email");
            tablePage.Columns.Add("status");
            tablePage.Columns.Add("msg");
            // Stop stays disabled until setRodando(true) starts a run.
            tsbParar.Enabled = false;
            SetSelectedTabIndex(0);
            // banco is still null at this point, so updateValores returns at once. The real
            // counters appear once a refresh runs after the connection exists.
            updateValores();
            inicializeZedControl();
            setLabelXTexto(lblTitulo, rm.GetString("esperandoVerificacao"));
            // The handler is empty, so grid data errors are swallowed and do not produce the
            // DataGridView's default error dialog.
            dataGrid.DataError += new DataGridViewDataErrorEventHandler(erroDataGridViewX1);
            // Gives image cells a default picture until CellFormatting puts the status icon in
            // them.
            DataGridViewImageColumn imgCol = dataGrid.Columns[0] as DataGridViewImageColumn;
            if (imgCol != null)
            {
                imgCol.Image = Properties.Resources.white3;                
            }

            // Runs before banco is created below, so the user data folder already holds the
            // database file when the first connection opens.
            copiaArquivos();

            // The key read from the config table is tested once and stored as settings.temVodka.
            // That flag then hides or shows the Validar item, picks the export success message and
            // enables the check limit in timerWatchDog_Tick.
            Properties.Settings settings = new Properties.Settings();
            regras = settings.filtros;
            banco = BancoDados.createBanco();
            Util.caminhoBanco = caminhoBanco;
            settings.temVodka = Util.testaChave(Convert.ToString(banco.executaEscalar("SELECT TOP(1) chave FROM config")));
            settings.Save();
            tsbValidar.Visible = !settings.temVodka;
            // Needs banco, so it runs after the connection is created. It loads page 1 with the
            // empty filter, which shows all rows.
            goFirst();
            // Ends the splash thread's message loop now that the control is ready.
            threadSplash.Abort();
        }

        /// <summary>
        /// Application.Run starts a message loop on the splash thread. The loop lasts until the
        /// constructor aborts that thread.
        /// </summary>
        private void splash()
        {
            Application.Run(new Splash());
        }

        private void traduzir()
        {
            String culture = "pt-BR"; //default
            // The second assignment replaces the first, so the UI culture is always en-US and
            // every rm.GetString below returns that language's text.
            culture = "en-US";
            ci = new System.Globalization.CultureInfo(culture);
            // Only the UI thread's culture is changed here. Other threads get ci when they are
            // created.
            Thread.CurrentThread.CurrentUICulture = ci;

            tsbVarificar.Text = rm.GetString("Verificar");
            tsbRepetirComProblemas.Tooltip = rm.GetString("repetirEmailsProblemasToolTip");
            tsbRepetirComProblemas.Text = rm.GetString("repetirEmailsProblemas");
            lblMsg.Text = rm.GetString("prontoParaImportar");
            tsbVerificarSucesso.Text = rm.GetString("repetirEmailsSucesso");
            tsbVerificarFalharam.Text = rm.GetString("repetirFalharam");
            tsbVerificarTodos.Text = rm.GetString("repetirTodos");
            tsbParar.Text = rm.GetString("parar");
            tsbImportar.Text = rm.GetString("importar");
            // Items that open a dialog get "..." appended to their translated text.
            tsbArquivoTexto.Text = rm.GetString("arquivoTexto") + "...";
            tsbArquivoCSV.Text = rm.GetString("arquivoCSV") + "...";
            tsbAccess.Text = rm.GetString("arquivoAccess") + "...";
            tsbOutlook.Text = rm.GetString("Outlook") + "...";
            tsbExcel.Text = rm.GetString("PlanilhaExcel") + "...";
            tsbOpenOffice.Text = rm.GetString("planilhaOO") + "...";
            tsbBancoDados.Text = rm.GetString("bancoDados") + "...";
            tsbScanMailOkt.Text = rm.GetString("projetoScanMail") + "...";
            tsbExportar.Text = rm.GetString("Exportar");
            tsbExportarSucesso.Text = rm.GetString("emportarEmailsComSucesso") + "...";
            tsbExportarFAlharam.Text = rm.GetString("emportarEmailsQueFalharam") + "...";
            tsbExportarTodos.Text = rm.GetString("Todos") + "...";
            lblConexoes.Text = rm.GetString("conexoes");
            btnFromDomain.Text = rm.GetString("todosDoDominio");
            btnImportarGoogleSpreadSheet.Text = rm.GetString("planilhaGoogleDocs") + "...";
            tsbLimparLIsta.Text = rm.GetString("Limparlista");
            tsblimparListaSucesso.Text = rm.GetString("LimparEmailsComSucesso");
            tsblimparListaFalharam.Text = rm.GetString("LimparEmailsQueFalharam");
            btnLimparTodos.Text = rm.GetString("Todos") + "...";
            tsbAjuda.Text = rm.GetString("Ajuda");
            tsbValidar.Text = rm.GetString("Validar") + "...";
            tsbAjudaNaWeb.Text = rm.GetString("AjudaWeb") + "...";
            tsbContato.Text = rm.GetString("Contato") + "...";
            tsbSobre.Text = rm.GetString("Sobre") + " Scan Mail Checker...";
            tsbRegras.Text = rm.GetString("opcoes") + "...";            
            adicionarUmEmailToolStripMenuItem.Text = rm.GetString("AddSingleEmail");
            editarToolStripMenuItem.Text = rm.GetString("editarEmailSelecionado");
            deletarToolStripMenuItem.Text = rm.GetString("deletarEmailsSelecionados");

            this.tabEmails.Text = rm.GetString("emails");
            this.tabGraph.Text = rm.GetString("relatorio");
            this.lblEmailsBons.Text = rm.GetString("EmailsBons") + ":";
            this.lblEmailsMaus.Text = rm.GetString("EmailsRuins") + ":";
            this.lblVerificados.Text = rm.GetString("checkedEmails") + ":";
            this.lblTotal.Text = rm.GetString("emailsPerPage") + ":";
            this.tsbAddSingleEmail.Text = rm.GetString("AddSingleEmail");
        }

        /// <summary>
        /// Método responsável por copiar o banco de dados para pasta do usuário e cria-la se necessário.
        /// </summary>
        private void copiaArquivos()
        {
            // Copies the database that ships next to the executable into the user data folder only
            // when that folder has no copy yet. Once a copy exists, it is never overwritten.
            string pathBanco = Util.GetUserDataPath();
            string pathBancoLocal = Application.StartupPath + "\\" + Util.nomeArquivoBanco;

            if (!File.Exists(pathBanco + "\\" + Util.nomeArquivoBanco))
                File.Copy(pathBancoLocal, pathBanco + "\\" + Util.nomeArquivoBanco);
        }

        #endregion

        #region Métodos públicos

        /// <summary>
        /// Regras atuais de exclusão de emails duvidosos.
        /// </summary>
        public string Regras
        {
            // The value is read on every check by altasChancesFalsoNegativo, so setting it during
            // a run changes the outcome for the addresses that follow.
            get { return regras; }
            set { regras = value; }
        }

        /// <summary>
        /// Carrega o arquivo de texto contendo as linhas dos emails.
        /// </summary>
        /// <param name="caminho"></param>
        private void importarTexto(object caminho)
        {
            // Runs on the thread started by getEmailsTextFile. It reads the file twice: the first
            // pass counts lines to set the progress maximum, and the second extracts the
            // addresses. It opens its own connection and closes it in finally.
            StreamReader sr = null;
            BancoDados banco = null;
            try
            {
                // Lets the user cancel. The read loop below polls the static
                // WorkingForm.isPopUpWornkigCanceled before each line.
                working.setInterrompivel(true);
                working.setTexto(rm.GetString("importandoElimandoRepetidos"));
                string pathArquivo = (string)caminho;
                Int32 qtdLinhas = 0;

                sr = new StreamReader(pathArquivo);
                // The first pass only counts lines. For example, a file of 1,000 lines sets the
                // progress maximum to 1,000, and each line read in the second pass then advances
                // the bar by one.
                while ((sr.ReadLine()) != null)
                {
                    qtdLinhas++;
                }
                sr.Close();
                working.setProgressBarVisible(true);
                working.setProgressBarMaximo(qtdLinhas);
                working.setProgressBarValor(0);
                // A separate connection for this thread, released in the finally block.
                banco = BancoDados.createBanco();

                // The counter is reused as the progress position for the second pass.
                qtdLinhas = 0;
                Int32 qtdAdicionados = 0;

                sr = new StreamReader(pathArquivo);
                //Lê todo o arquivo e coloca as linhas
                while (sr.Peek() >= 0 && !WorkingForm.isPopUpWornkigCanceled)
                {
                    // A single line can hold several addresses. addEmail returns true only for
                    // rows it actually adds, so qtdAdicionados counts the addresses inserted, not
                    // the addresses found.
                    foreach (string str in Util.ExtractEmails(sr.ReadLine()))
                    {
                        // Status "0" is NA_FILA, so each imported address joins the queue of the
                        // next run.
                        if (banco.addEmail(str, "0", rm.GetString("aguardandoTeste"), false))//Associa o status dos emails representa os que estavam na fila
                        {
                            qtdAdicionados++;
                        }
                    }
                    qtdLinhas += 1;
                    working.setProgressBarValor(qtdLinhas);
                }

                // Clears the shared cancel flag so the next operation on the WorkingForm does not
                // start out cancelled.
                WorkingForm.isPopUpWornkigCanceled = false;
                // Reports the number of inserted rows to banco.incrementTotal as text, after the
                // loop and only when no exception occurred.
                banco.incrementTotal(Convert.ToString(qtdAdicionados));
            }
            catch (Exception err)
            {
                CaixaMessangem.Show(err.Message, rm.GetString("ocorreuumErro"),
                                        DevComponents.DotNetBar.eTaskDialogIcon.Error,
                                        DevComponents.DotNetBar.eTaskDialogButton.OK);
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                if (banco != null)
                    BancoDados.destroyBanco(banco);
                // fechar ends the ShowDialog call that getEmailsTextFile is blocked in. The tab
                // switch is marshalled because this is a background thread.
                working.fechar();
                SetSelectedTabIndex(0);
            }
        }

        public void getEmailsTextFile(string path)
        {
            // ShowDialog below keeps the UI thread pumping messages while the thread imports, and
            // it returns when importarTexto calls working.fechar. The status text after it is set
            // whether the import succeeded, failed or was cancelled.
            Thread thread = new Thread(new ParameterizedThreadStart(importarTexto)) { CurrentUICulture = ci };
            thread.Start(path);
            lblMsg.Text = rm.GetString("importandoElimandoRepetidos");
            working.ShowDialog();
            lblMsg.Text = rm.GetString("emailsImportados");
        }

        public void salvaEmails(DataTable dt, int indexEmailColumn)
        {
            // Entry point for the table-based importers. The column at indexEmailColumn of each
            // row in dt is stored as an address, and goFirst reloads the grid once the modal wait
            // ends.
            SalvaEmailParametros paramentros = new SalvaEmailParametros(dt, indexEmailColumn);
            Thread thread = new Thread(new ParameterizedThreadStart(salvaEmailsBanco)) { CurrentUICulture = ci };
            thread.Start(paramentros);
            lblMsg.Text = rm.GetString("importandoElimandoRepetidos");
            working.ShowDialog();
            goFirst();            
            lblMsg.Text = rm.GetString("emailsImportados");
        }

        /// <summary>
        /// Runs on its own thread against the shared banco connection while the UI thread waits in
        /// ShowDialog. Every value is lowercased before it is added. The progress value is the
        /// zero-based row index.
        /// </summary>
        private void salvaEmailsBanco(object parametros)
        {
            try
            {
                SalvaEmailParametros salvaEmailParametros = (SalvaEmailParametros)parametros;
                working.setInterrompivel(true);
                working.setTexto(rm.GetString("importandoElimandoRepetidos"));
                working.setProgressBarVisible(true);
                working.setProgressBarMaximo(salvaEmailParametros.dt.Rows.Count);
                working.setProgressBarValor(0);

                //Lê todo o arquivo e coloca as linhas
                for (Int32 i = 0; i < salvaEmailParametros.dt.Rows.Count; i++)
                {
                    // Cancellation is checked before each row, so rows already added stay in the
                    // table.
                    if (WorkingForm.isPopUpWornkigCanceled)
                        break;

                    banco.addEmail(Convert.ToString(salvaEmailParametros.dt.Rows[i].ItemArray[salvaEmailParametros.indexEmailColumn]).ToLower(), "0", rm.GetString("aguardandoTeste")
                        , true);//Associa o status dos emails representa os que estavam na fila

                    working.setProgressBarValor(i);
                }
            }
            catch (Exception err)
            {
                CaixaMessangem.Show(err.Message, rm.GetString("ocorreuumErro"),
                                        DevComponents.DotNetBar.eTaskDialogIcon.Error,
                                        DevComponents.DotNetBar.eTaskDialogButton.OK);
            }
            finally
            {
                working.fechar();
            }
        }

        /// <summary>
        /// Carrega os dados do banco eo grid usando o filtro em sqlFiltroGrid.
        /// </summary>
        /// <param name="inicio">Índice do registro para início da paginação</param>
        /// <param name="fim">Índice do para fechar a paginação</param>        
        public void carregaGrid(Int64 inicio, Int64 fim)
        {
            // inicio arrives one-based from getPageIndexes and becomes the number of rows to skip.
            // For page 2, the range 501..1000 skips 500 rows and then reads until i reaches 1000,
            // which loads rows 501 to 1000.
            if (inicio > 0)
                inicio--;
            // An open cell editor is closed through CellEndEdit first, so the rows are not cleared
            // under it (Ctrl+A, Ctrl+T or Ctrl+L while an address is being edited).
            dataGrid.EndEdit();

            // The reader always starts from the first matching row and steps forward to the page,
            // so reaching a later page costs reading every row before it.
            using (SqlCeDataReader dr = banco.getRead("SELECT email, status, statusMessage FROM EMAIL " + sqlFiltroGrid))
            {
                this.Cursor = Cursors.WaitCursor;
                tablePage.Rows.Clear();
                int i = 0;
                while (i < inicio && dr.Read())
                {
                    i++;
                }

                while (i < fim && dr.Read())
                {
                    i++;
                    // The status is stored as an int so CellFormatting can use it directly as an
                    // image list index.
                    tablePage.Rows.Add(new object[] { dr.GetString(0), Convert.ToInt32(dr.GetValue(1)), dr.GetString(2) });
                }
                this.Cursor = Cursors.Default;

            }
            // setDataGridViewX1DataSource only rebinds when it receives a different object.
            // tablePage is always the same object, so after the first load the grid keeps its
            // columns and only sees the new rows.
            setDataGridViewX1DataSource(tablePage);
            // Column 1, the email, gets 250 pixels. Column 2, the numeric status, is squeezed to 2
            // pixels because the icon in column 0 shows it. Column 3, the log, starts at 400
            // pixels and then fills the remaining width.
            Int32[] cols = { 1, 250 };
            setDataGridViewX1ColunaWidth(cols);
            string[] colsStr = { "1", rm.GetString("email") };
            setDataGridViewX1ColunaHeaderText(colsStr);
            cols = new Int32[] { 2, 2 };
            setDataGridViewX1MinimumWidth(2);
            setDataGridViewX1ColunaWidth(cols);
            cols = new Int32[] { 3, 400 };
            setDataGridViewX1ColunaWidth(cols);
            colsStr = new string[] { "3", rm.GetString("log") };
            setDataGridViewX1ColunaHeaderText(colsStr);
            setDataGridViewX1AutoSizeFill(cols[0]);

            dataGrid.Refresh();
        }

        /// <summary>
        /// Persists the flag that exportarLista and timerWatchDog_Tick read through a new Settings
        /// instance.
        /// </summary>
        public void setVodka(bool valor)
        {
            Properties.Settings settings = new Properties.Settings();
            settings.temVodka = valor;
            settings.Save();
        }

        #endregion

        #region Verificação de emails

        public void iniciarVerificacao(TipoVerificacao tp)
        {

            if (tp != TipoVerificacao.INEDITOS)
                banco.executa("UPDATE email SET status = 0 " + getSqlWhereStatmenteByTipo(tp));

            // The grid is limited to queued rows for the whole run. Rows that workers finish drop
            // out of this filter, which lets timerWatchDog_Tick find the next batch on page 1.
            sqlFiltroGrid = getSqlWhereStatmenteByTipo(TipoVerificacao.INEDITOS);

            // Sets isRodando, which every worker loop tests, and locks the controls that must not
            // change during a run.
            setRodando(true);
            eta.Reset();
            contadorVerificacao = 0;
            setTextoLblMsg(rm.GetString("iniciandoVerificacao"));
            this.Cursor = Cursors.WaitCursor;
            // Workers scan only the rows loaded in the grid, so the first page of queued rows must
            // be in place before start queues them.
            goFirst();
            this.Cursor = Cursors.Default;
            //Inicia as N Threads
            start(tp);
        }

        /// <summary>
        /// Inicia N Threads que vão se auto-ligar da lista.
        /// </summary>
        private void start(TipoVerificacao tp)
        {
            // A fresh Settings reads the saved qtdThreads, which the spinner limits to 1 to 20.
            // That many work items are queued, and each receives tp.
            Properties.Settings settings = new Properties.Settings();


            // Only the work items of the latest start remain in this list.
            // AbortableThreadPool.abortAll in finalizaVerificacao is what stops them.
            threads.Clear();
            for (int i = 0; i < settings.qtdThreads; i++)
            {
                WorkItem workItem = AbortableThreadPool.QueueUserWorkItem(
                                        new WaitCallback(ThreadPoolCallback),
                                        tp
                                    );

                threads.Add(workItem);
            }
        }


        /// <summary>
        /// Indica a quantidade de threads rodando atualmente.
        /// </summary>
        private int qtdThreadsRodando = 0;
        /// <summary>
        /// Indica o índice da última linha verificada.
        /// </summary>
        /// <remarks>
        /// Volatile é usado como hint para o compilador de que esta variável
        /// será acessada por múltiplas threads; impede que a variável seja 
        /// armazenada em cache em um registro da cpu.
        /// </remarks>
        private volatile int indexUltimaLinhaVerificada = -1;

        /// <summary>
        /// Work items returned by AbortableThreadPool for the current batch of workers.
        /// </summary>
        List<WorkItem> threads = new List<WorkItem>();

        /// <summary>
        /// Pool entry point for each worker. verifica returns normally only when isRodando has
        /// turned false or the Chilkat unlock failed. In the second case isRodando is still true,
        /// and this call ends the run. The abort paths in verifica decrement the counter
        /// themselves, because the ThreadAbortException skips the decrement here.
        /// </summary>
        public void ThreadPoolCallback(Object threadContext)
        {
            Interlocked.Increment(ref qtdThreadsRodando);
            Thread.CurrentThread.CurrentUICulture = ci;
            TipoVerificacao tp = (TipoVerificacao)threadContext;
            verifica(tp);

            if (isRodando)
            {
                finalizaVerificacao(rm.GetString("verificacaoCompleta"));
            }
            Interlocked.Decrement(ref qtdThreadsRodando);
        }

        /// <summary>
        /// Taken by getProximaDataRow around its scan of the grid rows.
        /// </summary>
        object lockerVerificando = new object();
        object lockerFinish = new object();
        object lockerlimiteDemo = new object();
        /// <summary>
        /// Lets a worker thread send getProximaDataRow to the grid's thread through Invoke and get
        /// its result back.
        /// </summary>
        private delegate object[] getProximaDataRowCallback(Status status, bool readOnly);
        /// <summary>
        /// Busca na grid a próxima linha com o status informado.
        /// </summary>
        /// <param name="status">Status procurado.</param>
        /// <param name="readOnly">Quando verdadeiro a linha encontrada não é marcada como em verificação.</param>
        /// <returns>Retorna o índice na primeira posição e a linha (DataGridViewRow) na segunda posição.</returns>
        private object[] getProximaDataRow(Status status, bool readOnly = false)
        {
            // A worker's call runs on the grid's thread, which alone reads and writes its rows.
            if (dataGrid.InvokeRequired)
                return (object[])dataGrid.Invoke(new getProximaDataRowCallback(getProximaDataRow), new object[] { status, readOnly });

            // Allows one restart of the scan after an InvalidCastException. After a second cast
            // failure the result is cleared and the scan moves on to later rows.
            bool segundaTentativa = false;
            lock (lockerVerificando)
            {
                DataGridViewRow linha;
                object[] retorno = null;
                // Linear scan of the rows on the loaded page only. Status is read from column 2
                // and compared with the code from StatusToInt.
                for (int i = 0; i < dataGrid.Rows.Count; i++)
                {
                    try
                    {
                        linha = dataGrid.Rows[i];
                        int statusLinha = Convert.ToInt32(linha.Cells[2].Value);
                        if (statusLinha == StatusToInt(status))
                        {
                            retorno = new object[2];
                            retorno[0] = i;
                            retorno[1] = dataGrid.Rows[i];
                            string msg = rm.GetString("Verificando") + "...";
                            Int32 statusVerificando = StatusToInt(Status.VERIFICANDO);

                            // A claimed row is marked VERIFICANDO with the "Verificando..." text.
                            // The next scan then skips it, so two workers never receive the same
                            // row. readOnly calls from the watchdog only look and change nothing.
                            if (!readOnly && 
                                Convert.ToString(linha.Cells[3].Value) != msg &&
                                Convert.ToInt16(linha.Cells[2].Value) != statusVerificando
                                )
                            {
                                linha.Cells[3].Value = msg;
                                linha.Cells[2].Value = statusVerificando;
                            }

                            // Recorded even for readOnly calls. timerWatchDog_Tick uses it to
                            // scroll the grid toward the rows being checked.
                            indexUltimaLinhaVerificada = i;
                            break;
                        }
                    }
                    catch (InvalidCastException e)
                    {
                        if (!segundaTentativa)
                        {
                            i = 0;
                            segundaTentativa = true;
                        }
                        else
                        {
                            retorno = null;
                        }
                    }
                }
                return retorno;
            }
        }

        /// <summary>
        /// Makes sure the limit message and stop in timerWatchDog_Tick happen once per run.
        /// finalizaVerificacao clears it.
        /// </summary>
        private bool isMostrouMsgQtdMaxDemostracao = false;
        private object locckLimiteDemo = new object();

        /// <summary>
        /// Loop of one worker. It claims a queued row, decides its status (by rule, web service or
        /// SMTP), writes the status to the database and the grid, and claims the next row. It ends
        /// when no row is left, isRodando turns false, or too many checks in a row fail.
        /// </summary>
        private void verifica(TipoVerificacao tp)
        {
            // Each worker opens its own connection and closes it on every exit path that aborts
            // the thread.
            BancoDados banco = BancoDados.createBanco();

            //Cria o smtp
            Chilkat.MailMan smtp = new Chilkat.MailMan();
            //Testa a licença da biblioteca
            if (!smtp.UnlockComponent(Util.CHILKAT_CODE))
            {
                // Without an unlocked component the worker checks nothing and returns, and
                // ThreadPoolCallback then ends the run.
                CaixaMessangem.Show("Problema de licenciamento de componente.", rm.GetString("ocorreuumErro"),
                                        DevComponents.DotNetBar.eTaskDialogIcon.Error,
                                        DevComponents.DotNetBar.eTaskDialogButton.OK);
            }
            else
            {
                // Both timeouts come from Settings.Default, which the timeout spinner is bound to.
                smtp.ConnectTimeout = Properties.Settings.Default.TimeOut;
                smtp.ReadTimeout = Properties.Settings.Default.TimeOut;

                // Counts failed checks in a row. A check that returns a result resets it to 0.
                Int32 tentativas = 0;
                // Read once when the worker starts, so option changes made during a run reach only
                // workers started later.
                VerificadorEmail.Properties.Settings settings = new VerificadorEmail.Properties.Settings();

                // Workers only ever claim queued rows. Retry menus first put their rows back to
                // status 0.
                Status statusAbuscar = Status.NA_FILA;
                object[] arrlinha = getProximaDataRow(statusAbuscar);
                string msg = string.Empty;
                Status estado = Status.NA_FILA;
                DataGridViewRow linha;
                bool isDecididoPorRegra = false;
                while (isRodando)
                {
                    // No queued row is left on the loaded page. The worker lowers the running
                    // count, closes its connection and aborts its own thread, and
                    // timerWatchDog_Tick then sees fewer workers and loads the next batch.
                    if (arrlinha == null)
                    {
                        Interlocked.Decrement(ref qtdThreadsRodando);
                        BancoDados.destroyBanco(banco);
                        Thread.CurrentThread.Abort();
                    }

                    linha = (DataGridViewRow)arrlinha[1];
                    string email = string.Empty;
                    try
                    {
                        isDecididoPorRegra = false;
                        // Grid cells belong to the UI thread, so the address is read through
                        // Invoke.
                        dataGrid.Invoke(new MethodInvoker(delegate { email = Convert.ToString(linha.Cells[1].Value); }));

                        //protegendo para não checar
                        if (altasChancesFalsoNegativo(email))
                        {
                            msg = rm.GetString("indefinido");
                            estado = Status.AVISO_FALSO_NEGATIVO;
                            isDecididoPorRegra = true;
                        }

                        if (!isDecididoPorRegra)
                        {
                            object[] retornoWS = null;
                            // Both checkers return an object array of {Status, message}, or null.
                            // With UsarWebService set, the saved service URL and sender address
                            // are used. Otherwise the worker's MailMan is passed by ref.
                            if (settings.UsarWebService)
                            {
                                retornoWS = Util.checkEmailWS(settings.MeuWebService, email, settings.EmailFrom);
                            }
                            else
                            {
                                retornoWS = Util.checkEmailChilkat(ref smtp, email);
                            }

                            // A null result is thrown as a plain exception, so it is counted as a
                            // failure and ends up as PROBLEMAS.
                            if (retornoWS != null) //Looping, isRodando é para abrir a oortunidade, de segunda tentativa de envio, após o timeout
                            {
                                estado = (Status)retornoWS[0];

                                msg = Convert.ToString(retornoWS[1]);
                                //Gerando egeneralização, pode não ser responsável
                                string dominio = email.Remove(0, email.IndexOf("@"));
                                // Workers share the queue, so each change to it is made under its lock.
                                lock (filaGeneralizacoes)
                                {
                                    // A "Remote mail server not found" message or an
                                    // AVISO_FALSO_NEGATIVO result queues the domain with this
                                    // status, overwriting an earlier entry. Any other result
                                    // removes the domain, so a later normal answer cancels a
                                    // pending generalization.
                                    if (msg.Contains("Remote mail server not found") || estado == Status.AVISO_FALSO_NEGATIVO)
                                    {
                                        try
                                        {
                                            filaGeneralizacoes.Add(dominio, StatusToInt(estado));
                                        }
                                        catch (ArgumentException)
                                        {
                                            filaGeneralizacoes[dominio] = StatusToInt(estado);
                                        }
                                    }
                                    else
                                    {
                                        filaGeneralizacoes.Remove(dominio);
                                    }
                                }
                            }
                            else
                            {
                                throw new Exception();
                            }
                            // Reached only after a result or a rule decision, so the failure run
                            // starts over.
                            tentativas = 0; //se chegou como este código.
                        }
                    }
                    catch (Exception erro)
                    {
                        // Any failure, including a rule-free check that threw, gets PROBLEMAS and
                        // a message that carries the exception text.
                        tentativas++;
                        msg = rm.GetString("erroAoVerificar") + ": " + erro.Message;
                        estado = Status.PROBLEMAS;
                    }

                    // The log text is the translated status followed by " - " and the checker's
                    // message, cut to 1,000 characters.
                    Int32 estadoInt = StatusToInt(estado);
                    string msgStatus = statusToString(estado);
                    if (msg.Length > 0)
                        msgStatus = msgStatus + " - " + msg;
                    if (msgStatus.Length > 1000)
                        msgStatus = msgStatus.Remove(1000);


                    // The row is found by address, and single quotes are doubled so an address
                    // containing ' still matches.
                    banco.executa("UPDATE email SET status = " + estadoInt + " WHERE email = '" + email.Replace("'", "''") + "'");
                    dataGrid.Invoke(new MethodInvoker(delegate
                    {
                        // The cells are written unless they already hold these values. Because the
                        // claim left "Verificando..." in the log cell, the write normally happens.
                        if (Convert.ToString(linha.Cells[3].Value) != msg ||
                            Convert.ToInt16(linha.Cells[2].Value) != estadoInt)
                        {
                            linha.Cells[3].Value = msgStatus;
                            linha.Cells[2].Value = estadoInt;
                        }
                    }));
                    arrlinha = null;

                    // With IgnorarEContinuar off, the first failure stops this worker. With it on,
                    // the worker stops after settings.Tentativas failures in a row; for example,
                    // with 3, a success after two failures resets the count to 0. Only this worker
                    // ends, and lastMessage keeps the reason.
                    if (((!settings.IgnorarEContinuar && tentativas > 0) || (settings.IgnorarEContinuar && tentativas >= settings.Tentativas))) //robusto
                    {
                        if (settings.IgnorarEContinuar)
                        {
                            lastMessage = rm.GetString("ocorreram") + " (" + Convert.ToString(settings.Tentativas) + ") " + rm.GetString("consecutivosParar");
                        }
                        else
                        {
                            lastMessage = rm.GetString("ocorreuErroInterrompido");
                        }

                        Interlocked.Decrement(ref qtdThreadsRodando);
                        BancoDados.destroyBanco(banco);
                        Thread.CurrentThread.Abort();
                        return;
                    }

                    // A new row is claimed only while the run is still on. Otherwise the loop test
                    // ends the worker with arrlinha null.
                    if (isRodando)
                    {
                        arrlinha = getProximaDataRow(statusAbuscar);
                        if (arrlinha != null) contadorVerificacao++; //não precisa de otimização, è muito rápido.
                    }
                }
            }
        }

        /// <summary>
        /// Used by the stop button, by the watchdog, by the check limit and by workers. Calls from
        /// other threads are resent to the UI thread through Invoke.
        /// </summary>
        private void finalizaVerificacao(string motivo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delegando(finalizaVerificacao), new object[] { motivo });
                return;
            }

            // Clears the status filter so that reloading page 1 shows every row again.
            sqlFiltroGrid = string.Empty;

            if (isRodando)
            {
                // Turning isRodando off makes worker loops exit. abortAll then stops any work item
                // still running, and the count is forced to 0 for the next run.
                setRodando(false);
            }
            isMostrouMsgQtdMaxDemostracao = false;
            AbortableThreadPool.abortAll();
            qtdThreadsRodando = 0;

            goFirst(); // Recarrega os dados da grid

            setLabelXTexto(lblTitulo,rm.GetString("esperandoVerificacao"));            
            setTextoLblMsg(motivo);             
        }

        /// <summary>
        /// Starting a run switches to the emails tab and locks the spinners, Verify, the pager,
        /// options, import, clear and export. It unlocks Stop and shows the progress bar. Ending a
        /// run reverses all of these.
        /// </summary>
        private void setRodando(bool valor)
        {
            //QUando mudar para rodando, volta para o home
            if (valor) { superTabControl1.SelectedTabIndex = 0; }

            integerInputTimeOut.Enabled = !valor;
            integerInputThreads.Enabled = !valor;

            //Bt pla e Stop
            isRodando = valor;
            tsbParar.Enabled = valor;
            tsbVarificar.Enabled = !valor;

            //Pager
            setControlEnable(panelPager, !valor);

            //Regras e outros botões
            tsbRegras.Enabled = !valor;
            setProgressBarVisible(valor);
            tsbImportar.Enabled = !valor;
            tsbLimparLIsta.Enabled = !valor;
            tsbExportar.Enabled = !valor;
        }

        #endregion

        #region Métodos de banco de dados

        /// <summary>
        /// Rebuilds the report counters and labels, and the pie when the report tab is open. It
        /// also updates the progress bar, the ETA and, during a run, the status bar text. It is
        /// called every three seconds by timerGraph_Tick during a run, and whenever the report tab
        /// is selected.
        /// </summary>
        private void updateValores()
        {
            Int32 qtdBons = 0, qtdVerificados = 0, qtdEmails = 0, qtdIndefinidos = 0,
                qtdContatos = 0, qtdCaixaPostal = 0, qtdBrutalTrue = 0, qtdBrutalFalse = 0,
                qtdTotal = 0, qtdMaus = 0, qtdAguardando = 0;
            double percentBons = 0.0, percentMaus = 0.0, percentAguardando = 0.0;
            // The constructor calls this before banco exists. Returning keeps every label at its
            // designer value.
            if (banco == null)
                return;

            try
            {
                String sqlbase = "SELECT COUNT(*) FROM email ";
                // "Good" counts statuses 1 and 4, and "bad" counts status 2 only. Verified is the
                // total minus the queued rows: with 1,200 rows and 200 queued, 1,000 are verified,
                // shown as 83.33%.
                qtdBons = Convert.ToInt32(banco.executaEscalar(sqlbase + getSqlWhereStatmenteByTipo(TipoVerificacao.SUCESSO_E_INDEFINIDO)));
                qtdAguardando = Convert.ToInt32(banco.executaEscalar(sqlbase + getSqlWhereStatmenteByTipo(TipoVerificacao.INEDITOS)));
                qtdIndefinidos = Convert.ToInt32(banco.executaEscalar(sqlbase + getSqlWhereStatmenteByTipo(TipoVerificacao.INDEFINIDO)));
                qtdMaus = Convert.ToInt32(banco.executaEscalar(sqlbase + getSqlWhereStatmenteByTipo(TipoVerificacao.ERRO)));
                qtdBrutalFalse = Convert.ToInt32(banco.executaEscalar(sqlbase + getSqlWhereStatmenteByTipo(TipoVerificacao.PROBLEMAS)));
                // The empty filter counts every row, whatever the grid filter is.
                qtdTotal = banco.getTotal(string.Empty);
                qtdVerificados = qtdTotal - qtdAguardando;

                // An empty list keeps the percentages at 0.
                if (qtdTotal > 0)
                {
                    percentBons = ((double)qtdBons / (double)qtdTotal);
                    percentMaus = ((double)qtdMaus / (double)qtdTotal);
                    percentAguardando = ((double)qtdVerificados / (double)qtdTotal);
                }
            }
            catch (Exception err)
            {
                qtdBons = 0;
            }
            // The "0,0" format groups thousands and always shows at least two digits: 5 shows as
            // "05" and 1234 as "1,234". The percentages use the invariant culture, so 0.8333 shows
            // as "83.33%".
            setLabelXTexto(lblNumEmailsBons, qtdBons.ToString("0,0") + " (" + percentBons.ToString("#0.##%", System.Globalization.CultureInfo.InvariantCulture) + ")");
            setLabelXTexto(lblNumEmailsMals, qtdMaus.ToString("0,0") + " (" + percentMaus.ToString("#0.##%", System.Globalization.CultureInfo.InvariantCulture) + ")");
            setLabelXTexto(lblNumEmailsVerificados, qtdVerificados.ToString("0,0") + " (" + percentAguardando.ToString("#0.##%", System.Globalization.CultureInfo.InvariantCulture) + ")");
            setLabelXTexto(lblNumEmailsTotal, qtdTotal.ToString("0,0"));
            setLabelXTexto(lblTitulo, rm.GetString("checkingPage") + CurrentPage.ToString("0,0") + " / " + getMaxPages().ToString("0,0"));

            if (superTabControl1.SelectedTabIndex == 1)
            {
                // The order of these values must match the slices in setGraficoSettings: success,
                // undefined, failed, queued, problems.
                double[] d = new double[] { qtdBons, qtdIndefinidos, qtdMaus, qtdAguardando, qtdBrutalFalse };
                setGraficoSettings(d);
            }

            // The progress bar runs from 0 to the total, and its value is the number of rows no
            // longer queued. With 1,200 rows and 300 queued it shows 900.
            Int32 qtdNaFila = Convert.ToInt32(banco.executaEscalar("SELECT COUNT(*) FROM email WHERE status = 0"));
            setProgressBarMaximoValor(qtdTotal);
            setProgressBarValor(qtdTotal - qtdNaFila);

            // The done fraction is fed to the ETA estimate on every refresh. With no rows it is 0,
            // which avoids a division by zero.
            float percentTerminado = qtdTotal > 0 ? (float)(qtdTotal - qtdNaFila) / (float)qtdTotal : 0;
            eta.Add(percentTerminado);

            if (isRodando)
            {
                string msgStatus = rm.GetString("verificaEmails") + " " + (qtdTotal - qtdNaFila).ToString("0,0") + " " + rm.GetString("de") + " " + qtdTotal.ToString("0,0") + " (" + percentTerminado.ToString("#0.##%") + ")  - " + rm.GetString("page") + " " + CurrentPage.ToString("0,0") + " / " + getMaxPages().ToString("0,0");
                // The remaining time is added only once the estimator has enough samples and
                // TimeSpanToText produced text. Its errors leave the message without a time.
                if (eta.ETAIsAvailable)
                {
                    string msgETA = string.Empty;
                    try
                    {
                        msgETA = Util.TimeSpanToText(eta.CompletedIn);
                    }
                    catch (Exception err) { }

                    //Somente exibe hora se o TimeSpan não for vaizo
                    if (msgETA.Length > 0)
                    {
                        msgStatus += " - " + rm.GetString("tempoRestando") + " " + msgETA;
                    }
                }
                setTextoLblMsg(msgStatus);
            }
        }
        #endregion

        private void selecionaPage(string email)
        {
        }

        /// <summary>
        /// These codes are what the status column stores in both the table and tablePage. They are
        /// also indexes into imageListStatus (0 unknown, 1 apply, 2 fail, 3 problema, 4 indefinido,
        /// 5 sending), so the two orders must stay in step. An unlisted status maps to 1.
        /// </summary>
        private int StatusToInt(Status status)
        {
            switch (status)
            {
                case Status.AVISO_FALSO_NEGATIVO:
                    return 4;
                case Status.FALHOU:
                    return 2;
                case Status.NA_FILA:
                    return 0;
                case Status.PROBLEMAS:
                    return 3;
                case Status.SUCESSO:
                    return 1;
                case Status.VERIFICANDO:
                    return 5;
                default:
                    return 1;
            }
        }

        private bool altasChancesFalsoNegativo(string email)
        {
            string[] strings = regras.Split("\r\n".ToCharArray());
            foreach (string regra in strings)
            {
                if (regra.Length > 0)
                    if (email.EndsWith(regra))
                        return true;
            }
            return false;
        }

        /// <summary>
        /// Runs on the thread started by exportarLista. When the stored key fails Util.testaChave,
        /// the query is limited to the first 100 addresses. The progress maximum still counts every
        /// matching row.
        /// </summary>
        private void exporta(Object obj)
        {
            SqlCeDataReader dr = null;
            TextWriter tw = null;
            try
            {
                working.setInterrompivel(true);
                ExportarParametro parametro = (ExportarParametro)obj;

                string cmdSQL = "SELECT ";
                if (!Util.testaChave(System.Convert.ToString(banco.executaEscalar("select top(1) chave from config"))))
                {
                    cmdSQL += " Top (100) ";
                }
                cmdSQL += "email FROM email" + getSqlWhereStatmenteByTipo(parametro.tp);

                dr = banco.getRead(cmdSQL);
                // Opening with append false replaces any existing file at the chosen path.
                tw = new StreamWriter(parametro.path, false);

                string str = string.Empty;
                string strHeader = string.Empty;

                working.setProgressBarVisible(true);
                working.setProgressBarMaximo(Convert.ToInt32(banco.executaEscalar("SELECT count(*) FROM email" + getSqlWhereStatmenteByTipo(parametro.tp))));
                working.setProgressBarValor(0);
                Int32 transDados = 0;
                while (dr.Read())
                {
                    // Builds the whole file in memory, one address per line ending in "\r\n", and
                    // writes it in a single call after the loop.
                    str = str + dr.GetString(0) + "\r\n";
                    transDados++;
                    working.setProgressBarValor(transDados);
                }

                tw.Write(str);
                tw.Close();
            }
            catch (Exception erro)
            {
                // Read by exportarLista after the modal wait ends, so a failed export shows no
                // success message.
                isErroExportacao = true;
                CaixaMessangem.Show(erro.Message, rm.GetString("ocorreuumErro"),
                                        DevComponents.DotNetBar.eTaskDialogIcon.Error,
                                        DevComponents.DotNetBar.eTaskDialogButton.OK);
            }
            finally
            {
                if (dr != null)
                    dr.Close();
                if (tw != null)
                    tw.Close();
                working.fechar();
            }
        }

        /// <summary>
        /// Set by exporta when the export failed, so exportarLista reports no success.
        /// </summary>
        private volatile bool isErroExportacao = false;

        /// <summary>
        /// The flag is cleared before the export thread starts, so an error it records cannot be
        /// cleared afterwards. ShowDialog blocks until exporta calls working.fechar.
        /// </summary>
        private void exportarLista(TipoVerificacao tp, string path)
        {
            this.Cursor = Cursors.WaitCursor;
            string txt = rm.GetString("exportando");
            working.setTexto(txt);
            ExportarParametro parametros = new ExportarParametro(tp, path);
            Thread thread = new Thread(new ParameterizedThreadStart(exporta)) { CurrentUICulture = ci };
            isErroExportacao = false;
            thread.Start(parametros);
            lblMsg.Text = txt;
            working.ShowDialog();
            this.Cursor = Cursors.Default;
            // A failed export has shown its error already.
            if (isErroExportacao)
            {
                lblMsg.Text = rm.GetString("ocorreuumErro");
                return;
            }

            string msg = string.Empty;
            Properties.Settings settings = new Properties.Settings();
            // The dialog text depends on the saved temVodka flag: the plain success text, or the
            // text about the 100-row limit.
            if (settings.temVodka)
            {
                msg = rm.GetString("exportarSucesso");
            }
            else
            {
                msg = rm.GetString("exportou100Registros");
            }

            lblMsg.Text = rm.GetString("exportarSucesso");
            CaixaMessangem.Show(msg, rm.GetString("Exportar"),
                                    DevComponents.DotNetBar.eTaskDialogIcon.Information,
                                    DevComponents.DotNetBar.eTaskDialogButton.OK);
        }

        private void limpar(TipoVerificacao tp)
        {
            lblMsg.Text = rm.GetString("LimpandoLista");
            this.Cursor = Cursors.WaitCursor;

            banco.deleteAllEmailsWhithFilter(getSqlWhereStatmenteByTipo(tp));

            lblMsg.Text = rm.GetString("limpezaConcluida");
            this.Cursor = Cursors.Default;
            goFirst();
        }

        private string getSqlWhereStatmenteByTipo(TipoVerificacao tp, bool isWhereIncluso = true)
        {
            string sql = string.Empty;
            if (isWhereIncluso)
                sql += " WHERE ";

            if (tp == TipoVerificacao.ERRO_OU_PROBLEMA)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.FALHOU)) + " OR status = " + Convert.ToString(StatusToInt(Status.PROBLEMAS));
            }
            else if (tp == TipoVerificacao.ERRO)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.FALHOU));
            }
            else if (tp == TipoVerificacao.SUCESSO)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.SUCESSO));
            }
            else if (tp == TipoVerificacao.INEDITOS)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.NA_FILA));
            }
            else if (tp == TipoVerificacao.INDEFINIDO)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.AVISO_FALSO_NEGATIVO));
            }
            else if (tp == TipoVerificacao.SUCESSO_E_INDEFINIDO)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.SUCESSO)) + " OR status = " + Convert.ToString(StatusToInt(Status.AVISO_FALSO_NEGATIVO));
            }
            else if (tp == TipoVerificacao.PROBLEMAS)
            {
                sql += "status = " + Convert.ToString(StatusToInt(Status.PROBLEMAS));

            }
            else
            {
                return "";
            }

            return sql;


        }

        #region graficos

        /// <summary>
        /// Ajusta as configurações do grafico.
        /// </summary>
        private void setGraficoSettings(double[] dados)
        {
            // Rebuilds the pie from scratch on each call. Axes, title and borders are hidden, and
            // every fill uses the control's own background color so the chart blends into the tab.
            GraphPane pane = zgc.GraphPane;

            pane.CurveList.Clear();
            pane.XAxis.IsVisible = false;
            pane.YAxis.IsVisible = false;
            pane.Title.IsVisible = false;
            pane.Chart.Fill = new Fill(zgc.BackColor);
            pane.Fill = new Fill(zgc.BackColor);
            pane.Legend.Fill = new Fill(zgc.BackColor);
            pane.Chart.Border.IsVisible = false;
            pane.Legend.Position = LegendPos.Bottom;
            pane.Legend.Border.IsVisible = false;

            // Slices are sized against the sum of all five counts.
            Double total = dados[0] + dados[1] + dados[2] + dados[3] + dados[4];

            if (dados[0] > 0)
            {
                PieItem pie = pane.AddPieSlice(dados[0], Color.Green, 0.0, rm.GetString("sucesso"));
                pie.Fill = new Fill(Color.White, Color.Green, 90.0f);
            }

            // Success and failure slices are drawn whenever they are non-zero. The undefined,
            // queued and problem slices are drawn only above 2% of the total; with 1,000 rows, 15
            // queued rows (1.5%) get no slice.
            if (dados[1] > 0 && (dados[1] / total) > 0.02)
            {
                PieItem pie = pane.AddPieSlice(dados[1], Color.LightGreen, 0.0, rm.GetString("indefinidoRegas"));
                pie.Fill = new Fill(Color.White, Color.LightGreen, 90.0f);
            }

            if (dados[2] > 0)
            {
                PieItem pie = pane.AddPieSlice(dados[2], Color.Red, 0.0, rm.GetString("falha"));
                pie.Fill = new Fill(Color.White, Color.Red, 90.0f);
            }

            if (dados[3] > 0 && (dados[3] / total) > 0.02)
            {
                PieItem pie = pane.AddPieSlice(dados[3], Color.LightBlue, 0.0, rm.GetString("naFila"));
                pie.Fill = new Fill(Color.White, Color.LightBlue, 90.0f);
                pie.Border.IsVisible = false;
            }

            if (dados[4] > 0 && (dados[4] / total) > 0.02)
            {
                PieItem pie = pane.AddPieSlice(dados[4], Color.Yellow, 0.0, rm.GetString("problemas"));
                pie.Fill = new Fill(Color.White, Color.Yellow, 90.0f);
            }
            // The chart can be redrawn from a non-UI thread, so the refresh is marshalled. Errors
            // from that Invoke are ignored.
            if (zgc.InvokeRequired)
            {
                MethodInvoker mi = new MethodInvoker(zgc.Refresh);
                try
                {
                    zgc.Invoke(mi);
                }
                catch (Exception err)
                { }

            }
            else
            {
                zgc.Refresh();
            }
        }

        /// <summary>
        /// Inicializa o controle ZedGrid.
        /// </summary>
        private void inicializeZedControl()
        {
            // Background color that setGraficoSettings copies into the pane, chart and legend
            // fills.
            this.zgc.Dock = DockStyle.Fill;
            this.zgc.IsEnableZoom = false;
            this.zgc.BorderStyle = BorderStyle.None;
            this.zgc.BackColor = System.Drawing.ColorTranslator.FromHtml("#EFF6FD");
            this.zgc.GraphPane.Border.IsVisible = false;
            this.panelGraph.Controls.Add(zgc);
        }


        /// <summary>
        /// Traduz o Status em texto.
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        private string statusToString(Status status)
        {
            // Translated label for each status. verifica puts it at the start of every log
            // message.
            switch (status)
            {
                case Status.AVISO_FALSO_NEGATIVO:
                    return rm.GetString("statusDesconhecido") + ". " + rm.GetString("marcadoAsPositivo"); //Refere-se a indefinidoStatus
                case Status.FALHOU:
                    return rm.GetString("EmailInvalido");
                case Status.NA_FILA:
                    return rm.GetString("aguardandoTeste");
                case Status.PROBLEMAS:
                    return rm.GetString("desconhecido");
                case Status.SUCESSO:
                    return rm.GetString("EmailValido");
                case Status.VERIFICANDO:
                    return rm.GetString("Verificando");
                default:
                    return rm.GetString("desconhecido");
            }
        }
    #endregion

        #region Evendos da Grid de Emails

        /// <summary>
        /// Saves the new timeout through a fresh Settings instance. Workers read the timeout when
        /// they start, and setRodando disables this spinner during a run.
        /// </summary>
        private void integerInputTimeOut_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings settings = new Properties.Settings();
            settings.TimeOut = integerInputTimeOut.Value;
            settings.Save();
            integerInputThreads.Focus();
        }

        /// <summary>
        /// Saves the worker count. start and timerWatchDog_Tick read it to decide how many workers
        /// to queue and whether any are missing.
        /// </summary>
        private void integerInputThreads_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings settings = new Properties.Settings();
            settings.qtdThreads = integerInputThreads.Value;
            settings.Save();
            integerInputTimeOut.Focus();
        }

        #region Gerenciamento das opões de adição/deletar via grid

        private void btnFromDomain_Click(object sender, EventArgs e)
        {
            VerificadorEmails.FromDomainPopup d =
                new VerificadorEmails.FromDomainPopup(rm.GetString("dominioTitulo"), rm.GetString("dominio"));
            d.ShowDialog();

            if (d.DialogResult == DialogResult.OK)
            {
                string nomeMsgBox = rm.GetString("erro");

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (banco.deleteAllEmailsWhithFilter(" WHERE email LIKE '%" + (d.Input ?? string.Empty).Replace("'", "''") + "'"))
                    {
                        setTextoLblMsg(rm.GetString("emailsFromDominio") + "'" + d.Input + "'" + rm.GetString("ForamDeletados"));
                    }
                    else
                    {
                        setTextoLblMsg(nomeMsgBox);
                    }

                    goFirst();
                    this.Cursor = Cursors.Default;
                }
                catch (Exception er)
                {
                    CaixaMessangem.Show(er.Message, nomeMsgBox,
                        DevComponents.DotNetBar.eTaskDialogIcon.Error, DevComponents.DotNetBar.eTaskDialogButton.OK);
                    setTextoLblMsg(er.Message);
                }

            }
        }

        /// <summary>
        /// Also used by the grid's context menu. The address must pass Util.IsEmail, and it is
        /// added queued with an empty message. addEmail returns false when it does not add the row,
        /// and the status bar is then left unchanged.
        /// </summary>
        private void tsbAddSingleEmail_Click(object sender, EventArgs e)
        {
            VerificadorEmails.FromDomainPopup d =
                new VerificadorEmails.FromDomainPopup(rm.GetString("AddSingleEmail"), rm.GetString("emailTextBox"));
            d.ShowDialog();

            if (d.DialogResult == DialogResult.OK)
            {
                if (!Util.IsEmail(d.Input))
                {
                    setTextoLblMsg(rm.GetString("sintaxeIncorreta"));
                    return;
                }
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    if (banco.addEmail(d.Input, "0", string.Empty, true))
                    {
                        setTextoLblMsg(d.Input);
                    }
                    goFirst();
                    this.Cursor = Cursors.Default;
                }
                catch (Exception er)
                {
                    CaixaMessangem.Show(er.Message, rm.GetString("erro"),
                        DevComponents.DotNetBar.eTaskDialogIcon.Error, DevComponents.DotNetBar.eTaskDialogButton.OK);
                }
            }
        }

        /// <summary>
        /// Deletes the address in column 1 of each selected row from the table. The first failure
        /// stops the loop, and the grid is then reloaded at page 1.
        /// </summary>
        private void deletarSelecionados()
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (DataGridViewRow linha in dataGrid.SelectedRows)
            {
                string email = Convert.ToString(linha.Cells[1].Value);
                try
                {
                    banco.deleteEmail(email);
                }
                catch (Exception er)
                {
                    setTextoLblMsg(er.Message);
                    break;
                }
            }
            setTextoLblMsg(rm.GetString("emailDeletado"));

            goFirst();
            this.Cursor = Cursors.Default;
        }

        private void dataGridViewX1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows. F2 opens the editor on the email cell of the first
            // selected row, but only when no run is on, because workers write to grid rows during
            // a run.
            if (e.KeyCode == Keys.Delete)
            {
                deletarSelecionados();
            }
            else if (e.KeyCode == Keys.F2)
            {
                if (!isRodando)
                {
                    dataGrid.CurrentCell = dataGrid.SelectedRows[0].Cells[1];
                    dataGrid.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Double-clicking any cell edits that row's email cell. The edit is refused during a run
        /// for the same reason as F2.
        /// </summary>
        private void dataGridViewX1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!isRodando)
            {
                dataGrid.CurrentCell = dataGrid.Rows[e.RowIndex].Cells[1];
                dataGrid.BeginEdit(true);
            }
        }

        private void dataGridViewX1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only email edits are handled, and only when the text changed. A valid new address
            // replaces the old one in the table and is reset to queued with an empty log, so the
            // next run checks it. An invalid address puts the old text back.
            if (e.ColumnIndex == 1)
            {
                string newStr = Convert.ToString(dataGrid.Rows[e.RowIndex].Cells[1].Value);
                if (newStr != oldEmailEdit)
                {
                    if (Util.IsEmail(newStr))
                    {
                        try
                        {
                            banco.executa(string.Format("UPDATE email SET email = '{0}', status = 0, statusMessage = '' WHERE email = '{1}'"
                                , newStr.Replace("'", "''"), oldEmailEdit.Replace("'", "''")));
                        }
                        catch (Exception er)
                        {
                            // An address already in the list is refused and the cell goes back to
                            // its old value.
                            dataGrid.Rows[e.RowIndex].Cells[1].Value = oldEmailEdit;
                            CaixaMessangem.Show(er.Message, rm.GetString("erro"),
                                DevComponents.DotNetBar.eTaskDialogIcon.Error, DevComponents.DotNetBar.eTaskDialogButton.OK);
                            return;
                        }
                        // The grid cells are made to match the reset the update just wrote to the
                        // table.
                        dataGrid.Rows[e.RowIndex].Cells[2].Value = 0;
                        dataGrid.Rows[e.RowIndex].Cells[3].Value = string.Empty;

                        setTextoLblMsg(newStr);
                    }
                    else
                    {
                        setTextoLblMsg(rm.GetString("sintaxeIncorreta"));
                        dataGrid.Rows[e.RowIndex].Cells[1].Value = oldEmailEdit;

                    }
                }
            }

        }

        /// <summary>
        /// Captures the address before any change so CellEndEdit can find the row in the table and
        /// restore it if needed.
        /// </summary>
        private void dataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                oldEmailEdit = Convert.ToString(dataGrid.Rows[e.RowIndex].Cells[1].Value);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// The report tab is index 1. Its numbers and pie are refreshed on selection because
        /// outside a run timerGraph_Tick does not refresh them.
        /// </summary>
        private void superTabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            if (superTabControl1.SelectedTabIndex == 1)
                updateValores();
        }

        #region gerenciamento do pager

        /// <summary>
        /// Retorna ou modifica o atributo privado _currentPage.
        /// Alertando que quando modificar o valor a tabela virtual será reconstruida com os dados atuais da página 
        /// modificada.
        /// </summary>
        public int CurrentPage
        {
            get { return _currentPage; }
            // Every assignment reloads the page range, the pager message, the page count, the grid
            // rows, the navigation buttons and the page box. The setter does not clamp the value,
            // so callers keep it in range. With no rows the range is 1..0, carregaGrid reads
            // nothing, and the "nenhumEmail" text is shown.
            set
            {
                _currentPage = value;

                long[] range = getPageIndexes(_currentPage);
                long total = getTotalRecords();

                string msg;
                if (total > 0)
                {
                    msg = rm.GetString("exibindo") + " " + range[0].ToString("0,0") + " " + rm.GetString("ate") + " "  + range[1].ToString("0,0") + " "
                                                    + rm.GetString("de") + " " + total.ToString("0,0") + " " + rm.GetString("emails");
                    lblPagerMensagem.Text = msg;
                }
                else
                {
                    lblPagerMensagem.Text = rm.GetString("nenhumEmail");
                }
                
                setLabelXTexto(lblPages, rm.GetString("de") + " " + Convert.ToString(getMaxPages()) + " " + rm.GetString("pages"));
                carregaGrid(range[0], range[1]);
                habilitaControlesNavegacao();
                setTxtPaginaTexto(Convert.ToString(_currentPage));
            }
        }

        /// <summary>
        /// Faz uma ação segura na thread de dono do LabelX, incluindo a mudança de texto.
        /// </summary>
        /// <param name="label"></param>
        /// <param name="texto"></param>
        public void setLabelXTexto(DevComponents.DotNetBar.LabelX label, string texto)
        {
            // All these controls are created on the UI thread, so testing txtPagina decides for
            // any of them. The call is then marshalled through the target label.
            if (this.txtPagina.InvokeRequired)
            {
                setLabelXTextoCallback d = new setLabelXTextoCallback(setLabelXTexto);
                label.Invoke(d, new object[] { label, texto });
            }
            else
            {
                label.Text = texto;
            }
        }

        /// <summary>
        /// Faz uma ação segura na thread de dono do campo de texto do pager para alterar o texto deste.
        /// </summary>
        /// <param name="texto">Texto para ser definido a propriedade Text do controle de pager.</param>
        public void setTxtPaginaTexto(string texto)
        {
            // Marshals to txtPagina's thread when needed before setting the page number text.
            object[] tx = new object[] { texto };
            if (this.txtPagina.InvokeRequired)
            {
                SettxtPaginaCallback d = new SettxtPaginaCallback(setTxtPaginaTexto);
                this.txtPagina.Invoke(d, tx);
            }
            else
            {
                this.txtPagina.Text = texto;
            }
        }


        /// <summary>
        /// Vai para a primeira página.
        /// </summary>
        public void goFirst()
        {
            // Used after imports, deletes, edits and run changes to reload the first page with the
            // current filter.
            CurrentPage = 1;
        }

        /// <summary>
        /// Vai para a página anterior, caso ele não exista nada é feito.
        /// </summary>
        public void goPrevius()
        {
            // Page 1 is the lower bound, so on page 1 this does nothing.
            if (CurrentPage > 1)
                CurrentPage -= 1;
        }

        /// <summary>
        /// Tenta ir para a página posterior a atual, caso a pica posterior não exista nada é feito.
        /// </summary>
        /// <returns>Verdadeiro caso a página posterior exista</returns>
        public bool goNext()
        {
            // Returns false, and stays on the current page, when it is already the last page.
            if (getMaxPages() > CurrentPage)
            {
                CurrentPage += 1;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Vai para a última página.
        /// </summary>
        public void goLast()
        {
            // With no rows getMaxPages gives 0, so the page becomes 0 and nothing is loaded. The
            // Last button is disabled in that case anyway.
            goToPage(getMaxPages());
        }

        /// <summary>
        /// Analisa e habilita os botão de navegação do controle de emails.
        /// </summary>
        private void habilitaControlesNavegacao()
        {
            // First and Previous are enabled only above page 1. Next and Last are enabled only
            // below the last page. On page 1 of 3, First and Previous are off and Next and Last
            // are on. With no rows, page 1 is at or above 0 pages, so Next and Last are off.
            if (CurrentPage <= 1)
            {
                setButtonXEnable(btnFirst, false);
                setButtonXEnable(btnPrevius, false);
            }
            else
            {
                setButtonXEnable(btnFirst, true);
                setButtonXEnable(btnPrevius, true);
            }

            if (CurrentPage >= getMaxPages())
            {
                setButtonXEnable(btnNext, false);
                setButtonXEnable(btnLast, false);
            }
            else
            {
                setButtonXEnable(btnNext, true);
                setButtonXEnable(btnLast, true);
            }
        }

        /// <summary>
        /// Função thread-safe que muda o estado do botão na thread de criação do mesmo.
        /// </summary>
        /// <param name="btn"></param>
        /// <param name="valor"></param>
        public void setButtonXEnable(DevComponents.DotNetBar.ButtonX btn, bool valor)
        {
            // Same marshalling test as setLabelXTexto, so it can be called from any thread.
            if (this.txtPagina.InvokeRequired)
            {
                setButtonXEnableCallback d = new setButtonXEnableCallback(setButtonXEnable);
                btn.Invoke(d, new object[] { btn, valor });
            }
            else
            {
                btn.Enabled = valor;
            }
        }

        /// <summary>
        /// Função thread-safe que muda o estado do controle na thread de criação do mesmo.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="valor"></param>
        public void setControlEnable(Control control, bool valor)
        {
            // Used by setRodando to lock or unlock the whole pager panel.
            if (this.txtPagina.InvokeRequired)
            {
                setControlEnableCallback d = new setControlEnableCallback(setControlEnable);
                control.Invoke(d, new object[] { control, valor });
            }
            else
            {
                control.Enabled = valor;
            }
        }

        /// <summary>
        /// Retorna os índices nos quais uma determinda página estão localizadas.
        /// </summary>
        /// <param name="page">Número da página a ser localidados os índices.</param>
        /// <returns>Array com os índices para as posições 0 e 1.</returns>
        private long[] getPageIndexes(int page)
        {
            // Returns a one-based, inclusive range of record numbers. Page 2 gives 501..1000. With
            // only 730 rows the end is cut to 730, and with no rows page 1 gives 1..0.
            long[] indexes = { 0, 0 };

            long totalRecords = getTotalRecords();
            //index da página
            long f = ((page - 1) * QTD_MAX_PAGE) + 1;
            //index da página + o total de páginas (-1 por causa do més)
            long t = (f + (QTD_MAX_PAGE - 1));
            //tira a margem da ultima página caso de overflow
            if (t >= totalRecords) { t = totalRecords; }

            //guarda os indexes
            indexes[0] = f; indexes[1] = t;

            return indexes;
        }

        /// <summary>
        /// Navega até uma página específica de pager.
        /// </summary>
        /// <param name="Page">Número da página que deve ser aberta.</param>
        private void goToPage(int Page)
        {
            if (!(Page > getMaxPages()))
            {
                CurrentPage = Page;
            }
        }


        /// <summary>
        /// Retorna a última página contendo dados de tabela.
        /// </summary>
        /// <returns></returns>
        private int getMaxPages()
        {
            // Uses integer division plus one: 1200 rows gives (1200 - 1) / 500 + 1 = 3. An empty result
            // gives 0, which habilitaControlesNavegacao treats as having nowhere to go.
            int total = getTotalRecords();
            if (total == 0)
                return 0;
            else
                return ((total - 1) / QTD_MAX_PAGE) + 1;
        }

        /// <summary>
        /// Retorna o total de registros atualmente no banco de dados respeitando os filtros.
        /// </summary>
        /// <returns></returns>
        private int getTotalRecords()
        {
            // Counts with the current grid filter, so during a run the pages cover queued rows
            // only.
            return banco.getTotal(sqlFiltroGrid);
        }

        /// <summary>
        /// Vai para a primeira página do resultado.
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            goFirst();
        }

        /// <summary>
        /// Vai para a página anterior ao do resultado.
        /// </summary>
        private void btnPrevius_Click(object sender, EventArgs e)
        {
            goPrevius();
        }

        /// <summary>
        /// Vai para a página posterior ao do resultado.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            goNext();
        }

        /// <summary>
        /// Vai para a última página do resultado.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            goLast();
        }

        /// <summary>
        /// Verifica o valor do pager e o converte para int para depois navegá-lo até a página e 
        /// verificar se o mesmo não esta além de seu limite.
        /// </summary>
        private void pagerNavega()
        {
            short valorDigitado;
            // Int16.TryParse accepts pages up to 32767 only. Larger input is ignored, and page 0
            // is the first page.
            if (Int16.TryParse(txtPagina.Text, out valorDigitado))
            {
                CurrentPage = Math.Max(1, (int)valorDigitado);
            }
        }

        /// <summary>
        /// Converte a enter em navegação de página.
        /// </summary>
        private void txtPagina_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Removes "-" so "-3" is read as 3, and lowers anything at or above the last page to
            // the last page. Text that is not a number, or one too large for an int, makes
            // Convert.ToInt32 throw, and the message is shown.
            if (e.KeyChar == (char)Keys.Return)
            {
                try{
                    txtPagina.Text = txtPagina.Text.Replace("-","");
                    int maxPage = getMaxPages();
                    // With 3 pages, typing "7" becomes "3". With no rows, the text becomes "0",
                    // and pagerNavega then raises it to page 1.
                    if (Convert.ToInt32(txtPagina.Text) >= maxPage)
                    {
                        txtPagina.Text = Convert.ToString(maxPage);
                    }
                    pagerNavega();
                }
                catch (System.Exception err) when (err is System.FormatException || err is System.OverflowException)
                {
                    CaixaMessangem.Show(rm.GetString("numeroInteiro"), rm.GetString("ocorreuumErro"),
                        DevComponents.DotNetBar.eTaskDialogIcon.Error, DevComponents.DotNetBar.eTaskDialogButton.OK);
                }
            }
        }

        /// <summary>
        /// Signature used by finalizaVerificacao to send itself to the UI thread.
        /// </summary>
        public delegate void delegandoTSB(ToolStripSplitButton btn, bool value);

        public delegate void delegandoTSSB(ToolStripButton btn, bool value);

        public delegate void delegando(string texto);

        delegate void setControlEnableCallback(Control btn, bool valor);

        delegate void setButtonXEnableCallback(DevComponents.DotNetBar.ButtonX btn, bool valor);

        delegate void setLabelXTextoCallback(DevComponents.DotNetBar.LabelX label, string texto);

        delegate void SettxtPaginaCallback(string texto);

        #endregion

        #region Footer da Barra de progresso do principal
        /// <summary>
        /// Atualiza a mensagem que contém o campo da tool barra inferior.
        /// </summary>
        /// <param name="texto">Texto a ser exibido na tool barra inferior.</param>
        public void setTextoLblMsg(string texto)
        {
            // Writes without marshalling. The callers here reach it on the UI thread, and
            // finalizaVerificacao marshals before calling it.
            lblMsg.Text = texto;
        }

        /// <summary>
        /// Método estático para desativar botões da ToolBar.
        /// </summary>
        public void setToolStripButtonEnable(ToolStripSplitButton btn, bool value)
        {
            // Sets Enabled directly, with no marshalling, so it must be called on the control's
            // own thread.
            btn.Enabled = value;

        }

        public void setToolStripButtonEnable(ToolStripButton btn, bool value)
        {
            btn.Enabled = value;
        }

        /// <summary>
        /// Fires every 3,000 ms on the UI thread. Counters refresh only during a run, which keeps
        /// the database quiet otherwise.
        /// </summary>
        private void timerGraph_Tick(object sender, EventArgs e)
        {
            if (isRodando == true)
            {
                updateValores();
            }
        }

        private delegate void SetSelectedTabIndexCallback(int valor);
        public void SetSelectedTabIndex(int valor)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.superTabControl1.InvokeRequired)
            {
                SetSelectedTabIndexCallback d = new SetSelectedTabIndexCallback(SetSelectedTabIndex);
                superTabControl1.Invoke(d, new object[] { valor });
            }
            else
            {
                superTabControl1.SelectedTabIndex = valor;
            }
        }

        #endregion

        /// <summary>
        /// Modal progress form shared by every long operation. Its fechar call is what lets a
        /// waiting ShowDialog return.
        /// </summary>
        WorkingForm working;

        private void aplicarGeneralizacoesImpl()
        {
            VerificadorEmails.BancoDados banco = VerificadorEmails.BancoDados.createBanco();

            working.setTexto(rm.GetString("aplicandoGeneralizacoes"));
            working.setProgressBarMaximo(filaGeneralizacoes.Count);
            // Clears a cancel left over from an earlier operation. The loop then stops at a new
            // cancel, and any entries not yet applied are dropped.
            WorkingForm.isPopUpWornkigCanceled = false;

            Int32 index = 0;
            Dictionary<string, int> itmens;
            lock (filaGeneralizacoes)
            {
                itmens = new Dictionary<string, int>(filaGeneralizacoes);
                filaGeneralizacoes.Clear();
            }
            foreach (KeyValuePair<string, int> item in itmens)
            {
                if (WorkingForm.isPopUpWornkigCanceled)
                    break;

                // Domain quotes are doubled before going into the LIKE pattern.
                banco.executa(string.Format(
                    "UPDATE email SET status = {0} where email LIKE '%{1}'",
                     item.Value, item.Key.Replace("'", "''")));

                index++;
                working.setProgressBarValor(index);
            }

            BancoDados.destroyBanco(banco);
            working.setTexto(rm.GetString("generalizacoesAplicadas"));
            working.fechar();
        }

        /// <summary>
        /// Impede a ordenação das colunas adicionadas na DataGrid
        /// </summary>
        private void dataGridViewX1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Set while the generalization dialog is open. ShowDialog keeps pumping messages, so
        /// watchdog ticks still fire, and this flag stops a tick from starting a second run of
        /// generalizations.
        /// </summary>
        private volatile bool isAplicandoGeneralizacoes = false;

        /// <summary>
        /// Starts the background pass and waits modally until aplicarGeneralizacoesImpl calls
        /// working.fechar.
        /// </summary>
        private void aplicarGeneralizacoes()
        {
            isAplicandoGeneralizacoes = true;
            new Thread(new ThreadStart(aplicarGeneralizacoesImpl)) { CurrentUICulture = ci }.Start();
            lblMsg.Text = rm.GetString("aplicandoGeneralizacoes");
            working.ShowDialog();
            lblMsg.Text = rm.GetString("generalizacoesAplicadas");

            isAplicandoGeneralizacoes = false;
        }

        /// <summary>
        /// Fires every 3,000 ms on the UI thread and drives a run between batches. It scrolls the
        /// grid after the workers, restarts or ends the run when workers have stopped, and enforces
        /// the check limit.
        /// </summary>
        private void timerWatchDog_Tick(object sender, EventArgs e)
        {
            Properties.Settings settings = new Properties.Settings();

            if (isRodando)
            {
                // Percorre as linhas da grid auto-deslizando-a
                if (indexUltimaLinhaVerificada >= 0)
                {
                    // Scrolls one configured-worker-count past the last claimed row, so rows being
                    // checked stay on screen.
                    setDatagridViewRowFocus(indexUltimaLinhaVerificada + Properties.Settings.Default.qtdThreads);
                }

                // Workers lower qtdThreadsRodando as they end. Fewer than configured means some
                // found no rows or stopped after failures.
                if (qtdThreadsRodando < Properties.Settings.Default.qtdThreads)
                {

                    // A read-only look: it finds out whether the page still has queued rows
                    // without claiming any.
                    object[] r = getProximaDataRow(Status.NA_FILA, true);
                    //Paragem dura inusitada, erro surgido de implementação da thread de controle, para verificar a página          
                    if (r == null || qtdThreadsRodando <= 0)
                    {
                        // The filtered page count is 0 once the table has no queued rows.
                        int maxPagesKeepRunning = getMaxPages();

                        // Page 1 above 0 pages means no queued rows remain, and the run ends as
                        // complete.
                        if (CurrentPage > getMaxPages())
                        {
                            finalizaVerificacao(rm.GetString("verificacaoCompleta"));
                        }
                        else
                        {
                            // Pending generalizations are applied before the next batch, so
                            // addresses of those domains drop out of the queue. The return leaves
                            // the restart to a later tick.
                            if (!isAplicandoGeneralizacoes && filaGeneralizacoes.Count > 0)
                            {
                                aplicarGeneralizacoes();
                                return;
                            }
                            else if (maxPagesKeepRunning <= 0)
                            {
                                finalizaVerificacao(rm.GetString("verificacaoCompleta"));
                            }
                            else
                            {
                                // Checked rows have left the status = 0 filter, so its first
                                // page now holds the next queued rows. It is loaded again, then a
                                // fresh set of workers scans it.
                                goFirst();
                                start(TipoVerificacao.INEDITOS);
                            }
                        }
                    }
                }

                //Limite da versão demo 100
                if (!settings.temVodka && Convert.ToInt16(banco.executaEscalar("SELECT COUNT(*) FROM email WHERE status <> 0 ")) > QTD_MAX_TESTES)
                {
                    if (!isMostrouMsgQtdMaxDemostracao)
                    {
                        isMostrouMsgQtdMaxDemostracao = true;
                        finalizaVerificacao(rm.GetString("verificacaoInterrompida"));
                        CaixaMessangem.Show(rm.GetString("maximoDeVisitasAtingido"),
                            rm.GetString("versaoDemostracao"), DevComponents.DotNetBar.eTaskDialogIcon.Warning,
                                                DevComponents.DotNetBar.eTaskDialogButton.OK);
                    }
                }
            }

        }

        private void erroDataGridViewX1(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region Funções Thread Safe para alterar contoles.

        private delegate void SetDatagridViewRowFocusCallBack(int index);
        /// <summary>
        /// Marshals to the grid's thread. When the target row lies below the visible rows, the view
        /// scrolls so the row sits a few rows above the bottom: with 25 rows visible, index 60 puts
        /// row 38 at the top. An out-of-range target falls back to the index itself, and any scroll
        /// error is ignored.
        /// </summary>
        private void setDatagridViewRowFocus(int index)
        {
            if (dataGrid.InvokeRequired)
            {
                SetDatagridViewRowFocusCallBack d = new SetDatagridViewRowFocusCallBack(setDatagridViewRowFocus);
                this.dataGrid.Invoke(d, new object[] { index });
            }
            else
            {
                try
                {
                    if (index > dataGrid.DisplayedRowCount(true))
                    {
                        Int32 targetIndex = index - dataGrid.DisplayedRowCount(false) + 3;
                        if (targetIndex >= 0 && targetIndex < dataGrid.RowCount)
                        {
                            dataGrid.FirstDisplayedScrollingRowIndex = targetIndex;
                        }
                        else
                        {
                            dataGrid.FirstDisplayedScrollingRowIndex = index;
                        }
                    }
                }
                catch (Exception e) { }
            }
        }

        private delegate void setDataGridViewX1DataSourceCallback(object datasource);
        /// <summary>
        /// Rebinds only when a different object is passed. Setting null first makes the grid
        /// rebuild its columns for the new source, and binding errors are ignored.
        /// </summary>
        public void setDataGridViewX1DataSource(object datasource)
        {
            if (this.dataGrid.InvokeRequired)
            {
                setDataGridViewX1DataSourceCallback d = new setDataGridViewX1DataSourceCallback(setDataGridViewX1DataSource);
                this.dataGrid.Invoke(d, new object[] { datasource });
            }
            else
            {
                if (!datasource.Equals(dataGrid.DataSource))
                {
                    try
                    {
                        dataGrid.DataSource = null;
                        dataGrid.DataSource = datasource;
                    }
                    catch (Exception e) { }
                }


            }
        }

        /// <summary>
        /// Takes an int array of {column index, width} as object so it fits the Invoke parameter
        /// array.
        /// </summary>
        public void setDataGridViewX1ColunaWidth(object args)
        {
            if (this.dataGrid.InvokeRequired)
            {
                setDataGridViewX1ColunaWidthCallback d = new setDataGridViewX1ColunaWidthCallback(setDataGridViewX1ColunaWidth);
                this.dataGrid.Invoke(d, new object[] { args });
            }
            else
            {
                int[] colWidth = (int[])args;
                dataGrid.Columns[colWidth[0]].Width = colWidth[1];
            }
        }



        private delegate void setDataGridViewX1ColunaWidthCallback(object args);

        /// <summary>
        /// Lets the given column take the width left over by the others.
        /// </summary>
        public void setDataGridViewX1AutoSizeFill(int indexColuna)
        {
            if (this.dataGrid.InvokeRequired)
            {
                setDataGridViewX1AutoSizeFillCallback d = new setDataGridViewX1AutoSizeFillCallback(setDataGridViewX1AutoSizeFill);
                this.dataGrid.Invoke(d, new object[] { indexColuna });
            }
            else
            {
                dataGrid.Columns[indexColuna].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private delegate void setDataGridViewX1AutoSizeFillCallback(int indexColuna);

        /// <summary>
        /// Always sets a minimum width of 2 pixels on the given column, which lets the status
        /// column be narrowed to 2 pixels.
        /// </summary>
        public void setDataGridViewX1MinimumWidth(int indexColuna)
        {
            if (this.dataGrid.InvokeRequired)
            {
                setDataGridViewX1MinimumWidthCallback d = new setDataGridViewX1MinimumWidthCallback(setDataGridViewX1MinimumWidth);
                this.dataGrid.Invoke(d, new object[] { indexColuna });
            }
            else
            {
                dataGrid.Columns[indexColuna].MinimumWidth = 2;
            }
        }

        private delegate void setDataGridViewX1MinimumWidthCallback(int indexColuna);

        /// <summary>
        /// Takes a string array of {column index as text, header} as object so it fits the Invoke
        /// parameter array.
        /// </summary>
        public void setDataGridViewX1ColunaHeaderText(object args)
        {
            if (this.dataGrid.InvokeRequired)
            {
                setDataGridViewX1ColunaHeaderTextCallback d = new setDataGridViewX1ColunaHeaderTextCallback(setDataGridViewX1ColunaHeaderText);
                this.dataGrid.Invoke(d, new object[] { args });
            }
            else
            {
                string[] title = (string[])args;
                dataGrid.Columns[Convert.ToInt16(title[0])].HeaderText = title[1];
            }
        }

        private delegate void setDataGridViewX1ColunaHeaderTextCallback(object args);

        /// <summary>
        /// Importa o arquivo solto na grid
        /// </summary>
        private void dataGridViewX1_DragDrop(object sender, DragEventArgs e)
        {
            // Each dropped path that is an existing file goes through importarArquivo in turn.
            // Folders fail File.Exists and are skipped.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (string fileName in fileNames)
                {
                    if (File.Exists(fileName))
                    {
                        importarArquivo(fileName);                        
                    }
                }
            }
        }

        private void dataGridViewX1_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any drag as a copy. DragDrop then acts only on file lists.
            e.Effect = DragDropEffects.Copy;
        }
        #endregion
        #region Manipuladra de arquivos que precisam de usar mais de uma Thread

        /// <summary>
        /// Picks the importer by file extension, in any letter case: .mdb goes to AddAccess, .xls
        /// and .xlsx to the Excel importer, .csv and .ods to their importers, and anything else is
        /// read as text lines. For example, "Lista.TXT" is read as text. Page 1 reloads afterwards
        /// in every case.
        /// </summary>
        public void importarArquivo(string path)
        {
            if (path.ToLower().EndsWith(".mdb"))
            {
                AddAccess addAccess = new AddAccess(this, path);
                addAccess.ShowDialog();
            }
            else if (path.ToLower().EndsWith(".xls") || path.ToLower().EndsWith(".xlsx"))
            {
                Importar excel = new Importar(tipoArquivoImportar.EXCEL, this, path);
                excel.ShowDialog();
            }
            else if (path.ToLower().EndsWith(".csv"))
            {
                Importar excel = new Importar(tipoArquivoImportar.CSV, this, path);
                excel.ShowDialog();
            }
            else if (path.ToLower().EndsWith(".ods"))
            {
                Importar excel = new Importar(tipoArquivoImportar.OPENOFFICE, this, path);
                excel.ShowDialog();
            }
            else
            {
                working.setTexto(rm.GetString("lendoARquivoTexto"));
                getEmailsTextFile(path);
            }
            goFirst();

        }

        #endregion

        #region Funções de chamada Rápida do menu

        /// <summary>
        /// Define a propriedade Visible do botão de Tool bar tsbValidar.
        /// </summary>
        /// <param name="valor">Valor verdadeiro ou falso</param>
        public void setTsbValidarVisible(bool valor)
        {
            // Lets other forms show or hide the Validar item, for example after the key state
            // changes.
            tsbValidar.Visible = valor;
        }
        #endregion
        #region Métodos chamados pelos botões do menu
        private void tsbVarificar_Click(object sender, EventArgs e)
        {
            // Checks only rows that are still queued.
            iniciarVerificacao(TipoVerificacao.INEDITOS);
        }

        private void tsbVerificarSucesso_Click(object sender, EventArgs e)
        {
            // Statuses 1 and 4 go back to queued, and the run then checks them again.
            iniciarVerificacao(TipoVerificacao.SUCESSO_E_INDEFINIDO);
        }

        private void tsbVerificarFalharam_Click(object sender, EventArgs e)
        {
            // Failed (2) and problem (3) rows go back to queued.
            iniciarVerificacao(TipoVerificacao.ERRO_OU_PROBLEMA);
        }

        private void tsbRepetirComProblemas_Click(object sender, EventArgs e)
        {
            // Only problem rows (3) go back to queued.
            iniciarVerificacao(TipoVerificacao.PROBLEMAS);
        }

        private void tsbVerificarTodos_Click(object sender, EventArgs e)
        {
            iniciarVerificacao(TipoVerificacao.TODOS);
        }

        private void tsbImportar_Click(object sender, EventArgs e)
        {
            // A click on the main part of the button opens its submenu.
            tsbImportar.Expanded = true;
        }

        private void tsbExportar_Click(object sender, EventArgs e)
        {
            tsbExportar.Expanded = true;
        }

        private void tsbExportarSucesso_Click(object sender, EventArgs e)
        {
            iniciarExportar(TipoVerificacao.SUCESSO_E_INDEFINIDO);
        }

        /// <summary>
        /// A file is written only when the user confirms a path in the save dialog.
        /// </summary>
        private void iniciarExportar(TipoVerificacao tp)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = rm.GetString("arquivosTexto") + " (*.txt)|*.txt|" +
                            rm.GetString("todosArquivos") + " (*.*)|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                exportarLista(tp, dialog.FileName);
            }

        }

        private void tsbExportarFAlharam_Click(object sender, EventArgs e)
        {
            iniciarExportar(TipoVerificacao.ERRO_OU_PROBLEMA);
        }

        private void tsbExportarTodos_Click(object sender, EventArgs e)
        {
            iniciarExportar(TipoVerificacao.TODOS);
        }

        private void tsbLimparLIsta_Click(object sender, EventArgs e)
        {
            tsbLimparLIsta.Expanded = true;
        }

        private void tsblimparListaSucesso_Click(object sender, EventArgs e)
        {
            limpar(TipoVerificacao.SUCESSO_E_INDEFINIDO);
        }

        private void tsblimparListaFalharam_Click(object sender, EventArgs e)
        {
            limpar(TipoVerificacao.ERRO_OU_PROBLEMA);
        }

        private void btnLimparTodos_Click(object sender, EventArgs e)
        {
            limpar(TipoVerificacao.TODOS);
        }

        private void tsbAjuda_Click(object sender, EventArgs e)
        {
            tsbAjuda.Expanded = true;
        }

        private void tsbValidar_Click(object sender, EventArgs e)
        {
            validaDialog = new Validar(this);
            validaDialog.ShowDialog();
        }

        private void tsbRegras_Click(object sender, EventArgs e)
        {
            // Opens the options dialog with this control. setRodando disables its button during a
            // run.
            new Opcoes(this).ShowDialog();
        }

        private void tsbContato_Click(object sender, EventArgs e)
        {
            // The link text comes from the resources.
            Util.abreLink(rm.GetString("contatoLink"));
        }

        private void tsbAjudaNaWeb_Click(object sender, EventArgs e)
        {
            Util.abreLink(rm.GetString("ajudaWebLink"));
        }

        private void tsbSobre_Click(object sender, EventArgs e)
        {
            new SobreForm().ShowDialog();
        }

        /// <summary>
        /// The "all files" filter lets any file through. importarArquivo then routes it by
        /// extension, so a .csv picked here goes to the CSV importer.
        /// </summary>
        private void tsbArquivoTexto_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = rm.GetString("arquivosTexto") + " (*.txt)|*.txt|" + rm.GetString("todosArquivos") + "|*.*";
            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                importarArquivo(fileOpenDialog.FileName);
            }
            this.Cursor = Cursors.Default;
        }

        private void tsbArquivoCSV_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = rm.GetString("arquivosCSV") + " (*.csv)|*.csv|" + rm.GetString("todosArquivos") + "|*.*";
            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                importarArquivo(fileOpenDialog.FileName);
            }

        }

        private void tsbAccess_Click(object sender, EventArgs e)
        {
            // With no path given, AddAccess lets the user choose the Access file.
            AddAccess access = new AddAccess(this);
            access.ShowDialog();
        }

        private void tsbExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = rm.GetString("planilhasExcel") + " (*.xls, *.xlsx)|*.xls;*.xlsx|" + rm.GetString("todosArquivos") + "|*.*";
            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                importarArquivo(fileOpenDialog.FileName);
            }

        }

        private void tsbOpenOffice_Click(object sender, EventArgs e)
        {

            OpenFileDialog fileOpenDialog = new OpenFileDialog();
            fileOpenDialog.Filter = rm.GetString("planilhasOO") + " (*.ods)|*.ods|" + rm.GetString("todosArquivos") + "|*.*";            
            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                importarArquivo(fileOpenDialog.FileName);
            }
        }

        private void tsbBancoDados_Click(object sender, EventArgs e)
        {
            // Verify and clear stay disabled while the ODBC dialog is open, and are enabled again
            // whatever the dialog's result.
            tsbVarificar.Enabled = false;
            tsbLimparLIsta.Enabled = false;
            NovaFonteDeDadosODBC odbc = new NovaFonteDeDadosODBC(this);
            odbc.ShowDialog();
            tsbLimparLIsta.Enabled = true;
            tsbVarificar.Enabled = true;
        }

        private void btnImportarGoogleSpreadSheet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Each time the status cell is formatted, the icon in column 0 is set from the image list
        /// at the row's status code. The grid is bound to tablePage, so a status a worker writes
        /// into the cell also shows up here. For example, code 2 shows the "fail.png" image.
        /// </summary>
        private void dataGridViewX1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 2 && e.RowIndex<tablePage.Rows.Count)
            {
                dataGrid.Rows[e.RowIndex].Cells[0].Dispose();
                dataGrid.Rows[e.RowIndex].Cells[0].Value = imageListStatus.Images[Convert.ToInt32(tablePage.Rows[e.RowIndex][1])];
            }
        }

        private void tsbParar_Click(object sender, EventArgs e)
        {
            // Ends the run with the interrupted message. finalizaVerificacao stops the workers and
            // reloads all rows.
            finalizaVerificacao(rm.GetString("verificacaoInterrompida"));
        }

        #endregion

        #region Manipuladores dos eventos do menu de contesto do grid
        private void editarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same edit path as F2, and also blocked during a run.
            if (!isRodando)
            {
                dataGrid.CurrentCell = dataGrid.SelectedRows[0].Cells[1];
                dataGrid.BeginEdit(true);
            }

        }

        private void deletarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deletarSelecionados();
        }

        #endregion

        private void dataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a cell with at most one row selected selects that row and allows
            // editing. With several rows selected, the selection is kept for deletion and editing
            // is disabled. EndEdit closes any open editor before the menu appears.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                if (dataGrid.SelectedRows.Count <= 1)
                {
                    dataGrid.ClearSelection();
                    dataGrid.Rows[e.RowIndex].Selected = true;
                    editarToolStripMenuItem.Enabled = true;                   
                }
                else
                {
                    editarToolStripMenuItem.Enabled = false;
                }
                dataGrid.EndEdit();
            }

            // Checked on every mouse down, so the context menu is disabled for as long as a run is
            // on.
            contextMenuStrip1.Enabled = !isRodando;
        }

        private delegate void setProgressBarCallback(int valor);

        /// <summary>
        /// Marshals through the progress bar item when called from another thread.
        /// </summary>
        public void setProgressBarValor(int valor)
        {
            if (this.progressBarStatus.InvokeRequired)
            {
                setProgressBarCallback d = new setProgressBarCallback(setProgressBarValor);
                object[] param = new object[] { valor };
                this.progressBarStatus.Invoke(d, param);
            }
            else
            {
                this.progressBarStatus.Value = valor;
            }
        }

        private delegate void setProgressBarMaximoCallback(int valor);

        /// <summary>
        /// updateValores sets the maximum to the row total before it sets the value.
        /// </summary>
        public void setProgressBarMaximoValor(int valor)
        {
            if (this.progressBarStatus.InvokeRequired)
            {
                setProgressBarMaximoCallback d = new setProgressBarMaximoCallback(setProgressBarMaximoValor);
                object[] param = new object[] { valor };
                this.progressBarStatus.Invoke(d, param);
            }
            else
            {
                this.progressBarStatus.Maximum = valor;
            }
        }


        private delegate void SetVisibleCallback(bool valor);
        /// <summary>
        /// setRodando shows the progress bar during a run and hides it at the end.
        /// </summary>
        public void setProgressBarVisible(bool valor)
        {
            if (this.progressBarStatus.InvokeRequired)
            {
                SetVisibleCallback d = new SetVisibleCallback(setProgressBarVisible);
                object[] o = new object[] { valor };
                this.progressBarStatus.Invoke(d, o);
            }
            else
            {
                this.progressBarStatus.Visible = valor;
            }
        }
    }
}
