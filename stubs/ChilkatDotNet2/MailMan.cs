// Stand-in for the licensed Chilkat .NET component (ChilkatDotNet2): only the MailMan members the
// program calls. UnlockComponent refuses every code, so the component licence stays in force; the
// recipient check is a real SMTP dialogue (EHLO, MAIL FROM, RCPT TO, QUIT) over TcpClient.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using DnsClient;

namespace Chilkat
{
    public class MailMan
    {
        // Seconds.
        public int ConnectTimeout { get; set; } = 30;
        public int ReadTimeout { get; set; } = 30;
        // When set, used instead of the MX look-up.
        public string SmtpHost { get; set; } = string.Empty;
        public int SmtpPort { get; set; } = 25;

        public bool UnlockComponent(string code)
        {
            // No unlock code is accepted: this stand-in does not lift the component's licence.
            return false;
        }

        // Host of the domain's preferred MX record, "" when there is none.
        public string MxLookup(string email)
        {
            string dominio = email.Substring(email.LastIndexOf('@') + 1);
            // A domain that cannot be a DNS name has no mail server.
            if (Uri.CheckHostName(dominio) != UriHostNameType.Dns)
                return string.Empty;
            LookupClient dns = new LookupClient(new LookupClientOptions { Timeout = TimeSpan.FromSeconds(ConnectTimeout) });
            var mx = dns.Query(dominio, QueryType.MX).Answers.MxRecords().OrderBy(r => r.Preference).FirstOrDefault();
            return mx == null ? string.Empty : mx.Exchange.Value.TrimEnd('.');
        }

        // Returns the reply code to RCPT TO (or to the earlier command the server refused) and its
        // text in resposta; 0 when no mail server is found. A dead connection throws.
        public int VerificaDestinatario(string from, string email, out string resposta)
        {
            string host = string.IsNullOrEmpty(SmtpHost) ? MxLookup(email) : SmtpHost;
            if (host == string.Empty)
            {
                resposta = "Remote mail server not found for " + email;
                return 0;
            }

            using (TcpClient cliente = new TcpClient())
            {
                IAsyncResult conexao = cliente.BeginConnect(host, SmtpPort, null, null);
                if (!conexao.AsyncWaitHandle.WaitOne(ConnectTimeout * 1000))
                    throw new TimeoutException("Timed out connecting to " + host + ":" + SmtpPort);
                cliente.EndConnect(conexao);

                NetworkStream stream = cliente.GetStream();
                stream.ReadTimeout = ReadTimeout * 1000;
                stream.WriteTimeout = ReadTimeout * 1000;
                StreamReader leitor = new StreamReader(stream, Encoding.ASCII);
                StreamWriter escritor = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };

                int codigo = LeResposta(leitor, out resposta);
                if (codigo / 100 == 2)
                    codigo = Comando(leitor, escritor, "EHLO " + Dns.GetHostName(), out resposta);
                if (codigo / 100 == 2)
                    codigo = Comando(leitor, escritor, "MAIL FROM:<" + from + ">", out resposta);
                if (codigo / 100 == 2)
                    codigo = Comando(leitor, escritor, "RCPT TO:<" + email + ">", out resposta);
                string fim;
                Comando(leitor, escritor, "QUIT", out fim);
                return codigo;
            }
        }

        private static int Comando(StreamReader leitor, StreamWriter escritor, string comando, out string resposta)
        {
            escritor.WriteLine(comando);
            return LeResposta(leitor, out resposta);
        }

        // Reads one reply, joining the lines of a multi-line one ("250-...", "250 ...").
        private static int LeResposta(StreamReader leitor, out string resposta)
        {
            StringBuilder texto = new StringBuilder();
            string linha;
            do
            {
                linha = leitor.ReadLine();
                if (linha == null)
                    throw new IOException("The mail server closed the connection.");
                texto.AppendLine(linha);
            }
            while (linha.Length > 3 && linha[3] == '-');
            resposta = texto.ToString().TrimEnd();
            int codigo;
            if (linha.Length < 3 || !int.TryParse(linha.Substring(0, 3), out codigo))
                throw new IOException("Invalid reply from the mail server: " + linha);
            return codigo;
        }
    }
}

namespace ChilkatDotNet2
{
    // Lets "using ChilkatDotNet2;" resolve.
    internal class ChilkatDotNet2
    {
    }
}
