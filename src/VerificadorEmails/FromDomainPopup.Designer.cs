namespace VerificadorEmails
{
    partial class FromDomainPopup
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FromDomainPopup));
            this.lblTitulo = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.lblTextBox = new DevComponents.DotNetBar.LabelX();
            this.panel = new DevComponents.DotNetBar.PanelEx();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitulo
            // 
            this.lblTitulo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.Location = new System.Drawing.Point(4, 32);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(318, 26);
            this.lblTitulo.TabIndex = 16;
            this.lblTitulo.Text = "[Digite o domínio]";
            this.lblTitulo.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOk.Image = global::VerificadorEmail.Properties.Resources.apply;
            this.btnOk.Location = new System.Drawing.Point(121, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Aplicar";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblTextBox
            // 
            this.lblTextBox.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTextBox.Location = new System.Drawing.Point(4, 76);
            this.lblTextBox.Name = "lblTextBox";
            this.lblTextBox.Size = new System.Drawing.Size(53, 23);
            this.lblTextBox.TabIndex = 14;
            this.lblTextBox.Text = "[Domínio:]";
            this.lblTextBox.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // panel
            // 
            this.panel.CanvasColor = System.Drawing.SystemColors.Control;
            this.panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panel.Controls.Add(this.textBoxX1);
            this.panel.Controls.Add(this.lblTextBox);
            this.panel.Controls.Add(this.lblTitulo);
            this.panel.Controls.Add(this.btnCancel);
            this.panel.Controls.Add(this.btnOk);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(325, 166);
            this.panel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panel.Style.GradientAngle = 90;
            this.panel.TabIndex = 22;
            // 
            // textBoxX1
            // 
            // 
            // 
            // 
            this.textBoxX1.AutoCompleteCustomSource.AddRange(new string[] {
            "5diretos.com.br",
            "aabb.com.br",
            "afitec.com.br",
            "agenciaguadalupe.com",
            "agenciaguanabara.com",
            "agenciaimagine.com",
            "agenciainterativ.com.br",
            "agenciaklass.com.br",
            "agenciam.com.br",
            "agenciasp.com",
            "agenciawdois.com.br",
            "airmarketing.com.br",
            "airplan.com.br",
            "pessoa01.example",
            "pessoa02.example",
            "alphaempreendimentos.com",
            "alphaki.com",
            "ambev.com.br",
            "amphoratravel.com",
            "pessoa03.example",
            "antonello.com.br",
            "aol.com",
            "aprobatum.com.br",
            "aquadive.com.br",
            "pessoa04.example",
            "pessoa05.example",
            "assistecinformatica.net",
            "att.net",
            "avental10.com.br",
            "aw2.com.br",
            "axemoi.com.br",
            "ayhoo.com",
            "baladalegal.com.br",
            "balagil.com.br",
            "balasgil.com.br",
            "bandamp3.com.br",
            "barallgusto.com.br",
            "belittle.com.br",
            "bellsouth.net",
            "pessoa06.example",
            "bichodepano.com.br",
            "bnb.gov.br",
            "bodhgaya.com.br",
            "boipebatur.com.br",
            "bol.com.br",
            "bonfapapelaria.com.br",
            "brainstormconsultorias.com",
            "brfree.com.br",
            "brmu.com.br",
            "brturbo.com",
            "brturbo.com.br",
            "pessoa07.example",
            "caft.com.br",
            "campcursos.com.br",
            "cati.com.br",
            "cdlvirtual.com.br",
            "cedres.com.br",
            "cepeduc.com",
            "cesabb.com.br",
            "chalezinho.com",
            "chequeteatro.com.br",
            "ciadosespetinhos.com.br",
            "cidademarketing.com.br",
            "cinthetur.com.br",
            "citwar.com.br",
            "claro.com.br",
            "pessoa08.example",
            "click21.com.br",
            "clickaderia.com.br",
            "clickon.com.br",
            "cliquecosmeticos.com",
            "clubedorio.com.br",
            "cocevvil.com.br",
            "codimuc.com.br",
            "comcentral.com.br",
            "conexaosound.com.br",
            "connectsantos.com.br",
            "consultordeempresas.com.br",
            "contax.net.br",
            "controlp.com.br",
            "coracaosertanejo.com.br",
            "corporativabrasil.com.br",
            "creationhost.com.br",
            "csjb.com.br",
            "ctieducar.com.br",
            "pessoa09.example",
            "pessoa10.example",
            "dentistasemdor.odo.br",
            "pessoa11.example",
            "descontomg.com.br",
            "designerjunior.com",
            "dfsolucoes.com.br",
            "pessoa12.example",
            "pessoa13.example",
            "pessoa14.example",
            "donartesano.com.br",
            "driveimoveis.com.br",
            "drmetas.com.br",
            "dsi.inf.br",
            "dwtgroup.com",
            "vendor.example",
            "ecportal.com.br",
            "edgus.com.br",
            "eiol.com.br",
            "electrolux.com.br",
            "email.com",
            "email.com.br",
            "empreendedornaweb.com",
            "entertainments-news.org",
            "enterworld.com.br",
            "epocacosmeticos.com.br",
            "espacoviprio.com.br",
            "estadao.com.br",
            "estudiocultural.com.br",
            "eurocorp.com.br",
            "evci.com.br",
            "expertadnt.com",
            "f3e.com.br",
            "facebookmail.com",
            "faeso.edu.br",
            "fan.net",
            "fate.edu.br",
            "feb.br",
            "felivel.com.br",
            "feverclick.com.br",
            "fiscolegis.com.br",
            "fizcomunicacao.com",
            "flexibase.com.br",
            "fmaconsulting.com.br",
            "fpmt.com.br",
            "fresherdreamjob.com",
            "ftec.com.br",
            "funcionalcard.com.br",
            "fuzue.net",
            "gabrieltelecom.com.br",
            "gdw.com.br",
            "geniaal.com.br",
            "geth.com.br",
            "pessoa15.example",
            "pessoa16.example",
            "girourbano.com.br",
            "globo.com",
            "gmail.com",
            "gmx.at",
            "pessoa17.example",
            "grupoaaldeia.com.br",
            "grupobase.com.br",
            "grupomagic.com.br",
            "grupomais.com",
            "gruponetcampos.com",
            "gtset.com.br",
            "guaru.net",
            "guiafazeracontecer.com.br",
            "guianovafriburgo.com",
            "haysamsit.com.br",
            "hcor.com.br",
            "hhotmail.com",
            "hostserver.com.br",
            "hotmail.co.uk",
            "hotmail.com",
            "hotmail.com.br",
            "hotmail.it",
            "hotmarketing.com.br",
            "houtree.com.br",
            "hpgmusic.com.br",
            "pessoa18.example",
            "i20.com.br",
            "ibest.com.br",
            "icmp.com.br",
            "icone-rio.com.br",
            "iconemarketing.com.br",
            "idealforros.com.br",
            "idealtechnology.com.br",
            "idolsystems.info",
            "ig.com.br",
            "imagedesign.com.br",
            "imovile.com",
            "infinito.it",
            "inmeta.com.br",
            "innovaprime.com.br",
            "intelectorecords.com",
            "inteligweb.com.br",
            "intermalta.com.br",
            "investimovelrs.com.br",
            "investtop.com.br",
            "itaperunaonline.com.br",
            "itelefonica.com.br",
            "ivenda.com",
            "jacarevitaminas.com.br",
            "jfbuscaki.com.br",
            "pessoa19.example",
            "pessoa20.example",
            "pessoa21.example",
            "k2designweb.com.br",
            "kariocaimoveis.com.br",
            "kaza.art.br",
            "kpn.net.br",
            "la2comunicacao.com.br",
            "lamarketing.com.br",
            "laposte.net",
            "ledercorretora.com.br",
            "libero.it",
            "licx.com.br",
            "lightingnow.com.br",
            "limaverde.com.br",
            "live.co.uk",
            "live.com",
            "live.fr",
            "live.nl",
            "lordking.com.br",
            "pessoa22.example",
            "lulipratas.com.br",
            "mac.com",
            "magazinecultural.com.br",
            "magnomsolutions.com",
            "mais.art.br",
            "malocamidia.com.br",
            "manufaturadacultura.art.br",
            "mapmix.com.br",
            "pessoa23.example",
            "mariafuxico.com",
            "masterlinebrasil.com.br",
            "pessoa24.example",
            "mbtecinformatica.com.br",
            "me.com",
            "medical.com.br",
            "megamamao.com",
            "melevatur.com.br",
            "mercadodabeleza.com.br",
            "meubazar.com.br",
            "microcopa.com.br",
            "midiaglobal.net",
            "mili.com.br",
            "mimu.com",
            "mineirinhauai.com.br",
            "mixersbrasil.com.br",
            "montel.com.br",
            "msn.com",
            "multiplacom.com",
            "mytool.com.br",
            "nabrasagrill.com.br",
            "nairobi1.com.br",
            "napalavra.com.br",
            "neovia.com.br",
            "netlegis.com.br",
            "netpoint.com.br",
            "neuf.fr",
            "newage.com.br",
            "newpromotion.com.br",
            "noivacoletiva.com.br",
            "noklike.info",
            "ntds.com.br",
            "ocupom.com.br",
            "oi.com.br",
            "oiaboiada.com.br",
            "olhodesogra.com.br",
            "olivermedia.com.br",
            "omegacallcenter.com.br",
            "on3w.com.br",
            "ongmundonovo.org.br",
            "orcaeventos.com",
            "oxycer.com",
            "oxygendigital.com.br",
            "pagodedobom.com.br",
            "parque.net.br",
            "pbrandingbrasil.com",
            "pbwmarketing.com.br",
            "pilao.net",
            "pimpao.com.br",
            "pimpo.com.br",
            "pintban.com.br",
            "plandigital.com.br",
            "playarte.com.br",
            "plughost.com.br",
            "podiumsom.com.br",
            "pop.com.br",
            "portalabre.com.br",
            "portaldascamisetas.com.br",
            "portalfox.com.br",
            "posterfilmes.com.br",
            "potpourri.com.br",
            "pracadosuco.com.br",
            "praes.com.br",
            "preparacaofisica.com",
            "proartedigital.com.br",
            "prospectweb.com.br",
            "qatar.io",
            "quizweb.com.br",
            "r18.com.br",
            "r7.com",
            "rdms.fr",
            "rdtreinamentos.com.br",
            "realmarket.com.br",
            "reals.com.br",
            "recifesites.com",
            "redetamoio.com.br",
            "rediffmail.com",
            "regenciafm.com.br",
            "renatoimoveisgo.com.br",
            "right.com.br",
            "riosampa.com.br",
            "rj.senac.br",
            "rjn.com.br",
            "rm2.com.br",
            "pessoa25.example",
            "roxpublicidade.com.br",
            "rs1.com.br",
            "rsjg.com",
            "rsquareanalytics.com",
            "safiradigital.com.br",
            "santangelo.adm.br",
            "sapo.pt",
            "pessoa26.example",
            "sentidosul.com.br",
            "sercomtel.com.br",
            "sergw.com",
            "smarttarget.com.br",
            "snm.net.br",
            "solariscursos.com.br",
            "solpoliticos.com.br",
            "somatorio.com.br",
            "sonoplay.com.br",
            "sosdedetizadora.com.br",
            "stahls.com.br",
            "starcommerce.com.br",
            "starnaweb.com.br",
            "starsnet.com.br",
            "stemac.com.br",
            "stetnet.com.br",
            "sti-cs.net",
            "stocktradingrobots.info",
            "sunetime.com",
            "superdownloads.com.br",
            "supervideoaulas.com",
            "suplementosgarner.com.br",
            "swsnet.com.ve",
            "tecnojabur.com.br",
            "tecnowebsites.com.br",
            "tempoveiculos.net.br",
            "terra.com.br",
            "tesk.com.br",
            "thebytehouse.info",
            "thefunkyboulevards.com",
            "pessoa27.example",
            "thinvestimentos.com",
            "totvs.com.br",
            "touristiamo.com",
            "toyotasulpar.com.br",
            "tradingschool.com.br",
            "tudodecao.com.br",
            "tudofacil.net",
            "tvguia.com.br",
            "unibanco.com.br",
            "uniquenet.com.br",
            "univ-angers.fr",
            "uol.com.br",
            "upvirtual.com.br",
            "usp.br",
            "uva.br",
            "uvv.br",
            "vaicer.com",
            "veloxmail.com.br",
            "viablu.com.br",
            "viadiretanet.com.br",
            "vialivros.com.br",
            "vipvendas.com.br",
            "virtualagenciaturismo.com.br",
            "virtuapro.com.br",
            "virtues.com",
            "vivaideia.com",
            "vn.com.br",
            "vpbrasil.com.br",
            "wanadoo.fr",
            "webconecte.com.br",
            "webmidiabahia.com",
            "whiskeriabrasil.com.br",
            "wqg.com.br",
            "xpectron.com.br",
            "yahoo.co.uk",
            "yahoo.com",
            "yahoo.com.br",
            "yahoo.it",
            "ymail.com",
            "z3web.com.br",
            "zensolutions.info",
            "zipmail.com.br"});
            this.textBoxX1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxX1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            // 
            // 
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.textBoxX1.Location = new System.Drawing.Point(63, 79);
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(224, 20);
            this.textBoxX1.TabIndex = 0;
            this.textBoxX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxX1_KeyDown);
            // 
            // FromDomainPopup
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(325, 166);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FromDomainPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AddLink";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblTitulo;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        private DevComponents.DotNetBar.LabelX lblTextBox;
        private DevComponents.DotNetBar.PanelEx panel;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
    }
}
