/*
 * Checks each configuration path in turn and stops at the first missing file. It shows the error
 * box, which closes the launcher on OK, and returns false.
 */
using System;
using RFCKernel.device.filesystem;
using System.IO;

namespace RFCLauncher.verifiers {
    public static class VerifyEnvironment {
        public static bool CheckEnvironmentVariables(FileSystem fs, Launcher launcher) {
            foreach (String id in fs.ConfigurationPaths.Keys) {
                if (!File.Exists(fs.ConfigurationPaths[id])) {
                    launcher.Invoke(new Launcher.ShowErrorDelegate(launcher.ShowError), new object[] { "File not found: " + fs.ConfigurationPaths[id] });
                    return false;
                }
            }
            return true;
        }
    }
}
