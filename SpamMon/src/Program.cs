using System;
using System.Windows.Forms;

namespace SpamMon
{
    static class Program
    {
        //## The main entry point: the tray agent runs until Exit
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new frmMain();
            Application.Run();
        }
    }
}
