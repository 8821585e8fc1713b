/*
 * Writes a shutdown line to the splash, then disconnects each remote-connected session. After that
 * it kills and stops the environment scheduler and finally the kernel scheduler. This is the
 * reverse of the order in which Startup starts them. With a null global, only the status line is
 * written.
 */
using System;
using RFCKernel;
using RFCKernel.device.filesystem;

namespace RFCLauncher {
    public static class Shutdown {
        public static void PowerDown(GlobalMemory global, Launcher launcher) {
            Status("Shutting down....", 5, launcher);
            if (global != null) {
                if (global.Scheduler != null) {
                    if (global.Environment != null && global.Environment.Sessions != null) {
                        foreach (RFCKernel.session.Session session in global.Environment.Sessions) {
                            if (session.IsRemoteConnected)
                                session.RemoteClient.Disconnect();
                        }
                    }
                    global.Environment.Scheduler.KillAll();
                    global.Environment.Scheduler.Stop();

                    global.Scheduler.KillAll();
                    global.Scheduler.Stop();
                } 
            }
        }

        /// <summary>
        /// Unlike Startup.Status, this neither sleeps nor pumps messages.
        /// </summary>
        internal static void Status(string text, int prog, Launcher launcher) {
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
        }
    }
}
