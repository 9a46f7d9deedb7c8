/*
 * A modal dialog that asks for one line of text, with domain suggestions drawn from the designer's
 * autocomplete list. The constructor sets the title and label and then applies translated button
 * texts. On OK or Enter, a non-empty entry is stored in Input and the dialog closes with OK. An
 * empty entry closes it with Cancel and leaves Input unchanged.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace VerificadorEmails
{
    public partial class FromDomainPopup : DevComponents.DotNetBar.Office2007Form
    {
        public string Input { get; set; }

        System.Resources.ResourceManager rm = new System.Resources.ResourceManager("VerificadorEmail.traducao.global",
        System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Button texts come from the "global" resource set under the keys "aplicar" and
        /// "Cancelar"; they replace the designer's fixed texts.
        /// </summary>
        private void traduzir()
        {
            btnOk.Text = rm.GetString("aplicar");
            btnCancel.Text = rm.GetString("Cancelar");

        }
        public void setTitulo(string text)
        {
            lblTitulo.Text = text;
        }
        public void setLabelTextBox(string text)
        {
            lblTextBox.Text = text;
        }
        private System.ComponentModel.IContainer components = null;

        public FromDomainPopup(string titulo, string label)
        {
            InitializeComponent();

            this.Text = titulo;
            lblTitulo.Text = titulo;
            lblTextBox.Text = label;

            // Runs after InitializeComponent, because the buttons must exist before their texts
            // can be set.
            traduzir();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only length is checked, so a single space counts as input and is returned as typed.
            if (textBoxX1.Text.Length > 0)
            {
                Input = textBoxX1.Text;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }

            Close();
        }

        private void textBoxX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter reuses the OK handler; that handler ignores its arguments, so passing null
                // is harmless.
                btnOk_Click(this, null);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
