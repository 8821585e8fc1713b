/*
 * Runs the launcher's startup sequence on the UI thread. Each step posts a line, a progress value
 * and usually an icon to the splash, logs the same text, and fills part of a new GlobalMemory. The
 * configuration paths are checked before anything is read. Then kernel DLLs, variables, messages,
 * commands, scripts and substitutions are loaded, the grammar is rebuilt when possible, and both
 * schedulers start. On success the console form is shown and the launcher hidden. On an exception
 * the message is logged and LoadingError is set for the launcher to act on.
 */
using System;
using System.Drawing;
using System.Reflection;
using RFCKernel;
using RFCKernel.device.filesystem;
using RFCKernel.device.log;
using System.Threading;
using RFCLauncher.loaders;
using RFCKernel.device.io;
using RFCGui;
using RFCLauncher.Properties;
using RFCLauncher.verifiers;

namespace RFCLauncher {
    public static class Startup {
        /// <summary>
        /// Loads the kernel state step by step. A failed step is logged and sets LoadingError; a
        /// missing configuration file or a bad substitutions file has already closed the launcher
        /// through its box, and then the sequence stops without one.
        /// </summary>
        public static GlobalMemory PowerOn(Launcher launcher) {
            Settings settings = Settings.Default;
            // Every settings path begins with a backslash and is appended to this directory: a
            // root of X:\rfc with \data\log\log.txt gives X:\rfc\data\log\log.txt.
            String root = Environment.CurrentDirectory;
            GlobalMemory global = new GlobalMemory();
            try {
                // Uses Status, not Step, because Step writes to global.Log, which only exists
                // after the next line.
                Status("Opening log...", 5, launcher, Resources.log);
                global.Log = new Log(root + settings.LogPath);
                global.Log.Write(settings.InfoPreamble, "Starting up");

                Step(global, "Checking configuration files...", 10, launcher, Resources.device);
                // Only these five files are checked. A missing scripts folder yields an empty
                // script list, and a missing builder or grammar source only skips the grammar
                // rebuild.
                global.FileSystem.ConfigurationPaths.Add("KernelSettings", root + settings.KernelSettingsUrl);
                global.FileSystem.ConfigurationPaths.Add("MessageArchive", root + settings.MessageArchive);
                global.FileSystem.ConfigurationPaths.Add("CommandBase", root + settings.CommandBaseUrl);
                global.FileSystem.ConfigurationPaths.Add("Substitutions", root + settings.Substitutions);
                global.FileSystem.ConfigurationPaths.Add("GrammarSource", root + settings.GrammarSourceUrl);
                if (!VerifyEnvironment.CheckEnvironmentVariables(global.FileSystem, launcher)) return global;

                Step(global, "Loading kernel libraries...", 15, launcher, Resources.engine);
                // Each DLL path is loaded with Assembly.LoadFrom; a file that cannot be loaded
                // throws into the catch below.
                foreach (String dll in KernelSettingsLoader.LoadDllsUrls(root + settings.KernelSettingsUrl)) {
                    SubStatus(Assembly.LoadFrom(dll).GetName().Name, 100, launcher);
                }

                Step(global, "Loading environment variables...", 20, launcher, Resources.variables);
                // Reads the same KernelSettings file a second time, now for environment elements.
                global.Environment.Variables = KernelSettingsLoader.loadEnvironmentVariables(root + settings.KernelSettingsUrl);
                SubStatus(global.Environment.Variables.Count + " variables", 100, launcher);

                Step(global, "Loading messages...", 25, launcher, Resources.dictionary);
                global.Messages = KernelSettingsLoader.loadMessages(root + settings.MessageArchive);
                SubStatus(global.Messages.Count + " messages", 100, launcher);

                Step(global, "Loading command base...", 30, launcher, Resources.command);
                global.Environment.Commands = CommandBaseLoader.Load(root + settings.CommandBaseUrl, launcher);
                SubStatus(global.Environment.Commands.Count + " commands", 100, launcher);

                Step(global, "Loading scripts...", 35, launcher, Resources.directory);
                global.Environment.Scripts = ScriptBaseLoader.Load(root + settings.ScriptsPath);
                SubStatus(global.Environment.Scripts.Count + " scripts", 100, launcher);

                Step(global, "Loading substitutions...", 40, launcher, Resources.linux);
                SubstitutionsLoader.LoadSubstitutions(root + settings.Substitutions, global.Environment, launcher);
                if (launcher.IsDisposed) return global;
                SubStatus(global.Environment.Substitutions.Count + " substitutions", 100, launcher);

                Step(global, "Building grammar...", 45, launcher, Resources.RFCBg);
                // Generate moves the main bar to 50 and 55 and the sub bar from 60 to 80. It
                // returns false only when the builder or the source file is missing, and then
                // progress drops back to 60.
                if (!new GoldParserGenerator().Generate(root + settings.GrammarSourceUrl, root + settings.GrammarUrl, root + settings.GoldBuilderCommand, launcher)) {
                    Status("Grammar not rebuilt: builder or source missing", 60, launcher);
                    global.Log.Write(settings.WarningPreamble, "Grammar not rebuilt: builder or source missing");
                }

                Step(global, "Starting schedulers...", 90, launcher, Resources.scheduler);
                // The kernel scheduler starts before the environment scheduler; PowerDown stops
                // them in the opposite order.
                global.Scheduler.Start();
                global.Environment.Scheduler.Start();

                Status("Ready", 100, launcher);
                ConsoleForm console = new ConsoleForm();
                // Closing the console closes the launcher, which runs PowerDown and ends the
                // application loop.
                console.FormClosing += launcher.CloseHandler;
                launcher.Invoke(new Launcher.LaunchNewFormDelegate(launcher.LaunchNewForm), new object[] { console });
            } catch (Exception ex) {
                // Any failing step lands here and the remaining steps are skipped; the launcher
                // then shows its box and closes.
                global.Log.Write(settings.ErrorPreamble, ex.Message);
                global.LoadingError = true;
            }
            return global;
        }

