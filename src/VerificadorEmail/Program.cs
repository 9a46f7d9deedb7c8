using System;
using System.Drawing;
using System.Windows.Forms;

namespace VerificadorEmail
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "E-mail Checker", ClientSize = new Size(1000, 650), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new VerificadorControl { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
