using System;
using System.Windows.Forms;
using DotSetup;

namespace DotWrapper
{
    /// <summary>
    /// The installer's start. FrmParent is its one main window, which hosts every page.
    /// </summary>
    static class Program
    {
        public static FrmParent FrmParent;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmParent = new FrmParent();
            Application.Run(FrmParent);
        }
    }
}
