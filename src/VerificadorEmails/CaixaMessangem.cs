using System;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace VerificadorEmails
{
    /// <summary>
    /// Message box for the UI thread and for workers. Under mono a box opened from a worker keeps
    /// the main form from closing, so a worker's box is shown on the thread of an open form.
    /// </summary>
    public static class CaixaMessangem
    {
        public static DialogResult Show(string texto, string titulo, eTaskDialogIcon icone, eTaskDialogButton botao)
        {
            MessageBoxIcon icon = MessageBoxIcon.None;
            if (icone == eTaskDialogIcon.Error)
                icon = MessageBoxIcon.Error;
            else if (icone == eTaskDialogIcon.Warning || icone == eTaskDialogIcon.DialogWarning)
                icon = MessageBoxIcon.Warning;
            else if (icone == eTaskDialogIcon.Information)
                icon = MessageBoxIcon.Information;
            else if (icone == eTaskDialogIcon.Question)
                icon = MessageBoxIcon.Question;

            MessageBoxButtons botoes = MessageBoxButtons.OK;
            if ((botao & eTaskDialogButton.Yes) != 0)
                botoes = (botao & eTaskDialogButton.Cancel) != 0 ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            else if ((botao & eTaskDialogButton.Cancel) != 0)
                botoes = MessageBoxButtons.OKCancel;

            // The splash runs on its own thread, so it is never the form to show the box on.
            Form form = null;
            foreach (Form f in Application.OpenForms)
            {
                if (!(f is Splash) && f.IsHandleCreated)
                {
                    form = f;
                    break;
                }
            }

            if (form != null && form.InvokeRequired)
            {
                // A worker stopped (aborted) before its box came up is no longer waiting: no box.
                Thread chamador = Thread.CurrentThread;
                return (DialogResult)form.Invoke(new Func<DialogResult>(() =>
                    (chamador.ThreadState & (ThreadState.AbortRequested | ThreadState.Aborted | ThreadState.Stopped)) != 0
                        ? DialogResult.None : MessageBox.Show(texto, titulo, botoes, icon)));
            }
            return MessageBox.Show(texto, titulo, botoes, icon);
        }
    }
}
