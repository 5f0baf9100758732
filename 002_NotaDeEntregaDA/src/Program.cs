/*
 * Entry point that sets Windows Forms visual-style and text-rendering defaults, then returns.
 */
using System;
using System.Windows.Forms;

namespace NotaDeEntrega.DA
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
