using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace VerificadorEmails
{
    public static class Util
    {
        public static string nomeArquivoBanco = "banco.sdf";
        public static string caminhoBanco;
        // No licence code for the Chilkat component ships with the project.
        public static string CHILKAT_CODE = string.Empty;

        private const string padraoEmail = @"[A-Za-z0-9_%+\-]+(?:\.[A-Za-z0-9_%+\-]+)*@(?:[A-Za-z0-9](?:[A-Za-z0-9\-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}";
        private static readonly Regex regexEmail = new Regex(padraoEmail);
        private static readonly Regex regexEmailInteiro = new Regex("^" + padraoEmail + "$");

        public static string GetUserDataPath()
        {
            string caminho = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VerificadorEmail");
            Directory.CreateDirectory(caminho);
            return caminho;
        }

        public static bool testaChave(string chave)
        {
            // The product's key algorithm is not part of the first commit, and no key may be made
            // up for it, so no key is accepted.
            return false;
        }

        public static bool IsEmail(string email)
        {
            return email != null && regexEmailInteiro.IsMatch(email);
        }

        public static List<string> ExtractEmails(string linha)
        {
            List<string> emails = new List<string>();
            if (linha == null)
                return emails;
            foreach (Match m in regexEmail.Matches(linha))
            {
                emails.Add(m.Value);
            }
            return emails;
        }

        public static string TimeSpanToText(TimeSpan tempo)
        {
            long segundos = (long)Math.Ceiling(tempo.TotalSeconds);
            if (segundos <= 0)
                return string.Empty;
            long horas = segundos / 3600;
            long minutos = (segundos % 3600) / 60;
            segundos = segundos % 60;
            if (horas > 0)
                return horas + " h " + minutos + " min";
            if (minutos > 0)
                return minutos + " min " + segundos + " s";
            return segundos + " s";
        }

        /// <summary>
        /// Hands a link to the system's opener. Mono's shell execute (6.8) finds xdg-open and then
        /// fails without running it, so off Windows the link goes to xdg-open itself.
        /// </summary>
        public static void abreLink(string link)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", link);
            else
                Process.Start(link);
        }

        public static object[] checkEmailWS(string url, string email, string from)
        {
            using (WebClient cliente = new WebClient())
            {
                cliente.Encoding = Encoding.UTF8;
                string corpo = cliente.DownloadString(url + "?email=" + Uri.EscapeDataString(email) + "&from=" + Uri.EscapeDataString(from));
                return new EmailJson(corpo).getResult();
            }
        }

        public static object[] checkEmailChilkat(ref Chilkat.MailMan smtp, string email)
        {
            string resposta;
            int codigo = smtp.VerificaDestinatario(VerificadorEmail.Properties.Settings.Default.EmailFrom, email, out resposta);
            if (codigo >= 200 && codigo < 300)
                return new object[] { Status.SUCESSO, resposta };
            if (codigo >= 400 && codigo < 500)
                return new object[] { Status.AVISO_FALSO_NEGATIVO, resposta };
            // 5xx, or 0 when no mail server was found for the domain.
            return new object[] { Status.FALHOU, resposta };
        }
    }
}
