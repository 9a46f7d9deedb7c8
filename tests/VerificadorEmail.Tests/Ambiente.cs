using System;
using System.IO;
using System.Windows.Forms;
using VerificadorEmails;
using Xunit;

// The tests share the user folder, the settings and the UI thread's forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VerificadorEmail.Tests
{
    /// <summary>
    /// A user folder and settings of the tests' own, and the shipped database beside the test host, where the
    /// program looks for it (Application.StartupPath).
    /// </summary>
    static class Ambiente
    {
        static Ambiente()
        {
            // Mono keeps the user folder under XDG_CONFIG_HOME and the settings under XDG_DATA_HOME.
            string pasta = Path.Combine(Path.GetTempPath(), "verificador-testes-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", pasta);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", pasta);
            string destino = Path.Combine(Application.StartupPath, Util.nomeArquivoBanco);
            if (!File.Exists(destino))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Util.nomeArquivoBanco), destino);
        }

        /// <summary>Empties the user folder, so the next control copies a fresh database into it.</summary>
        public static void Limpa()
        {
            File.Delete(Path.Combine(Util.GetUserDataPath(), Util.nomeArquivoBanco));
            VerificadorEmail.Properties.Settings.Default.Reset();
        }

        /// <summary>The control in a window, as Program shows it, on a fresh database.</summary>
        public static VerificadorControl AbreControle()
        {
            Limpa();
            VerificadorControl controle = new VerificadorControl() { Dock = DockStyle.Fill };
            Form janela = new Form() { Width = 1000, Height = 650 };
            janela.Controls.Add(controle);
            janela.Show();
            return controle;
        }

        public static void Fecha(VerificadorControl controle)
        {
            controle.FindForm().Dispose();
        }

        public static T Campo<T>(object alvo, string nome)
        {
            return (T)alvo.GetType().GetField(nome, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Public).GetValue(alvo);
        }

        public static object Chama(object alvo, string nome, params object[] argumentos)
        {
            return alvo.GetType().GetMethod(nome, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic
                | System.Reflection.BindingFlags.Public).Invoke(alvo, argumentos);
        }
    }
}
