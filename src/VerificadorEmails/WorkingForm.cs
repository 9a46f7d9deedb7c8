using System;
using System.Drawing;
using System.Windows.Forms;

namespace VerificadorEmails
{
    /// <summary>
    /// Modal progress dialog driven from worker threads. The worker is started before ShowDialog,
    /// so every setter and fechar only store their value under the lock; the values reach the
    /// controls on the UI thread, and a fechar that comes before the dialog is visible is kept
    /// until it is.
    /// </summary>
    public class WorkingForm : Form
    {
        public static volatile bool isPopUpWornkigCanceled = false;

        private Label lblTexto = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private Button btnCancelar = new Button();

        private object locker = new object();
        private string texto = string.Empty;
        private bool interrompivel, barraVisivel, mostrando, fecharPendente, atualizando;
        private int maximo = 100, valor;

        public WorkingForm()
        {
            ClientSize = new Size(360, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            lblTexto.SetBounds(12, 12, 336, 24);
            progressBar.SetBounds(12, 42, 336, 20);
            btnCancelar.SetBounds(273, 72, 75, 26);
            btnCancelar.Text = "Cancel";
            btnCancelar.Click += delegate { isPopUpWornkigCanceled = true; };
            Controls.AddRange(new Control[] { lblTexto, progressBar, btnCancelar });
            aplica();
        }

        public void setTexto(string texto)
        {
            lock (locker) { this.texto = texto; atualiza(); }
        }

        /// <summary>
        /// Shows the cancel button. Making the dialog interruptible starts a fresh operation, so a
        /// cancel left over from an earlier one is cleared.
        /// </summary>
        public void setInterrompivel(bool valor)
        {
            if (valor) isPopUpWornkigCanceled = false;
            lock (locker) { interrompivel = valor; atualiza(); }
        }

        public void setProgressBarVisible(bool valor)
        {
            lock (locker) { barraVisivel = valor; atualiza(); }
        }

        public void setProgressBarMaximo(int valor)
        {
            lock (locker) { maximo = Math.Max(0, valor); atualiza(); }
        }

        public void setProgressBarValor(int valor)
        {
            lock (locker) { this.valor = valor; atualiza(); }
        }

        public void fechar()
        {
            lock (locker)
            {
                if (mostrando && IsHandleCreated)
                    BeginInvoke(new MethodInvoker(Close));
                else
                    fecharPendente = true;
            }
        }

        /// <summary>
        /// Called under the lock. Posts one aplica at a time; later values are picked up by it.
        /// </summary>
        private void atualiza()
        {
            if (IsHandleCreated && !atualizando)
            {
                atualizando = true;
                BeginInvoke(new MethodInvoker(aplica));
            }
        }

        private void aplica()
        {
            lock (locker)
            {
                atualizando = false;
                lblTexto.Text = texto;
                btnCancelar.Visible = interrompivel;
                progressBar.Visible = barraVisivel;
                progressBar.Maximum = maximo;
                progressBar.Value = Math.Max(0, Math.Min(valor, maximo));
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            lock (locker)
            {
                mostrando = Visible;
                if (!mostrando)
                    return;
                aplica();
                if (fecharPendente)
                {
                    fecharPendente = false;
                    BeginInvoke(new MethodInvoker(Close));
                }
            }
        }
    }
}
