/*
 * Starts the Windows Forms application by enabling visual styles, choosing GDI+ text rendering by
 * default, and running the main form's message loop until it closes.
 */
using System;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using Microsoft.Win32;

namespace Busylight_BRIVOLIA
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmBusylightMain());
        }

    }
}
