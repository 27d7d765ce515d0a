using System;
using System.Windows.Forms;

namespace PrintMgr
{
    static class Program
    {
        /// <summary>
        /// The main window, used by the pages and dialogs.
        /// </summary>
        public static PrintMgr m_printMgr;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            m_printMgr = new PrintMgr();
            Application.Run(m_printMgr);
        }
    }
}
