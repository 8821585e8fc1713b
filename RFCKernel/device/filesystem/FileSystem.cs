using System;
using System.Collections.Generic;

namespace RFCKernel.device.filesystem {
    public class FileSystem {
        /// <summary>
        /// Configuration file paths keyed by their setting's name.
        /// </summary>
        public Dictionary<String, String> ConfigurationPaths { get; set; }

        public FileSystem() {
            this.ConfigurationPaths = new Dictionary<String, String>();
        }
    }
}
