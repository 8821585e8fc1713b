/*
 * Rebuilds the compiled grammar by running the external builder on a copy of the grammar source
 * placed in the builder's folder. It then copies the output back to the target path and waits
 * until that file can be read. It returns false when the builder or source is missing, and true
 * after a full rebuild. An exception from any step goes to PowerOn's catch once the finally block
 * has restored the directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using RFCKernel.device.filesystem;
using System.Threading;

namespace RFCLauncher.loaders {
    public class GoldParserGenerator {
        public Boolean Generate(String grammarSource, String grammarBinary, String goldbuilderCommand, Launcher launcher) {
            
            // Pause in milliseconds after most steps: five such pauses plus one of 100 add 1.1
            // seconds.
            int sleep = 200;


            //Check arguments
            if(!File.Exists(goldbuilderCommand)) return false;
            if(!File.Exists(grammarSource)) return false;

            //Ok, compile
            Startup.Status("Setting grammar environment...", 50, launcher);
            Thread.Sleep(100);
            Process gb = new Process();
            FileInfo goldBuilder = new FileInfo(goldbuilderCommand);
            // The builder takes only bare file names, so the working directory is switched to its
            // folder and set back at the end, also when a step throws.
            String root = goldBuilder.Directory.FullName;
            String oldDir = Environment.CurrentDirectory;

            FileInfo sourceInfo = new FileInfo(grammarSource);
            FileInfo binaryInfo = new FileInfo(grammarBinary);

            Environment.CurrentDirectory = root;
            try {
                Thread.Sleep(sleep);

                Startup.Status("Deleting old grammar and replacing...", 55, launcher);
                // Overwrites any earlier copy. A source of ...\RFCGrammar.grm with a root of X:\gb
                // lands at X:\gb\RFCGrammar.grm, so the bare name passed as the argument resolves
                // in the working directory.
                File.Copy(sourceInfo.FullName, root+"\\"+sourceInfo.Name, true);
                Thread.Sleep(sleep);

                Startup.SubStatus("Creating grammar builder process...", 60, launcher);
                gb.StartInfo.FileName = goldBuilder.Name;
                gb.StartInfo.Arguments = sourceInfo.Name;
                gb.OutputDataReceived += new DataReceivedEventHandler(goldbuilder_OutputDataReceived);
                gb.ErrorDataReceived += new DataReceivedEventHandler(goldbuilder_ErrorDataReceived);
                gb.Exited += new EventHandler(goldbuilder_Exited);

                Startup.SubStatus("Launching grammar builder process...", 65, launcher);
                gb.Start();

                PersonalFileSystem pfs = new PersonalFileSystem(root, binaryInfo.Name);
                pfs.Start();
                Thread.Sleep(sleep);

                Startup.SubStatus("Waiting for grammar generation...", 70, launcher);
                // Blocks the launcher's thread until the builder exits; there is no time limit.
                gb.WaitForExit();

                Startup.SubStatus("Generating and copying fundamental generated grammar files....", 75, launcher);
            
                // The builder's output must carry the target file's name. If no such file exists,
                // Copy throws.
                File.Copy(root + "\\" + binaryInfo.Name, grammarBinary , true);
                Thread.Sleep(sleep);

                WaitForFile(grammarBinary);
                Thread.Sleep(sleep);

                Startup.SubStatus("Restoring environment...", 80, launcher);
            } finally {
                Environment.CurrentDirectory = oldDir;
                gb.Dispose();
            }


            return true;
        }

        /// <summary>
        /// Retries once a second until the file opens and one line reads; any exception counts as
        /// not ready, and there is no retry limit.
        /// </summary>
        private void WaitForFile(String fullPath) {
            while (true) {
                try {
                    using (StreamReader sr = new StreamReader(fullPath)) {
                        sr.ReadLine();
                        sr.Close();
                        break;
                    }
                } catch {
                    Thread.Sleep(1000);
                }
            }
        }

        public void goldbuilder_Exited(object sender, EventArgs e) {
            
        }

        public void goldbuilder_ErrorDataReceived(object sender, DataReceivedEventArgs e) {
        }

        public void goldbuilder_OutputDataReceived(object sender, DataReceivedEventArgs e) {
        }
    }
}
