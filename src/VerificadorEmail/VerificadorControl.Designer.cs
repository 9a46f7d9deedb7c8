namespace VerificadorEmail
{
    partial class VerificadorControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerificadorControl));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolBar = new DevComponents.DotNetBar.Bar();
            this.tsbVarificar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbVerificarSucesso = new DevComponents.DotNetBar.ButtonItem();
            this.tsbVerificarFalharam = new DevComponents.DotNetBar.ButtonItem();
            this.tsbRepetirComProblemas = new DevComponents.DotNetBar.ButtonItem();
            this.tsbVerificarTodos = new DevComponents.DotNetBar.ButtonItem();
            this.tsbParar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbImportar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbArquivoTexto = new DevComponents.DotNetBar.ButtonItem();
            this.tsbArquivoCSV = new DevComponents.DotNetBar.ButtonItem();
            this.tsbAccess = new DevComponents.DotNetBar.ButtonItem();
            this.tsbOutlook = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExcel = new DevComponents.DotNetBar.ButtonItem();
            this.tsbOpenOffice = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportarGoogleSpreadSheet = new DevComponents.DotNetBar.ButtonItem();
            this.tsbBancoDados = new DevComponents.DotNetBar.ButtonItem();
            this.tsbScanMailOkt = new DevComponents.DotNetBar.ButtonItem();
            this.tsbScanMailFb = new DevComponents.DotNetBar.ButtonItem();
            this.tsbAddSingleEmail = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExportar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExportarSucesso = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExportarFAlharam = new DevComponents.DotNetBar.ButtonItem();
            this.tsbExportarTodos = new DevComponents.DotNetBar.ButtonItem();
            this.tsbLimparLIsta = new DevComponents.DotNetBar.ButtonItem();
            this.tsblimparListaSucesso = new DevComponents.DotNetBar.ButtonItem();
            this.tsblimparListaFalharam = new DevComponents.DotNetBar.ButtonItem();
            this.btnFromDomain = new DevComponents.DotNetBar.ButtonItem();
            this.btnLimparTodos = new DevComponents.DotNetBar.ButtonItem();
            this.tsbAjuda = new DevComponents.DotNetBar.ButtonItem();
            this.tsbValidar = new DevComponents.DotNetBar.ButtonItem();
            this.tsbRegras = new DevComponents.DotNetBar.ButtonItem();
            this.tsbContato = new DevComponents.DotNetBar.ButtonItem();
            this.tsbAjudaNaWeb = new DevComponents.DotNetBar.ButtonItem();
            this.tsbSobre = new DevComponents.DotNetBar.ButtonItem();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.panelVerificador = new System.Windows.Forms.Panel();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataGrid = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.StatusColmun = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adicionarUmEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMonitor = new System.Windows.Forms.Panel();
            this.integerInputThreads = new DevComponents.Editors.IntegerInput();
            this.integerInputTimeOut = new DevComponents.Editors.IntegerInput();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lblConexoes = new DevComponents.DotNetBar.LabelX();
            this.panelPager = new System.Windows.Forms.Panel();
            this.btnFirst = new DevComponents.DotNetBar.ButtonX();
            this.lblPages = new DevComponents.DotNetBar.LabelX();
            this.btnNext = new DevComponents.DotNetBar.ButtonX();
            this.txtPagina = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnLast = new DevComponents.DotNetBar.ButtonX();
            this.btnPrevius = new DevComponents.DotNetBar.ButtonX();
            this.tabEmails = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanelGraph = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.panelGraphTitle = new System.Windows.Forms.Panel();
            this.lblNumEmailsTotal = new DevComponents.DotNetBar.LabelX();
            this.lblNumEmailsVerificados = new DevComponents.DotNetBar.LabelX();
            this.lblNumEmailsMals = new DevComponents.DotNetBar.LabelX();
            this.lblNumEmailsBons = new DevComponents.DotNetBar.LabelX();
            this.lblTitulo = new DevComponents.DotNetBar.LabelX();
            this.lblTotal = new DevComponents.DotNetBar.LabelX();
            this.lblVerificados = new DevComponents.DotNetBar.LabelX();
            this.lblEmailsBons = new DevComponents.DotNetBar.LabelX();
            this.lblEmailsMaus = new DevComponents.DotNetBar.LabelX();
            this.tabGraph = new DevComponents.DotNetBar.SuperTabItem();
            this.lblPagerMensagem = new DevComponents.DotNetBar.LabelItem();
            this.progressBarStatus = new DevComponents.DotNetBar.ProgressBarItem();
            this.statusBar = new DevComponents.DotNetBar.Bar();
            this.lblMsg = new DevComponents.DotNetBar.LabelItem();
            this.timerGraph = new System.Windows.Forms.Timer(this.components);
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.timerWatchDog = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
            this.panelVerificador.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelMonitor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputThreads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTimeOut)).BeginInit();
            this.panelPager.SuspendLayout();
            this.superTabControlPanelGraph.SuspendLayout();
            this.panelGraphTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.SuspendLayout();
            // 
            // toolBar
            // 
            this.toolBar.AntiAlias = true;
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.toolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbVarificar,
            this.tsbParar,
            this.tsbImportar,
            this.tsbExportar,
            this.tsbLimparLIsta,
            this.tsbAjuda});
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.Name = "toolBar";
            this.toolBar.PaddingBottom = 2;
            this.toolBar.PaddingTop = 2;
            this.toolBar.Size = new System.Drawing.Size(1115, 27);
            this.toolBar.Stretch = true;
            this.toolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.toolBar.TabIndex = 5;
            this.toolBar.TabStop = false;
            this.toolBar.Text = "toolBar";
            // 
            // tsbVarificar
            // 
            this.tsbVarificar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbVarificar.Image = ((System.Drawing.Image)(resources.GetObject("tsbVarificar.Image")));
            this.tsbVarificar.Name = "tsbVarificar";
            this.tsbVarificar.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.F5);
            this.tsbVarificar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbVerificarSucesso,
            this.tsbVerificarFalharam,
            this.tsbRepetirComProblemas,
            this.tsbVerificarTodos});
            this.tsbVarificar.Text = "[traduzir]Verificar emails";
            this.tsbVarificar.Click += new System.EventHandler(this.tsbVarificar_Click);
            // 
            // tsbVerificarSucesso
            // 
            this.tsbVerificarSucesso.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbVerificarSucesso.Image = global::VerificadorEmail.Properties.Resources.playSucesso;
            this.tsbVerificarSucesso.Name = "tsbVerificarSucesso";
            this.tsbVerificarSucesso.Text = "[traduzir]Repetir emails com sucesso";
            this.tsbVerificarSucesso.Click += new System.EventHandler(this.tsbVerificarSucesso_Click);
            // 
            // tsbVerificarFalharam
            // 
            this.tsbVerificarFalharam.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbVerificarFalharam.Image = global::VerificadorEmail.Properties.Resources.playFalhou;
            this.tsbVerificarFalharam.Name = "tsbVerificarFalharam";
            this.tsbVerificarFalharam.Text = "[traduzir]Repetir emails que falharam";
            this.tsbVerificarFalharam.Click += new System.EventHandler(this.tsbVerificarFalharam_Click);
            // 
            // tsbRepetirComProblemas
            // 
            this.tsbRepetirComProblemas.Image = global::VerificadorEmail.Properties.Resources.playProblemas;
            this.tsbRepetirComProblemas.Name = "tsbRepetirComProblemas";
            this.tsbRepetirComProblemas.Text = "[traduzir]Repetir com problemas";
            this.tsbRepetirComProblemas.Click += new System.EventHandler(this.tsbRepetirComProblemas_Click);
            // 
            // tsbVerificarTodos
            // 
            this.tsbVerificarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbVerificarTodos.Image = global::VerificadorEmail.Properties.Resources.sending;
            this.tsbVerificarTodos.Name = "tsbVerificarTodos";
            this.tsbVerificarTodos.Text = "[traduzir]Repetir todos";
            this.tsbVerificarTodos.Click += new System.EventHandler(this.tsbVerificarTodos_Click);
            // 
            // tsbParar
            // 
            this.tsbParar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbParar.Image = global::VerificadorEmail.Properties.Resources.stop;
            this.tsbParar.Name = "tsbParar";
            this.tsbParar.Text = "[traduzir]Parar";
            this.tsbParar.Click += new System.EventHandler(this.tsbParar_Click);
            // 
            // tsbImportar
            // 
            this.tsbImportar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbImportar.Image = global::VerificadorEmail.Properties.Resources.send;
            this.tsbImportar.Name = "tsbImportar";
            this.tsbImportar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbArquivoTexto,
            this.tsbArquivoCSV,
            this.tsbAccess,
            this.tsbOutlook,
            this.tsbExcel,
            this.tsbOpenOffice,
            this.btnImportarGoogleSpreadSheet,
            this.tsbBancoDados,
            this.tsbScanMailOkt,
            this.tsbScanMailFb,
            this.tsbAddSingleEmail});
            this.tsbImportar.Text = "[traduzir]Importar";
            this.tsbImportar.Click += new System.EventHandler(this.tsbImportar_Click);
            // 
            // tsbArquivoTexto
            // 
            this.tsbArquivoTexto.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbArquivoTexto.Image = global::VerificadorEmail.Properties.Resources.arquivoTexto;
            this.tsbArquivoTexto.Name = "tsbArquivoTexto";
            this.tsbArquivoTexto.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlT);
            this.tsbArquivoTexto.Text = "[traduzir]Arquivo de texto...";
            this.tsbArquivoTexto.Click += new System.EventHandler(this.tsbArquivoTexto_Click);
            // 
            // tsbArquivoCSV
            // 
            this.tsbArquivoCSV.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbArquivoCSV.Image = global::VerificadorEmail.Properties.Resources.csv;
            this.tsbArquivoCSV.Name = "tsbArquivoCSV";
            this.tsbArquivoCSV.Text = "[traduzir]Arquivo CSV...";
            this.tsbArquivoCSV.Click += new System.EventHandler(this.tsbArquivoCSV_Click);
            // 
            // tsbAccess
            // 
            this.tsbAccess.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbAccess.Image = global::VerificadorEmail.Properties.Resources.msaccess;
            this.tsbAccess.Name = "tsbAccess";
            this.tsbAccess.Text = "[traduzir]Arquivo Access...";
            this.tsbAccess.Click += new System.EventHandler(this.tsbAccess_Click);
            // 
            // tsbOutlook
            // 
            this.tsbOutlook.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbOutlook.Image = global::VerificadorEmail.Properties.Resources.outlook;
            this.tsbOutlook.Name = "tsbOutlook";
            this.tsbOutlook.Text = "[traduzir]Outlook";
            this.tsbOutlook.Visible = false;
            // 
            // tsbExcel
            // 
            this.tsbExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbExcel.Image = global::VerificadorEmail.Properties.Resources.excel;
            this.tsbExcel.Name = "tsbExcel";
            this.tsbExcel.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.tsbExcel.Text = "[traduzir]Planilha do Excel...";
            this.tsbExcel.Click += new System.EventHandler(this.tsbExcel_Click);
            // 
            // tsbOpenOffice
            // 
            this.tsbOpenOffice.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbOpenOffice.Image = global::VerificadorEmail.Properties.Resources.openoffice;
            this.tsbOpenOffice.Name = "tsbOpenOffice";
            this.tsbOpenOffice.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlO);
            this.tsbOpenOffice.Text = "[traduzir]Planilha do Open Office...";
            this.tsbOpenOffice.Click += new System.EventHandler(this.tsbOpenOffice_Click);
            // 
            // btnImportarGoogleSpreadSheet
            // 
            this.btnImportarGoogleSpreadSheet.Image = global::VerificadorEmail.Properties.Resources.google1;
            this.btnImportarGoogleSpreadSheet.Name = "btnImportarGoogleSpreadSheet";
            this.btnImportarGoogleSpreadSheet.Text = "[traduzir]Planilha Google Docs";
            this.btnImportarGoogleSpreadSheet.Visible = false;
            this.btnImportarGoogleSpreadSheet.Click += new System.EventHandler(this.btnImportarGoogleSpreadSheet_Click);
            // 
            // tsbBancoDados
            // 
            this.tsbBancoDados.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbBancoDados.Image = global::VerificadorEmail.Properties.Resources.bd;
            this.tsbBancoDados.Name = "tsbBancoDados";
            this.tsbBancoDados.Text = "[traduzir]Banco de dados...";
            this.tsbBancoDados.Click += new System.EventHandler(this.tsbBancoDados_Click);
            // 
            // tsbScanMailOkt
            // 
            this.tsbScanMailOkt.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbScanMailOkt.Image = global::VerificadorEmail.Properties.Resources.scanmail;
            this.tsbScanMailOkt.Name = "tsbScanMailOkt";
            this.tsbScanMailOkt.Text = "[traduzir]Projeto do Scan Mail...";
            this.tsbScanMailOkt.Visible = false;
            // 
            // tsbScanMailFb
            // 
            this.tsbScanMailFb.Name = "tsbScanMailFb";
            this.tsbScanMailFb.Text = "[traduzir]Projeto Scan Mail Fb";
            this.tsbScanMailFb.Visible = false;
            // 
            // tsbAddSingleEmail
            // 
            this.tsbAddSingleEmail.Image = global::VerificadorEmail.Properties.Resources.add;
            this.tsbAddSingleEmail.Name = "tsbAddSingleEmail";
            this.tsbAddSingleEmail.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.tsbAddSingleEmail.Text = "[traduzir]Adicionar um único email...";
            this.tsbAddSingleEmail.Click += new System.EventHandler(this.tsbAddSingleEmail_Click);
            // 
            // tsbExportar
            // 
            this.tsbExportar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbExportar.Image = global::VerificadorEmail.Properties.Resources.save;
            this.tsbExportar.Name = "tsbExportar";
            this.tsbExportar.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbExportarSucesso,
            this.tsbExportarFAlharam,
            this.tsbExportarTodos});
            this.tsbExportar.Text = "[traduzir]Exportar";
            this.tsbExportar.Click += new System.EventHandler(this.tsbExportar_Click);
            // 
            // tsbExportarSucesso
            // 
            this.tsbExportarSucesso.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbExportarSucesso.Image = global::VerificadorEmail.Properties.Resources.salvarApply;
            this.tsbExportarSucesso.Name = "tsbExportarSucesso";
            this.tsbExportarSucesso.Text = "[traduzir]Exportar emails com sucesso...";
            this.tsbExportarSucesso.Click += new System.EventHandler(this.tsbExportarSucesso_Click);
            // 
            // tsbExportarFAlharam
            // 
            this.tsbExportarFAlharam.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbExportarFAlharam.Image = global::VerificadorEmail.Properties.Resources.salvarFail;
            this.tsbExportarFAlharam.Name = "tsbExportarFAlharam";
            this.tsbExportarFAlharam.Text = "[traduzir]Exportar emails que falharam...";
            this.tsbExportarFAlharam.Click += new System.EventHandler(this.tsbExportarFAlharam_Click);
            // 
            // tsbExportarTodos
            // 
            this.tsbExportarTodos.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbExportarTodos.Name = "tsbExportarTodos";
            this.tsbExportarTodos.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlE);
            this.tsbExportarTodos.Text = "[traduzir]Todos...";
            this.tsbExportarTodos.Click += new System.EventHandler(this.tsbExportarTodos_Click);
            // 
            // tsbLimparLIsta
            // 
            this.tsbLimparLIsta.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbLimparLIsta.Image = global::VerificadorEmail.Properties.Resources.clear;
            this.tsbLimparLIsta.Name = "tsbLimparLIsta";
            this.tsbLimparLIsta.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsblimparListaSucesso,
            this.tsblimparListaFalharam,
            this.btnFromDomain,
            this.btnLimparTodos});
            this.tsbLimparLIsta.Text = "[traduzir]Limpar lista";
            this.tsbLimparLIsta.Click += new System.EventHandler(this.tsbLimparLIsta_Click);
            // 
            // tsblimparListaSucesso
            // 
            this.tsblimparListaSucesso.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsblimparListaSucesso.Image = global::VerificadorEmail.Properties.Resources.clearSucesso;
            this.tsblimparListaSucesso.Name = "tsblimparListaSucesso";
            this.tsblimparListaSucesso.Text = "[traduzir]Limpar emails com sucesso";
            this.tsblimparListaSucesso.Click += new System.EventHandler(this.tsblimparListaSucesso_Click);
            // 
            // tsblimparListaFalharam
            // 
            this.tsblimparListaFalharam.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsblimparListaFalharam.Image = global::VerificadorEmail.Properties.Resources.clearFalha;
            this.tsblimparListaFalharam.Name = "tsblimparListaFalharam";
            this.tsblimparListaFalharam.Text = "[traduzir]Limpar emails que falharam";
            this.tsblimparListaFalharam.Click += new System.EventHandler(this.tsblimparListaFalharam_Click);
            // 
            // btnFromDomain
            // 
            this.btnFromDomain.Name = "btnFromDomain";
            this.btnFromDomain.Text = "[From Domain]";
            this.btnFromDomain.Click += new System.EventHandler(this.btnFromDomain_Click);
            // 
            // btnLimparTodos
            // 
            this.btnLimparTodos.Name = "btnLimparTodos";
            this.btnLimparTodos.Shortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlL);
            this.btnLimparTodos.Text = "[traduzir]Todos";
            this.btnLimparTodos.Click += new System.EventHandler(this.btnLimparTodos_Click);
            // 
            // tsbAjuda
            // 
            this.tsbAjuda.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbAjuda.Image = global::VerificadorEmail.Properties.Resources.sobre;
            this.tsbAjuda.Name = "tsbAjuda";
            this.tsbAjuda.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsbValidar,
            this.tsbRegras,
            this.tsbContato,
            this.tsbAjudaNaWeb,
            this.tsbSobre});
            this.tsbAjuda.Text = "[traduzir]Ajuda";
            this.tsbAjuda.Click += new System.EventHandler(this.tsbAjuda_Click);
            // 
            // tsbValidar
            // 
            this.tsbValidar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbValidar.Image = global::VerificadorEmail.Properties.Resources.key;
            this.tsbValidar.Name = "tsbValidar";
            this.tsbValidar.Text = "[traduzir]Validar...";
            this.tsbValidar.Click += new System.EventHandler(this.tsbValidar_Click);
            // 
            // tsbRegras
            // 
            this.tsbRegras.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbRegras.Name = "tsbRegras";
            this.tsbRegras.Text = "[traduzir]Regras...";
            this.tsbRegras.Click += new System.EventHandler(this.tsbRegras_Click);
            // 
            // tsbContato
            // 
            this.tsbContato.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbContato.Name = "tsbContato";
            this.tsbContato.Text = "[traduzir]Contato...";
            this.tsbContato.Click += new System.EventHandler(this.tsbContato_Click);
            // 
            // tsbAjudaNaWeb
            // 
            this.tsbAjudaNaWeb.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbAjudaNaWeb.Image = global::VerificadorEmail.Properties.Resources.web;
            this.tsbAjudaNaWeb.Name = "tsbAjudaNaWeb";
            this.tsbAjudaNaWeb.Text = "[traduzir]Ajuda na web...";
            this.tsbAjudaNaWeb.Click += new System.EventHandler(this.tsbAjudaNaWeb_Click);
            // 
            // tsbSobre
            // 
            this.tsbSobre.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsbSobre.Name = "tsbSobre";
            this.tsbSobre.Text = "[traduzir]Sobre...";
            this.tsbSobre.Click += new System.EventHandler(this.tsbSobre_Click);
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "unknown.png");
            this.imageListStatus.Images.SetKeyName(1, "apply.png");
            this.imageListStatus.Images.SetKeyName(2, "fail.png");
            this.imageListStatus.Images.SetKeyName(3, "problema.png");
            this.imageListStatus.Images.SetKeyName(4, "indefinido.png");
            this.imageListStatus.Images.SetKeyName(5, "sending.png");
            // 
            // panelVerificador
            // 
            this.panelVerificador.Controls.Add(this.superTabControl1);
            this.panelVerificador.Controls.Add(this.statusBar);
            this.panelVerificador.Controls.Add(this.toolBar);
            this.panelVerificador.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVerificador.Location = new System.Drawing.Point(0, 0);
            this.panelVerificador.Name = "panelVerificador";
            this.panelVerificador.Size = new System.Drawing.Size(1115, 581);
            this.panelVerificador.TabIndex = 7;
            // 
            // superTabControl1
            // 
            this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
            this.superTabControl1.ControlBox.Visible = false;
            this.superTabControl1.Controls.Add(this.superTabControlPanel1);
            this.superTabControl1.Controls.Add(this.superTabControlPanelGraph);
            this.superTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl1.Location = new System.Drawing.Point(0, 27);
            this.superTabControl1.Name = "superTabControl1";
            this.superTabControl1.Padding = new System.Windows.Forms.Padding(3);
            this.superTabControl1.ReorderTabsEnabled = false;
            this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.superTabControl1.SelectedTabIndex = 0;
            this.superTabControl1.Size = new System.Drawing.Size(1115, 531);
            this.superTabControl1.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.superTabControl1.TabHorizontalSpacing = 8;
            this.superTabControl1.TabIndex = 9;
            this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabEmails,
            this.tabGraph,
            this.lblPagerMensagem,
            this.progressBarStatus});
            this.superTabControl1.TabStyle = DevComponents.DotNetBar.eSuperTabStyle.WinMediaPlayer12;
            this.superTabControl1.TabVerticalSpacing = 3;
            this.superTabControl1.Text = "superTabControl1";
            this.superTabControl1.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl1_SelectedTabChanged);
            // 
            // superTabControlPanel1
            // 
            this.superTabControlPanel1.Controls.Add(this.tableLayoutPanel);
            this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel1.Name = "superTabControlPanel1";
            this.superTabControlPanel1.Size = new System.Drawing.Size(1115, 503);
            this.superTabControlPanel1.TabIndex = 1;
            this.superTabControlPanel1.TabItem = this.tabEmails;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.dataGrid, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panelMonitor, 0, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1115, 503);
            this.tableLayoutPanel.TabIndex = 8;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowDrop = true;
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.BackgroundColor = System.Drawing.Color.White;
            this.dataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGrid.ColumnHeadersVisible = false;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StatusColmun});
            this.dataGrid.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.AliceBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGrid.EnableHeadersVisualStyles = false;
            this.dataGrid.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGrid.Location = new System.Drawing.Point(3, 3);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.PaintEnhancedSelection = false;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            this.dataGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dataGrid.SelectAllSignVisible = false;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.ShowCellErrors = false;
            this.dataGrid.ShowEditingIcon = false;
            this.dataGrid.ShowRowErrors = false;
            this.dataGrid.Size = new System.Drawing.Size(1109, 464);
            this.dataGrid.TabIndex = 7;
            this.dataGrid.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGrid_CellBeginEdit);
            this.dataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            this.dataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellEndEdit);
            this.dataGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewX1_CellFormatting);
            this.dataGrid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_CellMouseDown);
            this.dataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridViewX1_ColumnAdded);
            this.dataGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewX1_DragDrop);
            this.dataGrid.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewX1_DragEnter);
            this.dataGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewX1_KeyDown);
            // 
            // StatusColmun
            // 
            this.StatusColmun.HeaderText = "Status";
            this.StatusColmun.Name = "StatusColmun";
            this.StatusColmun.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.StatusColmun.Width = 50;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editarToolStripMenuItem,
            this.deletarToolStripMenuItem,
            this.adicionarUmEmailToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(215, 70);
            // 
            // editarToolStripMenuItem
            // 
            this.editarToolStripMenuItem.Image = global::VerificadorEmail.Properties.Resources.edit;
            this.editarToolStripMenuItem.Name = "editarToolStripMenuItem";
            this.editarToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.editarToolStripMenuItem.Text = "[Editar Email]";
            this.editarToolStripMenuItem.Click += new System.EventHandler(this.editarToolStripMenuItem_Click);
            // 
            // deletarToolStripMenuItem
            // 
            this.deletarToolStripMenuItem.Image = global::VerificadorEmail.Properties.Resources.clear;
            this.deletarToolStripMenuItem.Name = "deletarToolStripMenuItem";
            this.deletarToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.deletarToolStripMenuItem.Text = "[Deletar Emails Selecionados]";
            this.deletarToolStripMenuItem.Click += new System.EventHandler(this.deletarToolStripMenuItem_Click);
            // 
            // adicionarUmEmailToolStripMenuItem
            // 
            this.adicionarUmEmailToolStripMenuItem.Image = global::VerificadorEmail.Properties.Resources.add;
            this.adicionarUmEmailToolStripMenuItem.Name = "adicionarUmEmailToolStripMenuItem";
            this.adicionarUmEmailToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.adicionarUmEmailToolStripMenuItem.Text = "[Adicionar um único email]";
            this.adicionarUmEmailToolStripMenuItem.Click += new System.EventHandler(this.tsbAddSingleEmail_Click);
            // 
            // panelMonitor
            // 
            this.panelMonitor.BackColor = System.Drawing.Color.Transparent;
            this.panelMonitor.Controls.Add(this.integerInputThreads);
            this.panelMonitor.Controls.Add(this.integerInputTimeOut);
            this.panelMonitor.Controls.Add(this.labelX1);
            this.panelMonitor.Controls.Add(this.lblConexoes);
            this.panelMonitor.Controls.Add(this.panelPager);
            this.panelMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMonitor.Location = new System.Drawing.Point(3, 473);
            this.panelMonitor.Name = "panelMonitor";
            this.panelMonitor.Size = new System.Drawing.Size(1109, 27);
            this.panelMonitor.TabIndex = 8;
            // 
            // integerInputThreads
            // 
            this.integerInputThreads.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.integerInputThreads.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputThreads.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputThreads.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputThreads.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::VerificadorEmail.Properties.Settings.Default, "qtdThreads", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.integerInputThreads.Location = new System.Drawing.Point(976, 6);
            this.integerInputThreads.MaxValue = 20;
            this.integerInputThreads.MinValue = 1;
            this.integerInputThreads.Name = "integerInputThreads";
            this.integerInputThreads.ShowUpDown = true;
            this.integerInputThreads.Size = new System.Drawing.Size(40, 20);
            this.integerInputThreads.TabIndex = 9;
            this.integerInputThreads.Value = global::VerificadorEmail.Properties.Settings.Default.qtdThreads;
            this.integerInputThreads.ValueChanged += new System.EventHandler(this.integerInputThreads_ValueChanged);
            // 
            // integerInputTimeOut
            // 
            this.integerInputTimeOut.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.integerInputTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.integerInputTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.integerInputTimeOut.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.integerInputTimeOut.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::VerificadorEmail.Properties.Settings.Default, "TimeOut", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.integerInputTimeOut.Location = new System.Drawing.Point(1066, 6);
            this.integerInputTimeOut.MaxValue = 60;
            this.integerInputTimeOut.MinValue = 1;
            this.integerInputTimeOut.Name = "integerInputTimeOut";
            this.integerInputTimeOut.ShowUpDown = true;
            this.integerInputTimeOut.Size = new System.Drawing.Size(40, 20);
            this.integerInputTimeOut.TabIndex = 8;
            this.integerInputTimeOut.Value = global::VerificadorEmail.Properties.Settings.Default.TimeOut;
            this.integerInputTimeOut.ValueChanged += new System.EventHandler(this.integerInputTimeOut_ValueChanged);
            // 
            // labelX1
            // 
            this.labelX1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(1022, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(38, 23);
            this.labelX1.TabIndex = 5;
            this.labelX1.Text = "Timout:";
            this.labelX1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblConexoes
            // 
            this.lblConexoes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblConexoes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConexoes.Location = new System.Drawing.Point(878, 4);
            this.lblConexoes.Name = "lblConexoes";
            this.lblConexoes.Size = new System.Drawing.Size(92, 23);
            this.lblConexoes.TabIndex = 5;
            this.lblConexoes.Text = "[Conexões]";
            this.lblConexoes.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panelPager
            // 
            this.panelPager.Controls.Add(this.btnFirst);
            this.panelPager.Controls.Add(this.lblPages);
            this.panelPager.Controls.Add(this.btnNext);
            this.panelPager.Controls.Add(this.txtPagina);
            this.panelPager.Controls.Add(this.btnLast);
            this.panelPager.Controls.Add(this.btnPrevius);
            this.panelPager.Location = new System.Drawing.Point(3, 3);
            this.panelPager.Name = "panelPager";
            this.panelPager.Size = new System.Drawing.Size(289, 26);
            this.panelPager.TabIndex = 6;
            // 
            // btnFirst
            // 
            this.btnFirst.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFirst.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnFirst.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnFirst.Image = global::VerificadorEmail.Properties.Resources.first;
            this.btnFirst.Location = new System.Drawing.Point(3, 0);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(24, 23);
            this.btnFirst.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFirst.TabIndex = 2;
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // lblPages
            // 
            this.lblPages.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPages.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPages.Location = new System.Drawing.Point(125, 1);
            this.lblPages.Name = "lblPages";
            this.lblPages.Size = new System.Drawing.Size(92, 23);
            this.lblPages.TabIndex = 5;
            this.lblPages.Text = "of 121200 PAges";
            this.lblPages.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnNext
            // 
            this.btnNext.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnNext.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext.Image = global::VerificadorEmail.Properties.Resources.next;
            this.btnNext.Location = new System.Drawing.Point(225, 1);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(24, 23);
            this.btnNext.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnNext.TabIndex = 2;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // txtPagina
            // 
            this.txtPagina.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPagina.Border.Class = "TextBoxBorder";
            this.txtPagina.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPagina.Location = new System.Drawing.Point(64, 3);
            this.txtPagina.Name = "txtPagina";
            this.txtPagina.Size = new System.Drawing.Size(56, 20);
            this.txtPagina.TabIndex = 4;
            this.txtPagina.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPagina_KeyPress);
            // 
            // btnLast
            // 
            this.btnLast.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnLast.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnLast.Image = global::VerificadorEmail.Properties.Resources.last;
            this.btnLast.Location = new System.Drawing.Point(255, 1);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(24, 23);
            this.btnLast.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnLast.TabIndex = 2;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnPrevius
            // 
            this.btnPrevius.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPrevius.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnPrevius.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPrevius.Image = global::VerificadorEmail.Properties.Resources.previus;
            this.btnPrevius.Location = new System.Drawing.Point(33, 0);
            this.btnPrevius.Name = "btnPrevius";
            this.btnPrevius.Size = new System.Drawing.Size(24, 23);
            this.btnPrevius.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnPrevius.TabIndex = 2;
            this.btnPrevius.Click += new System.EventHandler(this.btnPrevius_Click);
            // 
            // tabEmails
            // 
            this.tabEmails.AttachedControl = this.superTabControlPanel1;
            this.tabEmails.GlobalItem = false;
            this.tabEmails.Image = global::VerificadorEmail.Properties.Resources.list;
            this.tabEmails.Name = "tabEmails";
            this.tabEmails.Text = "[trad]Emails";
            // 
            // superTabControlPanelGraph
            // 
            this.superTabControlPanelGraph.Controls.Add(this.panelGraph);
            this.superTabControlPanelGraph.Controls.Add(this.panelGraphTitle);
            this.superTabControlPanelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanelGraph.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanelGraph.Name = "superTabControlPanelGraph";
            this.superTabControlPanelGraph.Size = new System.Drawing.Size(1115, 503);
            this.superTabControlPanelGraph.TabIndex = 0;
            this.superTabControlPanelGraph.TabItem = this.tabGraph;
            this.superTabControlPanelGraph.Visible = false;
            // 
            // panelGraph
            // 
            this.panelGraph.BackColor = System.Drawing.Color.Transparent;
            this.panelGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGraph.Location = new System.Drawing.Point(0, 94);
            this.panelGraph.Name = "panelGraph";
            this.panelGraph.Size = new System.Drawing.Size(1115, 409);
            this.panelGraph.TabIndex = 0;
            // 
            // panelGraphTitle
            // 
            this.panelGraphTitle.BackColor = System.Drawing.Color.Transparent;
            this.panelGraphTitle.Controls.Add(this.lblNumEmailsTotal);
            this.panelGraphTitle.Controls.Add(this.lblNumEmailsVerificados);
            this.panelGraphTitle.Controls.Add(this.lblNumEmailsMals);
            this.panelGraphTitle.Controls.Add(this.lblNumEmailsBons);
            this.panelGraphTitle.Controls.Add(this.lblTitulo);
            this.panelGraphTitle.Controls.Add(this.lblTotal);
            this.panelGraphTitle.Controls.Add(this.lblVerificados);
            this.panelGraphTitle.Controls.Add(this.lblEmailsBons);
            this.panelGraphTitle.Controls.Add(this.lblEmailsMaus);
            this.panelGraphTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGraphTitle.Location = new System.Drawing.Point(0, 0);
            this.panelGraphTitle.Name = "panelGraphTitle";
            this.panelGraphTitle.Size = new System.Drawing.Size(1115, 94);
            this.panelGraphTitle.TabIndex = 1;
            // 
            // lblNumEmailsTotal
            // 
            this.lblNumEmailsTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNumEmailsTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumEmailsTotal.Location = new System.Drawing.Point(669, 62);
            this.lblNumEmailsTotal.Name = "lblNumEmailsTotal";
            this.lblNumEmailsTotal.Size = new System.Drawing.Size(84, 23);
            this.lblNumEmailsTotal.TabIndex = 2;
            this.lblNumEmailsTotal.Text = "0";
            // 
            // lblNumEmailsVerificados
            // 
            this.lblNumEmailsVerificados.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNumEmailsVerificados.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumEmailsVerificados.Location = new System.Drawing.Point(669, 33);
            this.lblNumEmailsVerificados.Name = "lblNumEmailsVerificados";
            this.lblNumEmailsVerificados.Size = new System.Drawing.Size(84, 23);
            this.lblNumEmailsVerificados.TabIndex = 2;
            this.lblNumEmailsVerificados.Text = "0";
            // 
            // lblNumEmailsMals
            // 
            this.lblNumEmailsMals.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNumEmailsMals.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumEmailsMals.Location = new System.Drawing.Point(487, 62);
            this.lblNumEmailsMals.Name = "lblNumEmailsMals";
            this.lblNumEmailsMals.Size = new System.Drawing.Size(83, 23);
            this.lblNumEmailsMals.TabIndex = 2;
            this.lblNumEmailsMals.Text = "0";
            // 
            // lblNumEmailsBons
            // 
            this.lblNumEmailsBons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblNumEmailsBons.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNumEmailsBons.Location = new System.Drawing.Point(487, 33);
            this.lblNumEmailsBons.Name = "lblNumEmailsBons";
            this.lblNumEmailsBons.Size = new System.Drawing.Size(83, 23);
            this.lblNumEmailsBons.TabIndex = 2;
            this.lblNumEmailsBons.Text = "0";
            // 
            // lblTitulo
            // 
            this.lblTitulo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(343, 3);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(400, 26);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "[trad]Report";
            this.lblTitulo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblTotal
            // 
            this.lblTotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblTotal.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTotal.Location = new System.Drawing.Point(576, 62);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(87, 23);
            this.lblTotal.TabIndex = 0;
            this.lblTotal.Text = "[trad]Total:";
            this.lblTotal.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblVerificados
            // 
            this.lblVerificados.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblVerificados.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVerificados.Location = new System.Drawing.Point(576, 33);
            this.lblVerificados.Name = "lblVerificados";
            this.lblVerificados.Size = new System.Drawing.Size(87, 23);
            this.lblVerificados.TabIndex = 0;
            this.lblVerificados.Text = "[trad]Verificados:";
            this.lblVerificados.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblEmailsBons
            // 
            this.lblEmailsBons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEmailsBons.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmailsBons.Location = new System.Drawing.Point(327, 33);
            this.lblEmailsBons.Name = "lblEmailsBons";
            this.lblEmailsBons.Size = new System.Drawing.Size(154, 23);
            this.lblEmailsBons.TabIndex = 0;
            this.lblEmailsBons.Text = "[trad]Emails bons:";
            this.lblEmailsBons.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblEmailsMaus
            // 
            this.lblEmailsMaus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblEmailsMaus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEmailsMaus.Location = new System.Drawing.Point(327, 62);
            this.lblEmailsMaus.Name = "lblEmailsMaus";
            this.lblEmailsMaus.Size = new System.Drawing.Size(154, 23);
            this.lblEmailsMaus.TabIndex = 0;
            this.lblEmailsMaus.Text = "[trad]Emails maus:";
            this.lblEmailsMaus.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // tabGraph
            // 
            this.tabGraph.AttachedControl = this.superTabControlPanelGraph;
            this.tabGraph.GlobalItem = false;
            this.tabGraph.Image = global::VerificadorEmail.Properties.Resources.pie;
            this.tabGraph.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tabGraph.Name = "tabGraph";
            this.tabGraph.Text = "[trad]Report";
            // 
            // lblPagerMensagem
            // 
            this.lblPagerMensagem.Name = "lblPagerMensagem";
            this.lblPagerMensagem.PaddingLeft = 10;
            this.lblPagerMensagem.PaddingRight = 10;
            // 
            // progressBarStatus
            // 
            this.progressBarStatus.BackStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarStatus.ChunkGradientAngle = 0F;
            this.progressBarStatus.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
            this.progressBarStatus.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.progressBarStatus.Name = "progressBarStatus";
            this.progressBarStatus.RecentlyUsed = false;
            this.progressBarStatus.Visible = false;
            // 
            // statusBar
            // 
            this.statusBar.AccessibleDescription = "DotNetBar Bar (statusBar)";
            this.statusBar.AccessibleName = "DotNetBar Bar";
            this.statusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.statusBar.AntiAlias = true;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.statusBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblMsg});
            this.statusBar.Location = new System.Drawing.Point(0, 558);
            this.statusBar.Name = "statusBar";
            this.statusBar.PaddingBottom = 4;
            this.statusBar.PaddingLeft = 10;
            this.statusBar.PaddingRight = 10;
            this.statusBar.PaddingTop = 4;
            this.statusBar.Size = new System.Drawing.Size(1115, 23);
            this.statusBar.Stretch = true;
            this.statusBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.statusBar.TabIndex = 10;
            this.statusBar.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Text = "labelItem1";
            // 
            // timerGraph
            // 
            this.timerGraph.Enabled = true;
            this.timerGraph.Interval = 3000;
            this.timerGraph.Tick += new System.EventHandler(this.timerGraph_Tick);
            // 
            // buttonItem1
            // 
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            // 
            // timerWatchDog
            // 
            this.timerWatchDog.Enabled = true;
            this.timerWatchDog.Interval = 3000;
            this.timerWatchDog.Tick += new System.EventHandler(this.timerWatchDog_Tick);
            // 
            // VerificadorControl
            // 
            this.AllowDrop = true;
            this.Controls.Add(this.panelVerificador);
            this.DoubleBuffered = true;
            this.Name = "VerificadorControl";
            this.Size = new System.Drawing.Size(1115, 581);
            ((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
            this.panelVerificador.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
            this.superTabControl1.ResumeLayout(false);
            this.superTabControlPanel1.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelMonitor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.integerInputThreads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.integerInputTimeOut)).EndInit();
            this.panelPager.ResumeLayout(false);
            this.superTabControlPanelGraph.ResumeLayout(false);
            this.panelGraphTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar toolBar;
        private DevComponents.DotNetBar.ButtonItem tsbVarificar;
        private DevComponents.DotNetBar.ButtonItem tsbVerificarSucesso;
        private DevComponents.DotNetBar.ButtonItem tsbVerificarFalharam;
        private DevComponents.DotNetBar.ButtonItem tsbVerificarTodos;
        private DevComponents.DotNetBar.ButtonItem tsbParar;
        private DevComponents.DotNetBar.ButtonItem tsbImportar;
        private DevComponents.DotNetBar.ButtonItem tsbArquivoTexto;
        private DevComponents.DotNetBar.ButtonItem tsbArquivoCSV;
        private DevComponents.DotNetBar.ButtonItem tsbAccess;
        private DevComponents.DotNetBar.ButtonItem tsbOutlook;
        private DevComponents.DotNetBar.ButtonItem tsbExcel;
        private DevComponents.DotNetBar.ButtonItem tsbOpenOffice;
        private DevComponents.DotNetBar.ButtonItem tsbBancoDados;
        private DevComponents.DotNetBar.ButtonItem tsbScanMailOkt;
        private DevComponents.DotNetBar.ButtonItem tsbExportar;
        private DevComponents.DotNetBar.ButtonItem tsbExportarSucesso;
        private DevComponents.DotNetBar.ButtonItem tsbExportarFAlharam;
        private DevComponents.DotNetBar.ButtonItem tsbExportarTodos;
        private DevComponents.DotNetBar.ButtonItem tsbLimparLIsta;
        private DevComponents.DotNetBar.ButtonItem tsblimparListaSucesso;
        private DevComponents.DotNetBar.ButtonItem tsblimparListaFalharam;
        private DevComponents.DotNetBar.ButtonItem tsbAjuda;
        private DevComponents.DotNetBar.ButtonItem tsbRegras;
        private DevComponents.DotNetBar.ButtonItem tsbContato;
        private DevComponents.DotNetBar.ButtonItem tsbAjudaNaWeb;
        private DevComponents.DotNetBar.ButtonItem tsbSobre;
        private DevComponents.DotNetBar.ButtonItem tsbScanMailFb;
        private System.Windows.Forms.Panel panelVerificador;
        private System.Windows.Forms.ImageList imageListStatus;
        private DevComponents.DotNetBar.ButtonItem btnLimparTodos;
        private DevComponents.DotNetBar.ButtonItem btnImportarGoogleSpreadSheet;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGrid;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem editarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem adicionarUmEmailToolStripMenuItem;
        private DevComponents.DotNetBar.ButtonItem tsbAddSingleEmail;
        private DevComponents.DotNetBar.ButtonItem tsbRepetirComProblemas;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelMonitor;
        private DevComponents.DotNetBar.ButtonX btnFirst;
        private DevComponents.DotNetBar.ButtonX btnPrevius;
        private DevComponents.DotNetBar.ButtonX btnLast;
        private DevComponents.DotNetBar.ButtonX btnNext;
        private DevComponents.DotNetBar.LabelX lblPages;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPagina;
        private System.Windows.Forms.Panel panelPager;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanelGraph;
        private DevComponents.DotNetBar.SuperTabItem tabGraph;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.SuperTabItem tabEmails;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.Timer timerGraph;
        private DevComponents.DotNetBar.Bar statusBar;
        private DevComponents.DotNetBar.LabelItem lblMsg;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private System.Windows.Forms.Panel panelGraphTitle;
        private DevComponents.DotNetBar.LabelX lblTotal;
        private DevComponents.DotNetBar.LabelX lblVerificados;
        private DevComponents.DotNetBar.LabelX lblEmailsBons;
        private DevComponents.DotNetBar.LabelX lblEmailsMaus;
        private DevComponents.DotNetBar.LabelX lblTitulo;
        private DevComponents.DotNetBar.LabelX lblNumEmailsTotal;
        private DevComponents.DotNetBar.LabelX lblNumEmailsVerificados;
        private DevComponents.DotNetBar.LabelX lblNumEmailsMals;
        private DevComponents.DotNetBar.LabelX lblNumEmailsBons;
        private System.Windows.Forms.Timer timerWatchDog;
        private DevComponents.DotNetBar.ButtonItem tsbValidar;
        private DevComponents.DotNetBar.LabelItem lblPagerMensagem;
        private DevComponents.DotNetBar.ProgressBarItem progressBarStatus;
        private DevComponents.Editors.IntegerInput integerInputTimeOut;
        private DevComponents.DotNetBar.LabelX lblConexoes;
        private DevComponents.Editors.IntegerInput integerInputThreads;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonItem btnFromDomain;
        private System.Windows.Forms.DataGridViewImageColumn StatusColmun;
    }
}
