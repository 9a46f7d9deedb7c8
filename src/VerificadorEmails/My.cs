/*
 * Exposes the running assembly's identity and file version resource as static read-only properties
 * under My.Application.Info. A static constructor loads the assembly, its name and its
 * FileVersionInfo once. After that, each property reads one field from those cached objects.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

namespace VerificadorEmails
{
    public static class My
    {
        public static class Application
        {
            public static class Info
            {
                private static FileVersionInfo fvi;

                private static Assembly ensamblado;
                private static AssemblyName an;

                /// <summary>
                /// Runs once, before the first access to any Info member. Later reads reuse the
                /// cached objects instead of querying the file again.
                /// </summary>
                static Info()
                {
                    ensamblado = Assembly.GetExecutingAssembly();
                    fvi = FileVersionInfo.GetVersionInfo(ensamblado.Location);
                    an = ensamblado.GetName();
                }
                public static Version Version

                {

                    // The assembly's identity version, which can differ from the file version
                    // resource read by FileVersion.
                    get { return an.Version; }
                }
                public static Version FileVersion

                {

                    get { return new Version(fvi.FileVersion); }
                }
                public static string Title

                {

                    get { return (fvi.FileDescription); }
                }
                public static string Copyright

                {

                    get { return fvi.LegalCopyright; }
                }
                public static string ProductName
                {
                    get { return fvi.ProductName; }
                }
                public static string CompanyName
                {
                    get { return fvi.CompanyName; }
                }
                public static string Trademark
                {
                    get { return fvi.LegalTrademarks; }
                }
                public static string Description
                {
                    // Taken from the Comments field of the version resource.
                    get { return fvi.Comments; }
                }
                public static string AssemblyName
                {
                    get { return an.FullName; }
                }
            }
        }
    }

}
