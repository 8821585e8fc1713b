/*
 * Runs the full startup and shutdown against a copy of the launcher's output folder and a live
 * loopback connection. PowerOn is expected either to load every step and hand over from the
 * launcher to a visible console, or, with a broken command base, to log an error and keep the
 * launcher. PowerDown must close each session's connection and stop both schedulers. The tests
 * change the current folder and open forms, so parallel runs are disabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RFCGui;
using RFCKernel;
using RFCKernel.device.io;
using RFCKernel.session;
using RFCLauncher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RFCLauncher.Tests {
    public class StartupTests {
        /// <summary>
        /// Copies the launcher's output folder (shipped data, kernel libraries, builder stand-in)
        /// and makes the copy the current folder, as the start command does.
        /// </summary>
        private static String UseCopyOfOutput() {
            // CodeBase is a URI, so it goes through Uri to get the local path of the folder
            // holding the launcher assembly.
            String from = Path.GetDirectoryName(new Uri(typeof(Launcher).Assembly.CodeBase).LocalPath);
            String to = Path.Combine(Path.GetTempPath(), "rfc-" + Guid.NewGuid());
            foreach (String file in Directory.GetFiles(from, "*", SearchOption.AllDirectories)) {
                // Keeps each file's path relative to the source folder, so subfolders are
                // recreated under the copy.
                String target = to + file.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            // The assertions read their files under this folder, so startup has to find its data
            // relative to the current folder.
            Environment.CurrentDirectory = to;
            return to;
        }

        private static Launcher ShownLauncher() {
            Launcher launcher = new Launcher();
            launcher.Show();
            return launcher;
        }

        [Fact]
        public void PowerOnLoadsEveryStepAndHandsOverToTheConsole() {
            String dir = UseCopyOfOutput();
            Launcher launcher = ShownLauncher();
            GlobalMemory global = Startup.PowerOn(launcher);

            Assert.False(global.LoadingError);
            Assert.Equal(5, global.FileSystem.ConfigurationPaths.Count);
            Assert.Equal("rfc>", global.Environment.Variables["PROMPT"]);
            Assert.Equal("Wrong syntax", global.Messages[2]);
            Assert.Equal("network", global.Environment.Commands["connect"].Category);
            Assert.Equal(new[] { "hello", "home" }, global.Environment.Scripts.Keys.OrderBy(k => k));
            Assert.Equal("ls", global.Environment.Substitutions["dir"]);
            // The grammar file is expected to have been produced and to contain the text <Line>.
            Assert.Contains("<Line>", File.ReadAllText(Path.Combine(dir, "data", "grammar", "RFCGrammar.cgt")));
            Assert.Contains("[INFO] Starting schedulers", File.ReadAllText(Path.Combine(dir, "data", "log", "log.txt")));
            ConsoleForm console = Application.OpenForms.OfType<ConsoleForm>().Single();
            Assert.True(console.Visible);
            Assert.False(launcher.Visible);

            console.Close();
            // Closing the console is expected to dispose the hidden launcher as well.
            Assert.True(launcher.IsDisposed);
        }

        [Fact]
        public void PowerOnLogsALoaderErrorAndOpensNoConsole() {
            String dir = UseCopyOfOutput();
            // An unclosed XML document makes the command base step fail.
            File.WriteAllText(Path.Combine(dir, "data", "CommandBase.xml"), "<commands><command>");
            Launcher launcher = ShownLauncher();
            GlobalMemory global = Startup.PowerOn(launcher);

            Assert.True(global.LoadingError);
            Assert.Contains("[ERROR]", File.ReadAllText(Path.Combine(dir, "data", "log", "log.txt")));
            Assert.Empty(Application.OpenForms.OfType<ConsoleForm>());
            Assert.True(launcher.Visible);
            launcher.Dispose();
        }

        [Fact]
        public void PowerDownDisconnectsSessionsAndStopsBothSchedulers() {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            GlobalMemory global = new GlobalMemory();
            Session session = new Session();
            session.RemoteClient = new RemoteClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            global.Environment.Sessions.Add(session);
            TcpClient server = listener.AcceptTcpClient();
            server.ReceiveTimeout = 5000;

            // Counts down once per task as its thread leaves; the infinite sleep ends only when
            // the thread is aborted, and the finally block still signals.
            CountdownEvent ended = new CountdownEvent(2);
            ThreadStart task = () => {
                try {
                    Thread.Sleep(Timeout.Infinite);
                } finally {
                    ended.Signal();
                }
            };
            foreach (Scheduler scheduler in new[] { global.Scheduler, global.Environment.Scheduler }) {
                scheduler.Start();
                Assert.True(scheduler.Schedule(task));
            }
            Launcher launcher = ShownLauncher();

            Shutdown.PowerDown(global, launcher);

            // A read of zero bytes means the client side closed the connection.
            Assert.Equal(0, server.GetStream().Read(new byte[1], 0, 1));
            Assert.False(session.IsRemoteConnected);
            Assert.True(ended.Wait(5000));
            // Schedule returns false only after Stop has run, so these check that both schedulers
            // were stopped and not just emptied.
            Assert.False(global.Scheduler.Schedule(() => { }));
            Assert.False(global.Environment.Scheduler.Schedule(() => { }));
            launcher.Dispose();
            listener.Stop();
        }
    }
}
