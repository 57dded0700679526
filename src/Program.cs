/*
 * Starts the editor: each exception that ExManager reports is shown in an error box, then the main
 * form's message loop runs.
 */
using System;
using System.Windows.Forms;

namespace RENRITEC.MES.FW.SQLMAP.Tools
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ExManager.onException += delegate(Exception ex, object src)
            {
                MessageBox.Show(ex.Message, "SQLMAP Editor", MessageBoxButtons.OK, MessageBoxIcon.Error);
            };
            Application.Run(formMain.Default);
        }
    }
}
