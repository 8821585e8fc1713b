/*
 * Checks the launcher's loaders and grammar generator against small inputs written to fresh
 * temporary folders, comparing the tables they return or the file they produce. The generator test
 * also starts an external builder script and hands it a shown launcher.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using RFCKernel;
using RFCLauncher.loaders;
using Xunit;

namespace RFCLauncher.Tests {
    public class LoaderTests {
        /// <summary>
        /// Each call makes a new folder named by a fresh GUID, so tests share no files.
        /// </summary>
        private static String TempFolder() {
            String dir = Path.Combine(Path.GetTempPath(), "rfc-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static String TempFile(String text) {
            String file = Path.Combine(TempFolder(), "file");
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public void CommandBaseLoaderKeysCategoriesSettingsAndModes() {
            String file = TempFile(@"<commands>
  <category>
    <category-name>fs</category-name>
    <command>
      <key>ls</key>
      <class>List</class>
      <modes><mode>local</mode><mode>remote</mode></modes>
      <settings>
        <setting><key>color</key><value>on</value></setting>
        <setting><key>bare</key></setting>
      </settings>
    </command>
    <command><key>cd</key></command>
  </category>
  <command><key>pwd</key></command>
  <category>
    <category-name> </category-name>
    <command><key>echo</key></command>
  </category>
</commands>");
            // pwd sits outside any category and echo's category name is blank, so both are
            // expected to have a null Category; the setting with no value is expected to be left
            // out of Settings.
            Dictionary<String, CommandReference> commands = CommandBaseLoader.Load(file, null);

            // Keys are expected in document order, across categories and bare commands alike.
            Assert.Equal(new[] { "ls", "cd", "pwd", "echo" }, commands.Keys);
            Assert.Equal("List", commands["ls"].MyClass);
            Assert.Equal(new Dictionary<String, String> { { "color", "on" } }, commands["ls"].Settings);
            Assert.Equal(new[] { "local", "remote" }, commands["ls"].Modes);
            Assert.Equal("fs", commands["ls"].Category);
            Assert.Equal("fs", commands["cd"].Category);
            Assert.Null(commands["pwd"].Category);
            Assert.Null(commands["echo"].Category);
        }

        [Fact]
        public void KernelSettingsLoaderReadsDllsMessagesAndVariables() {
            String file = TempFile(@"<kernel>
  <dll>a.dll</dll>
  <msg><id>7</id><value>seven</value></msg>
  <msg><id>9</id><value>nine</value></msg>
  <environment><id>HOME</id><value>h</value></environment>
</kernel>");
            // This makes the DLL name below resolve against the file's folder, and it is expected
            // back joined to that folder with a backslash.
            Environment.CurrentDirectory = Path.GetDirectoryName(file);

            Assert.Equal(new[] { Environment.CurrentDirectory + "\\a.dll" }, KernelSettingsLoader.LoadDllsUrls(file));
            Assert.Equal(new Dictionary<int, String> { { 7, "seven" }, { 9, "nine" } }, KernelSettingsLoader.loadMessages(file));
            Assert.Equal("h", KernelSettingsLoader.loadEnvironmentVariables(file)["HOME"]);
        }

        [Fact]
        public void ScriptBaseLoaderTakesOnlyRfcFiles() {
            String dir = TempFolder();
            File.WriteAllText(Path.Combine(dir, "one.rfc"), "ls");
            File.WriteAllText(Path.Combine(dir, "two.RFC"), "cd");
            File.WriteAllText(Path.Combine(dir, "three.txt"), "pwd");

            // Only a lower-case .rfc extension counts, the key drops the extension, and a missing
            // folder gives an empty table instead of an error.
            Assert.Equal(new Dictionary<String, String> { { "one", "ls" } }, ScriptBaseLoader.Load(dir));
            Assert.Empty(ScriptBaseLoader.Load(Path.Combine(dir, "missing")));
        }

        [Fact]
        public void SubstitutionsLoaderTrimsAndSkipsLinesThatDoNotSplitInTwo() {
            // After trimming, only the first line splits around one arrow into two non-empty
            // parts; the blank lines, the line with two arrows, the one with nothing before the
            // arrow and the one without an arrow are all expected to be dropped.
            String file = TempFile(" dir  ->  ls \n\n   \na -> b -> c\n-> x\nnoarrow\n");
            KernelEnvironment environment = new KernelEnvironment();
            SubstitutionsLoader.LoadSubstitutions(file, environment, null);

            Assert.Equal(new Dictionary<String, String> { { "dir", "ls" } }, environment.Substitutions);
        }

        [Fact]
        public void GoldParserGeneratorCopiesTheBinaryOnceTheBuilderExitsAndNeedsTheBuilder() {
            String source = TempFile("\"Name\" = 'RFC'");
            // No builder exists at this path, so Generate must return false.
            Assert.False(new GoldParserGenerator().Generate(source, source + ".cgt", source + ".missing.exe", null));

            // A builder that takes two seconds, as a real one may on a larger grammar.
            String builder = Path.Combine(TempFolder(), "build");
            // The script sleeps two seconds before writing its copy, so the content check passes
            // only if Generate waits for the builder to exit.
            File.WriteAllText(builder, "#!/bin/sh\nsleep 2\ncp \"$1\" \"$1.cgt\"\n");
            Process.Start("chmod", "+x " + builder).WaitForExit();
            Launcher launcher = new Launcher();
            launcher.Show();

            Assert.True(new GoldParserGenerator().Generate(source, source + ".cgt", builder, launcher));
            Assert.Equal("\"Name\" = 'RFC'", File.ReadAllText(source + ".cgt"));
            launcher.Dispose();
        }
    }
}
