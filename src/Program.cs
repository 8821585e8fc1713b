/*
 * Entry point that runs the message loop until the launcher, as the context's main form, closes;
 * hiding it or closing the console alone does not end the loop.
 */
using System;
using System.Windows.Forms;

namespace RFCLauncher {
    internal static class Program {
        [STAThread]
        private static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ApplicationContext context = new ApplicationContext(new Launcher());
            Application.Run(context);
        }
    }
}
