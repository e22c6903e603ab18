/*
 * Starts Windows Forms with visual styles and runs MDIMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Motor_Sizing
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MDIMain());
        }
    }
}
