/*
 * Holds the environment's tables and sessions. The constructor creates Substitutions, Sessions and
 * Scheduler, while Commands, Scripts and Variables start null and must be assigned before use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RFCKernel.session;

namespace RFCKernel {
    public class KernelEnvironment {
        public Dictionary<String, String> Substitutions { get; set; }
        public List<Session> Sessions { get; set; }
        public Scheduler Scheduler { get; set; }
        public Dictionary<String, CommandReference> Commands { get; set; }
        public Dictionary<String, String> Scripts { get; set; }
        /// <summary>
        /// Untyped table, so values read back as object and need a cast.
        /// </summary>
        public Hashtable Variables { get; set; }

        public KernelEnvironment() {
            this.Substitutions = new Dictionary<String, String>();
            this.Sessions = new List<Session>();
            this.Scheduler = new Scheduler();
        }
    }
}
