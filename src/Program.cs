/*
 * Starts the Windows Forms application with Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace mcmc
{
    static class Program
    {
        /// <summary>
        /// Точка входа: открывает Form1.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Blocks until Form1 closes, then Main returns and the process exits.
            Application.Run(new Form1());
        }
    }
}
