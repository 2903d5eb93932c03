/*
 * Starts the Windows Forms application with visual styles and GDI text rendering, then runs the
 * Console form with the command-line arguments.
 */
using System;
using System.Windows.Forms;

namespace DoSQL
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string [] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Console(args));
        }
    }
}
