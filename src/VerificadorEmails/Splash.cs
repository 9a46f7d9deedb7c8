using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace VerificadorEmails
{
    /// <summary>
    /// Borderless start window. VerificadorControl runs it with Application.Run on its own
    /// thread and aborts that thread once the control is ready.
    /// </summary>
    public class Splash : Form
    {
        public Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 140);
            BackColor = Color.White;

            Label lblNome = new Label();
            lblNome.Text = "E-mail Checker";
            lblNome.Font = new Font(Font.FontFamily, 16, FontStyle.Bold);
            lblNome.SetBounds(0, 35, 360, 35);
            lblNome.TextAlign = ContentAlignment.MiddleCenter;

            Label lblCarregando = new Label();
            lblCarregando.Text = "Loading...";
            lblCarregando.SetBounds(0, 80, 360, 25);
            lblCarregando.TextAlign = ContentAlignment.MiddleCenter;

            Controls.AddRange(new Control[] { lblNome, lblCarregando });
        }

        /// <summary>
        /// Under mono an aborted Application.Run leaves the window on screen, so the splash runs
        /// its own message loop here and closes itself in finally when its thread is aborted.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                while (!IsDisposed)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            finally
            {
                Dispose();
            }
        }
    }
}
