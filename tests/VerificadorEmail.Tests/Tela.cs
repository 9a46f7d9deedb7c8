using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VerificadorEmail.Tests
{
    /// <summary>
    /// Acts on the program's modal windows from a test: each step waits for a form of its type to
    /// open on this thread and acts on it; message boxes are closed and their texts kept.
    /// </summary>
    class Tela : IDisposable
    {
        private readonly Timer timer = new Timer() { Interval = 100 };
        private readonly List<KeyValuePair<Type, Action<Form>>> passos = new List<KeyValuePair<Type, Action<Form>>>();
        public readonly List<string> Mensagens = new List<string>();

        public Tela()
        {
            timer.Tick += delegate { Verifica(); };
            timer.Start();
        }

        public void Quando<T>(Action<T> acao) where T : Form
        {
            passos.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => acao((T)f)));
        }

        private void Verifica()
        {
            List<Form> abertas = new List<Form>();
            foreach (Form f in Application.OpenForms)
                abertas.Add(f);
            foreach (Form f in abertas)
            {
                // A box under another modal box is disabled and cannot close until that one does.
                if (!f.Visible || !f.Enabled || f.InvokeRequired)
                    continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    object texto = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance
                        | System.Reflection.BindingFlags.NonPublic)?.GetValue(f);
                    Mensagens.Add(f.Text + ": " + texto);
                    f.Close();
                    return;
                }
                if (passos.Count > 0 && passos[0].Key.IsInstanceOfType(f))
                {
                    Action<Form> acao = passos[0].Value;
                    passos.RemoveAt(0);
                    acao(f);
                    return;
                }
            }
        }

        /// <summary>Pumps this thread's messages until the condition holds or the time is up.</summary>
        public static bool Espera(Func<bool> condicao, int milissegundos = 20000)
        {
            DateTime fim = DateTime.Now.AddMilliseconds(milissegundos);
            while (!condicao())
            {
                if (DateTime.Now > fim)
                    return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
