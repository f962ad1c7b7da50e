using System;
using System.Windows.Forms;

namespace SudokuGame
{
    static class Program
    {
        #region 主函数
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the main form closes, so Exit only runs during shutdown.
            Application.Run(new Main_Form());
            Application.Exit();
        }
        #endregion
    }
}
