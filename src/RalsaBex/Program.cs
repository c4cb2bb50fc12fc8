/*
 * Starts the terminal: the login window, which opens the game screen for a signed-in retailer and
 * comes back when the game screen closes.
 */
using RalsaBex.Forms;

namespace RalsaBex
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLogin());
        }
    }
}
