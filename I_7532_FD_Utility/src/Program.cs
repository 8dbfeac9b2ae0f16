using System;
using System.Windows.Forms;

namespace I_7532_FD_Utility
{
    static class Program
    {
        /// <summary>
        /// The main entry point. STA is required by the file dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
