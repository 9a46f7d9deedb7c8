/*
 * A dialog that loads tabular data from a file, a DSN object, an Access table or a DataTable
 * handed in, previews it in a grid, and lets the user choose which column holds e-mail addresses.
 * On OK, the table and the zero-based column index go to the VerificadorControl's salvaEmails.
 * carregaDados starts a worker thread running carregaDadosLinha and blocks the UI thread with the
 * modal WorkingForm. The worker replaces the shared table field, refreshes the grid and the column
 * combo through helpers that marshal onto the UI thread, and closes the WorkingForm in its finally
 * block.
 */
namespace VerificadorEmails
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using GemBox.Spreadsheet;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Threading;
    using System.Windows.Forms;
    using VerificadorEmail;

    public class Importar : Office2007Form
    {
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// This field is written by the worker thread in carregaDadosLinha and read on the UI
        /// thread by carregaDadosNoGrid and btnOk_Click. It starts empty, and the DataTable
        /// constructor replaces it.
        /// </summary>
        private System.Data.DataTable table = new System.Data.DataTable();
        /// <summary>
        /// carregaDados shows this modally, and the worker's finally block closes it.
        /// </summary>
        public WorkingForm working = new WorkingForm();
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel6;
        private DataGridViewX dataGridView1;
        private ButtonX btnCancelar;
        private ButtonX btnOk;
        private ComboBoxEx cboColunaComEmail;
        private LabelX label1;
        private LabelX label2;
        private LabelX lblDescricao;
        private System.Windows.Forms.Panel panelExcel;
        private ComboBoxEx cboPlanilha;
        private LabelX lblSelecionePlanilha;
        private CheckBoxX chkExibirTodosRegistros;
        private CheckBoxX chkExibirSo30;
        private System.Windows.Forms.Panel panelSeparadorCAmpo;
        private ComboBoxEx cboSeparadorCampo;
        private ComboItem comboItem1;
        private ComboItem comboItem2;
        private ComboItem comboItem3;
        private LabelX lblSeparadorCAmpo;
        private PanelEx panelEx1;
        private System.Collections.Generic.List<string> colunas = new System.Collections.Generic.List<string>();
        /// <summary>
        /// This chooses the loader in carregaDadosLinha and decides which option panel
        /// Importar_Load makes visible.
        /// </summary>
        private tipoArquivoImportar tp;
        /// <summary>
        /// btnOk_Click passes the loaded table and the chosen column to this control.
        /// </summary>
        private VerificadorEmail.VerificadorControl eForm;
        /// <summary>
        /// This is the resource lookup for every translated caption and for the error messages
        /// shown while loading.
        /// </summary>
        private ResourceManager rm = new ResourceManager("VerificadorEmail.traducao.global", Assembly.GetExecutingAssembly());
        /// <summary>
        /// The constructors set different data sources: a file or database path here, or dsn or
        /// access below. Each constructor sets only the ones it receives.
        /// </summary>
        private string caminhoArquivo;
        private DSN dsn;
        private Access access;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The worker thread calls this, so when InvokeRequired is true, Items.Clear is run on the
        /// UI thread through Invoke.
        /// </summary>
        private void limpaCboColunaComEmail()
        {
            if (this.cboColunaComEmail.InvokeRequired)
            {
                MethodInvoker caller = new MethodInvoker(this.cboColunaComEmail.Items.Clear);
                this.cboColunaComEmail.Invoke(caller);
            }
            else
            {
                this.cboColunaComEmail.Items.Clear();
            }
        }

        /// <summary>
        /// Off the UI thread, this method re-invokes itself through Invoke with the same index. On
        /// the UI thread, the assignment raises SelectedIndexChanged, which updates the OK button.
        /// </summary>
        public void setSelectedItemCboColunaComEmail(int valor)
        {
            if (this.cboColunaComEmail.InvokeRequired)
            {
                setSelectedItemCboColunaComEmailCallback callback = new setSelectedItemCboColunaComEmailCallback(this.setSelectedItemCboColunaComEmail);
                this.cboColunaComEmail.Invoke(callback, new object[] { valor });
            }
            else
            {
                this.cboColunaComEmail.SelectedIndex = valor;
            }
        }

        /// <summary>
        /// This marshals the same way, so the worker thread can fill the combo one column name at a
        /// time.
        /// </summary>
        public void addItemCboColunaComEmail(string strItem)
        {
            if (this.cboColunaComEmail.InvokeRequired)
            {
                addItemCboColunaComEmailCallback callback = new addItemCboColunaComEmailCallback(this.addItemCboColunaComEmail);
                this.cboColunaComEmail.Invoke(callback, new object[] { strItem });
            }
            else
            {
                this.cboColunaComEmail.Items.Add(strItem);
            }
        }

        /// <summary>
        /// This re-invokes itself on the grid when the call arrives from the worker thread, so the
        /// binding always happens on the UI thread.
        /// </summary>
        public void setDataSourceDataGridView(object valor)
        {
            if (this.cboColunaComEmail.InvokeRequired)
            {
                setDataSourceCallback callback = new setDataSourceCallback(this.setDataSourceDataGridView);
                this.dataGridView1.Invoke(callback, new object[] { valor });
            }
            else
            {
                this.dataGridView1.DataSource = valor;
            }
        }

        private void cboColunaComEmail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 is the "Selecione" prompt, so OK is enabled only for index 1 or above. An
            // index of 0 or -1 leaves it disabled.
            this.btnOk.Enabled = this.cboColunaComEmail.SelectedIndex > 0;
            this.btnOk.Focus();
        }

        private void cboPlanilha_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This reloads the chosen worksheet. For Excel, OpenOffice and XML, carregaDadosLinha
            // ignores the CSV type and passes CommaDelimited.
            this.carregaDados(this.cboPlanilha.SelectedIndex, CsvType.TabDelimited);
            this.cboColunaComEmail.Focus();
        }

        private void chkExibirSo30_CheckedChanged(object sender, EventArgs e)
        {
            // This only re-binds the already loaded table with or without the 30-row limit.
            // Nothing is read again.
            this.carregaDadosNoGrid();
        }

        private void chkExibirTodosRegistros_CheckedChanged(object sender, EventArgs e)
        {
            this.carregaDadosNoGrid();
        }

        private void cboSeparadorCampo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index maps to a CsvType: 0 is comma, 1 is semicolon and 2 is tab. The
            // worksheet index stays 0, and any other index, such as -1, loads nothing.
            switch (this.cboSeparadorCampo.SelectedIndex)
            {
                case 0:
                    this.carregaDados(0, CsvType.CommaDelimited);
                    break;

                case 1:
                    this.carregaDados(0, CsvType.SemicolonDelimited);
                    break;

                case 2:
                    this.carregaDados(0, CsvType.TabDelimited);
                    break;
            }
            this.cboColunaComEmail.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Importar));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.dataGridView1 = new DataGridViewX();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkExibirTodosRegistros = new CheckBoxX();
            this.chkExibirSo30 = new CheckBoxX();
            this.btnCancelar = new ButtonX();
            this.btnOk = new ButtonX();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panelExcel = new System.Windows.Forms.Panel();
            this.cboPlanilha = new ComboBoxEx();
            this.lblSelecionePlanilha = new LabelX();
            this.cboColunaComEmail = new ComboBoxEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label2 = new LabelX();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblDescricao = new LabelX();
            this.label1 = new LabelX();
            this.panelSeparadorCAmpo = new System.Windows.Forms.Panel();
            this.cboSeparadorCampo = new ComboBoxEx();
            this.comboItem1 = new ComboItem();
            this.comboItem2 = new ComboItem();
            this.comboItem3 = new ComboItem();
            this.lblSeparadorCAmpo = new LabelX();
            this.panelEx1 = new PanelEx();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.dataGridView1.BeginInit();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelExcel.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            this.panelSeparadorCAmpo.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 114f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(754, 619);
            this.tableLayoutPanel1.TabIndex = 3;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 117);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new Size(748, 499);
            this.tableLayoutPanel2.TabIndex = 3;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = SystemColors.Window;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.ControlText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.ControlText;
            style.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = style;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.GridColor = Color.FromArgb(208, 215, 229);
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.Size = new Size(742, 443);
            this.dataGridView1.TabIndex = 1;
            this.panel2.Controls.Add(this.chkExibirTodosRegistros);
            this.panel2.Controls.Add(this.chkExibirSo30);
            this.panel2.Controls.Add(this.btnCancelar);
            this.panel2.Controls.Add(this.btnOk);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(3, 453);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(742, 43);
            this.panel2.TabIndex = 4;
            this.chkExibirTodosRegistros.BackgroundStyle.Class = "";
            this.chkExibirTodosRegistros.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExibirTodosRegistros.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkExibirTodosRegistros.Location = new Point(6, 20);
            this.chkExibirTodosRegistros.Name = "chkExibirTodosRegistros";
            this.chkExibirTodosRegistros.Size = new Size(456, 23);
            this.chkExibirTodosRegistros.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExibirTodosRegistros.TabIndex = 6;
            this.chkExibirTodosRegistros.Text = "[traduzir]Exibir todos os registros";
            this.chkExibirTodosRegistros.CheckedChanged += new EventHandler(this.chkExibirTodosRegistros_CheckedChanged);
            this.chkExibirSo30.BackgroundStyle.Class = "";
            this.chkExibirSo30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkExibirSo30.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkExibirSo30.Checked = true;
            this.chkExibirSo30.CheckState = CheckState.Checked;
            this.chkExibirSo30.CheckValue = "Y";
            this.chkExibirSo30.Location = new Point(7, 0);
            this.chkExibirSo30.Name = "chkExibirSo30";
            this.chkExibirSo30.Size = new Size(455, 23);
            this.chkExibirSo30.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkExibirSo30.TabIndex = 6;
            this.chkExibirSo30.Text = "[traduzir]Exibir Somente 30 registros";
            this.chkExibirSo30.CheckedChanged += new EventHandler(this.chkExibirSo30_CheckedChanged);
            this.btnCancelar.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancelar.Anchor = AnchorStyles.Right;
            this.btnCancelar.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancelar.Location = new Point(661, 9);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(75, 23);
            this.btnCancelar.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancelar.TabIndex = 5;
            this.btnCancelar.Text = "[traduzir]Cancelar";
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.Anchor = AnchorStyles.Right;
            this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new Point(580, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "[traduzir]OK";
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.panel6.BackColor = Color.Transparent;
            this.panel6.Controls.Add(this.panelExcel);
            this.panel6.Controls.Add(this.cboColunaComEmail);
            this.panel6.Controls.Add(this.panel3);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.panelSeparadorCAmpo);
            this.panel6.Dock = DockStyle.Fill;
            this.panel6.Location = new Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(748, 108);
            this.panel6.TabIndex = 4;
            this.panelExcel.Anchor = AnchorStyles.Right;
            this.panelExcel.Controls.Add(this.cboPlanilha);
            this.panelExcel.Controls.Add(this.lblSelecionePlanilha);
            this.panelExcel.Location = new Point(421, 75);
            this.panelExcel.Name = "panelExcel";
            this.panelExcel.Size = new Size(315, 36);
            this.panelExcel.TabIndex = 8;
            this.panelExcel.Visible = false;
            this.cboPlanilha.DisplayMember = "Text";
            this.cboPlanilha.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboPlanilha.FormattingEnabled = true;
            this.cboPlanilha.ItemHeight = 14;
            this.cboPlanilha.Location = new Point(180, 10);
            this.cboPlanilha.Name = "cboPlanilha";
            this.cboPlanilha.Size = new Size(123, 20);
            this.cboPlanilha.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboPlanilha.TabIndex = 7;
            this.cboPlanilha.SelectedIndexChanged += new EventHandler(this.cboPlanilha_SelectedIndexChanged);
            this.lblSelecionePlanilha.BackgroundStyle.Class = "";
            this.lblSelecionePlanilha.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSelecionePlanilha.Location = new Point(43, 9);
            this.lblSelecionePlanilha.Name = "lblSelecionePlanilha";
            this.lblSelecionePlanilha.Size = new Size(131, 23);
            this.lblSelecionePlanilha.TabIndex = 6;
            this.lblSelecionePlanilha.Text = "[traduzir]Planilha:";
            this.lblSelecionePlanilha.TextAlignment = StringAlignment.Far;
            this.cboColunaComEmail.DisplayMember = "Text";
            this.cboColunaComEmail.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboColunaComEmail.FormattingEnabled = true;
            this.cboColunaComEmail.ItemHeight = 14;
            this.cboColunaComEmail.Location = new Point(146, 85);
            this.cboColunaComEmail.Name = "cboColunaComEmail";
            this.cboColunaComEmail.Size = new Size(162, 20);
            this.cboColunaComEmail.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboColunaComEmail.TabIndex = 7;
            this.cboColunaComEmail.SelectedIndexChanged += new EventHandler(this.cboColunaComEmail_SelectedIndexChanged);
            this.panel3.Anchor = AnchorStyles.Top;
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.lblDescricao);
            this.panel3.Location = new Point(161, 9);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(410, 59);
            this.panel3.TabIndex = 0;
            this.label2.BackgroundStyle.Class = "";
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(71, 12);
            this.label2.Name = "label2";
            this.label2.Size = new Size(325, 23);
            this.label2.TabIndex = 1;
            this.label2.Text = "labelX1";
            this.pictureBox1.Anchor = AnchorStyles.None;
            this.pictureBox1.Image = VerificadorEmail.Properties.Resources.import48;
            this.pictureBox1.Location = new Point(0, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(55, 53);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.lblDescricao.BackgroundStyle.Class = "";
            this.lblDescricao.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDescricao.Location = new Point(71, 33);
            this.lblDescricao.Name = "lblDescricao";
            this.lblDescricao.Size = new Size(336, 23);
            this.lblDescricao.TabIndex = 6;
            this.lblDescricao.Text = "[traduzir]Selecione a coluna que contém os emails";
            this.label1.BackgroundStyle.Class = "";
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new Point(9, 82);
            this.label1.Name = "label1";
            this.label1.Size = new Size(131, 23);
            this.label1.TabIndex = 6;
            this.label1.Text = "[traduzir]Coluna com e-mail:";
            this.label1.TextAlignment = StringAlignment.Far;
            this.panelSeparadorCAmpo.Anchor = AnchorStyles.Right;
            this.panelSeparadorCAmpo.Controls.Add(this.cboSeparadorCampo);
            this.panelSeparadorCAmpo.Controls.Add(this.lblSeparadorCAmpo);
            this.panelSeparadorCAmpo.Location = new Point(452, 71);
            this.panelSeparadorCAmpo.Name = "panelSeparadorCAmpo";
            this.panelSeparadorCAmpo.Size = new Size(287, 36);
            this.panelSeparadorCAmpo.TabIndex = 9;
            this.panelSeparadorCAmpo.Visible = false;
            this.cboSeparadorCampo.DisplayMember = "Text";
            this.cboSeparadorCampo.DrawMode = DrawMode.OwnerDrawFixed;
            this.cboSeparadorCampo.FormattingEnabled = true;
            this.cboSeparadorCampo.ItemHeight = 14;
            this.cboSeparadorCampo.Items.AddRange(new object[] { this.comboItem1, this.comboItem2, this.comboItem3 });
            this.cboSeparadorCampo.Location = new Point(158, 14);
            this.cboSeparadorCampo.Name = "cboSeparadorCampo";
            this.cboSeparadorCampo.Size = new Size(123, 20);
            this.cboSeparadorCampo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cboSeparadorCampo.TabIndex = 7;
            this.cboSeparadorCampo.SelectedIndexChanged += new EventHandler(this.cboSeparadorCampo_SelectedIndexChanged);
            this.comboItem1.Text = "[td]Vírgula";
            this.comboItem2.Text = "[td]Ponto e vírgula";
            this.comboItem3.Text = "[td]Tab";
            this.lblSeparadorCAmpo.BackgroundStyle.Class = "";
            this.lblSeparadorCAmpo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSeparadorCAmpo.Location = new Point(0, 11);
            this.lblSeparadorCAmpo.Name = "lblSeparadorCAmpo";
            this.lblSeparadorCAmpo.Size = new Size(152, 23);
            this.lblSeparadorCAmpo.TabIndex = 6;
            this.lblSeparadorCAmpo.Text = "[traduzir]Separador de campo:";
            this.lblSeparadorCAmpo.TextAlignment = StringAlignment.Far;
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.tableLayoutPanel1);
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(754, 619);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 4;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(754, 619);
            this.Controls.Add(this.panelEx1);
            this.Icon = (Icon) resources.GetObject("$this.Icon");
            this.Name = "Importar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Importar";
            this.Load += new EventHandler(this.Importar_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.dataGridView1.EndInit();
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panelExcel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.panelSeparadorCAmpo.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This must run after InitializeComponent, because it overwrites the placeholder texts set
        /// there with resource strings.
        /// </summary>
        private void traduzir()
        {
            this.label2.Text = this.rm.GetString("ImportarEmails");
            this.label1.Text = this.rm.GetString("ColunaComE-mail");
            this.btnOk.Text = this.rm.GetString("OK");
            this.btnCancelar.Text = this.rm.GetString("Cancelar");
            this.lblSeparadorCAmpo.Text = this.rm.GetString("separadorCampo");
            this.comboItem1.Text = this.rm.GetString("virgula");
            this.comboItem2.Text = this.rm.GetString("pontoVirgula");
            this.comboItem3.Text = this.rm.GetString("tab");
            this.lblSelecionePlanilha.Text = this.rm.GetString("workSheet") + ":";
            this.lblDescricao.Text = this.rm.GetString("selecioneColunaComEmail");
            this.chkExibirSo30.Text = this.rm.GetString("exibindo30");
            this.chkExibirTodosRegistros.Text = this.rm.GetString("exibindoTudo");
        }

        /// <summary>
        /// This constructor is for file-based types whose source is a path.
        /// </summary>
        public Importar(tipoArquivoImportar tipo, VerificadorEmail.VerificadorControl ef, string path)
        {
            this.InitializeComponent();
            this.tp = tipo;
            this.eForm = ef;
            this.caminhoArquivo = path;
            this.traduzir();
        }

        public Importar(tipoArquivoImportar tipo, VerificadorEmail.VerificadorControl ef, DSN _dsn)
        {
            this.InitializeComponent();
            this.tp = tipo;
            this.eForm = ef;
            this.dsn = _dsn;
            this.traduzir();
        }

        /// <summary>
        /// An Access object is created only for the ACCESS type; for every other type, access stays
        /// null.
        /// </summary>
        public Importar(tipoArquivoImportar tipo, VerificadorEmail.VerificadorControl ef, string caminhodb, string connectionString, string tabela)
        {
            this.InitializeComponent();
            this.tp = tipo;
            this.eForm = ef;
            this.caminhoArquivo = caminhodb;
            if (tipo == tipoArquivoImportar.ACCESS)
            {
                this.access = new Access(connectionString, tabela);
            }
            this.traduzir();
        }

        public Importar(tipoArquivoImportar tipo, VerificadorEmail.VerificadorControl ef)
        {
            this.InitializeComponent();
            this.tp = tipo;
            this.eForm = ef;
            this.traduzir();
        }

        /// <summary>
        /// The table passed in replaces the empty one the field starts with and becomes the data that is
        /// shown and handed on when OK is clicked.
        /// </summary>
        public Importar(System.Data.DataTable dt, tipoArquivoImportar tipo, VerificadorEmail.VerificadorControl ef)
        {
            this.InitializeComponent();
            this.tp = tipo;
            this.table = dt;
            this.eForm = ef;
            this.traduzir();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// This runs on the worker thread with a CarregaDadosParametro. Example: a table with
        /// columns Nome and Email fills the combo with "Selecione", "Nome", "Email". Index 0 is
        /// selected, so OK stays disabled until Email (index 2) is picked. btnOk_Click then sends
        /// column 1.
        /// </summary>
        private void carregaDadosLinha(object parametros)
        {
            try
            {
                CarregaDadosParametro parametro = (CarregaDadosParametro) parametros;
                if (this.tp == tipoArquivoImportar.ACCESS)
                {
                    this.table = BancoDadosController.loadAccess(this.access);
                }
                else if (this.tp == tipoArquivoImportar.DSN)
                {
                    this.table = BancoDadosController.loadDSN(this.dsn);
                }
                else if (this.tp == tipoArquivoImportar.CSV)
                {
                    this.table = BancoDadosController.Excel_Csv_openOficce_Texto_Xml(this.caminhoArquivo, this.tp, parametro.workSheetIndex, parametro.csvTp);
                }
                else if ((this.tp == tipoArquivoImportar.EXCEL) || (this.tp == tipoArquivoImportar.OPENOFFICE) || (this.tp == tipoArquivoImportar.XML))
                {
                    this.table = BancoDadosController.Excel_Csv_openOficce_Texto_Xml(this.caminhoArquivo, this.tp, parametro.workSheetIndex, CsvType.CommaDelimited);
                }
                // This is called from the worker thread. The binding itself goes through
                // setDataSourceDataGridView, which marshals to the UI thread.
                this.carregaDadosNoGrid();
                this.colunas.Clear();
                this.limpaCboColunaComEmail();
                int count = 0;
                // If the loader left table null, Columns throws. The user is warned and Close is
                // called, count stays 0, and only the prompt item is added.
                try
                {
                    count = this.table.Columns.Count;
                }
                catch (Exception)
                {
                    CaixaMessangem.Show(this.rm.GetString("NaoFoiPossívelImportarOsDados"), this.rm.GetString("ocorreuumErro"), eTaskDialogIcon.DialogWarning, eTaskDialogButton.Ok);
                    this.Close();
                }
                this.addItemCboColunaComEmail(this.rm.GetString("Selecione"));
                for (int i = 0; i < count; i++)
                {
                    this.addItemCboColunaComEmail(this.table.Columns[i].ColumnName);
                }
                // A single-column table is preselected at index 1, which is column 0, so OK is
                // enabled at once through SelectedIndexChanged.
                if (count == 1)
                {
                    this.setSelectedItemCboColunaComEmail(1);
                }
                else
                {
                    this.setSelectedItemCboColunaComEmail(0);
                }
                // The Columns collection is enumerated on the worker thread, and each AutoSizeMode
                // change is marshalled to the UI thread. DisplayedCells sizes each column only to
                // the rows currently on screen.
                foreach (DataGridViewColumn column in this.dataGridView1.Columns)
                {
                    if (this.dataGridView1.InvokeRequired)
                    {
                        this.dataGridView1.Invoke(new Action(delegate ()
                        {
                            column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        }));
                    }
                    else
                    {
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                    }
                }
            }
            catch (Exception erro)
            {
                // Any other failure while loading or binding is shown as a warning instead of
                // ending the thread.
                CaixaMessangem.Show(erro.Message, this.rm.GetString("ocorreuumErro"), eTaskDialogIcon.DialogWarning, eTaskDialogButton.Ok);
            }
            finally
            {
                // Closing the wait form releases the ShowDialog call in carregaDados. Without
                // this, the dialog would stay blocked after an error.
                this.working.fechar();
            }
        }

        private void carregaDados(int workSheetIndex = 0, CsvType csvTp = CsvType.TabDelimited)
        {
            CarregaDadosParametro parameter = new CarregaDadosParametro(workSheetIndex, csvTp);
            ParameterizedThreadStart start = new ParameterizedThreadStart(this.carregaDadosLinha);
            // The thread takes VerificadorControl.ci as its UI culture, so rm.GetString calls on
            // the worker return the same language as the rest of the interface.
            new Thread(start) { CurrentUICulture = VerificadorEmail.VerificadorControl.ci }.Start(parameter);
            // ShowDialog blocks here until the worker calls working.fechar() in its finally block. This
            // keeps the user from touching the dialog while data is loading, and the call only
            // returns once the table has been reloaded.
            this.working.ShowDialog();
        }

        /// <summary>
        /// The cursor and disabled buttons cover the time salvaEmails takes to run. Setting
        /// DialogResult ends a modal ShowDialog on this form.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.btnCancelar.Enabled = false;
            this.btnOk.Enabled = false;
            if (this.cboColunaComEmail.SelectedIndex >= 0)
            {
                // The minus one removes the prompt item at index 0. Combo index 2 becomes table
                // column 1.
                this.eForm.salvaEmails(this.table, this.cboColunaComEmail.SelectedIndex - 1);
            }
            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.OK;
            this.Hide();
        }

        /// <summary>
        /// This returns dt itself when dt is null or has at most rowCount rows. Otherwise it
        /// returns a new table with the same schema and the first rowCount rows. Example: 100 rows
        /// with rowCount 30 gives rows 0 to 29, while 20 rows gives back the same instance.
        /// </summary>
        public static System.Data.DataTable SelectTopFrom(System.Data.DataTable dt, int rowCount)
        {
            if ((dt != null) && (dt.Rows.Count > rowCount))
            {
                System.Data.DataTable table = dt.Clone();
                for (int i = 0; i < rowCount; i++)
                {
                    table.ImportRow(dt.Rows[i]);
                }
                return table;
            }
            return dt;
        }

        private void carregaDadosNoGrid()
        {
            // Only the preview is cut to 30 rows; btnOk_Click still passes the full table.
            if (this.chkExibirSo30.Checked)
            {
                this.setDataSourceDataGridView(SelectTopFrom(this.table, 30));
            }
            else
            {
                this.setDataSourceDataGridView(this.table);
            }
        }

        /// <summary>
        /// The first load uses sheet 0 and a tab separator, even though the separator combo starts
        /// with no selection. Because carregaDados blocks until loading ends, the worksheet list is
        /// read only after the first load has finished.
        /// </summary>
        private void Importar_Load(object sender, EventArgs e)
        {
            this.carregaDados(0, CsvType.TabDelimited);
            this.panelExcel.Visible = (this.tp == tipoArquivoImportar.EXCEL) || (this.tp == tipoArquivoImportar.OPENOFFICE);
            this.panelSeparadorCAmpo.Visible = this.tp == tipoArquivoImportar.CSV;
            if (this.panelExcel.Visible)
            {
                this.cboPlanilha.Items.Clear();
                this.cboPlanilha.Items.AddRange(BancoDadosController.WorkSheets);
            }
        }

        /// <summary>
        /// This signature matches addItemCboColunaComEmail, so the method can re-invoke itself
        /// through Control.Invoke; the two delegates below do the same for their helpers.
        /// </summary>
        private delegate void addItemCboColunaComEmailCallback(string strItem);

        private delegate void setDataSourceCallback(object valor);

        private delegate void setSelectedItemCboColunaComEmailCallback(int valor);
    }
}
