/*
 * Runs MainForm as the application's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace PdfEditer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
