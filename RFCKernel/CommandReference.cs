using System;
using System.Collections.Generic;

namespace RFCKernel {
    /// <summary>
    /// One entry of the command base: the class that runs the command and how it is called.
    /// </summary>
    public class CommandReference {
        public String MyClass { get; set; }
        public List<String> Modes { get; set; }
        public String Syntax { get; set; }
        public String Category { get; set; }
        public Dictionary<String, String> Settings { get; set; }

        public CommandReference() {
            this.Modes = new List<String>();
            this.Settings = new Dictionary<String, String>();
        }
    }
}