        /// <summary>
        /// Pairs the splash update with an Info log line, so it needs global.Log to be set.
        /// </summary>
        private static void Step(GlobalMemory global, String text, int prog, Launcher launcher, Image image) {
            Status(text, prog, launcher, image);
            global.Log.Write(Settings.Default.InfoPreamble, text);
        }

        internal static void Status(String text, int prog, Launcher launcher) {
            // PowerOn runs on the launcher's thread, so each Invoke runs its delegate directly and
            // in order.
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            // Under Mono, Update repaints the form but not its child controls, so the splash's lines
            // and icons only show when pending messages are processed.
            System.Windows.Forms.Application.DoEvents();
        }

        internal static void Status(String text, int prog, Launcher launcher, Image image) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            launcher.Invoke(new Launcher.AddStatusImageDelegate(launcher.AddStatusImage), new object[] { image });
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// A path to a missing file adds no icon, because AddStatusImageFromPath checks the file
        /// first.
        /// </summary>
        internal static void Status(String text, int prog, Launcher launcher, String imagepath) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddTextDelegate(launcher.AddText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateProgressDelegate(launcher.UpdateProgress), new object[] { prog });
            launcher.Invoke(new Launcher.AddStatusImageFromPathDelegate(launcher.AddStatusImageFromPath), new object[] { imagepath });
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Adds an indented line prefixed with four dashes and sets the lower bar instead of the
        /// main one.
        /// </summary>
        internal static void SubStatus(String text, int prog, Launcher launcher) {
            Thread.Sleep(5);
            launcher.Invoke(new Launcher.AddSubTextDelegate(launcher.AddSubText), new object[] { text });
            launcher.Invoke(new Launcher.UpdateSubProgressDelegate(launcher.UpdateSubProgress), new object[] { prog });
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
