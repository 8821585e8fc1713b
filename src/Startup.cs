using System;
using System.Drawing;
using RFCKernel;
using RFCKernel.device.filesystem;
using RFCKernel.device.log;
using System.Threading;
using RFCLauncher.loaders;
using RFCKernel.device.io;
using RFCGui;

namespace RFCLauncher {
    /// <summary>
    /// Progress reporting for the startup code. Each call blocks until the form's thread applies
    /// the update, and the value must be in 0..100.
    /// </summary>
    public static class Startup {
        internal static void Status(String text, int prog, Launcher launcher) {
            // The short pause spaces out successive updates on the splash screen.
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            launcher.Update();
        }

        internal static void Status(String text, int prog, Launcher launcher, Image imagepath) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            launcher.Invoke(new Launcher.AddStatusImageDelegate(launcher.AddStatusImage), new object[] { imagepath });
            launcher.Update();
        }

        /// <summary>
        /// A path to a missing file adds no icon, because AddStatusImageFromPath checks for the
        /// file first.
        /// </summary>
        internal static void Status(String text, int prog, Launcher launcher, String imagepath) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            launcher.Invoke(new Launcher.AddStatusImageFromPathDelegate(launcher.AddStatusImageFromPath), new object[] { imagepath });
            launcher.Update();
        }

        /// <summary>
        /// Writes to the secondary bar and prefixes the text with dashes, so the main bar's value
        /// is unchanged.
        /// </summary>
        internal static void SubStatus(String text, int prog, Launcher launcher) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddSubTextDelegate(launcher.AddSubText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateSubProgressDelegate(launcher.UpdateSubProgress), new object[] { prog });
            launcher.Update();
        }
    }
}
