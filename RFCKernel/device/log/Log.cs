using System;
using System.IO;

namespace RFCKernel.device.log {
    public class Log {
        private String path;

        public Log(String path) {
            this.path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        }

        /// <summary>
        /// Appends one line: the time, the preamble and the text.
        /// </summary>
        public void Write(String preamble, String text) {
            File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + preamble + " " + text + System.Environment.NewLine);
        }
    }
}
