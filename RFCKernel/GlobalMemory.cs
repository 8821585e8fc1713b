/*
 * Groups the kernel state as settable properties. LoadingError, Log and Messages stay at false,
 * null and null until assigned.
 */
using System;
using System.Collections.Generic;
using RFCKernel.device.filesystem;
using RFCKernel.device.log;

namespace RFCKernel {
    /// <summary>
    /// The console's kernel state, filled by the launcher's startup sequence.
    /// </summary>
    public class GlobalMemory {
        public Boolean LoadingError { get; set; }
        public Scheduler Scheduler { get; set; }
        public KernelEnvironment Environment { get; set; }
        public FileSystem FileSystem { get; set; }
        public Log Log { get; set; }
        public Dictionary<int, String> Messages { get; set; }

        public GlobalMemory() {
            this.Environment = new KernelEnvironment();
            // This scheduler is separate from the one the KernelEnvironment constructor creates
            // for Environment.Scheduler, so stopping one leaves the other running.
            this.Scheduler = new Scheduler();
            this.FileSystem = new FileSystem();
        }
    }
}
