/*
 * Opens a fresh control and checks four things: a database file exists in the user data path, the
 * grid is empty, and the pager and the check button show their starting texts.
 */
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using VerificadorEmails;
using Xunit;

namespace VerificadorEmail.Tests
{
    public class InicioTestes
    {
        [Fact]
        public void ControleNumaPastaVaziaCopiaOBancoEMostraAGradeVaziaEOPager()
        {
            VerificadorControl controle = Ambiente.AbreControle();
            try
            {
                // Only the file's presence is checked, not its contents.
                Assert.True(File.Exists(Path.Combine(Util.GetUserDataPath(), Util.nomeArquivoBanco)));
                Assert.Equal(0, Ambiente.Campo<DataGridView>(controle, "dataGrid").Rows.Count);
                Assert.Equal("No e-mails", Ambiente.Campo<LabelItem>(controle, "lblPagerMensagem").Text);
                Assert.Equal("of 0 pages", Ambiente.Campo<LabelX>(controle, "lblPages").Text);
                Assert.Equal("Check e-mails", Ambiente.Campo<ButtonItem>(controle, "tsbVarificar").Text);
            }
            finally
            {
                Ambiente.Fecha(controle);
            }
        }
    }
}
