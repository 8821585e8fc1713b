using System;
using System.Collections.Generic;
using System.Threading;

namespace RFCKernel {
    /// <summary>
    /// Runs each task handed to it on a thread of its own, and only while started.
    /// </summary>
    public class Scheduler {
        private List<Thread> tasks = new List<Thread>();
        private Boolean started = false;

        public void Start() {
            lock (tasks) {
                started = true;
            }
        }

        /// <summary>
        /// Returns false, and runs nothing, when the scheduler is not started.
        /// </summary>
        public Boolean Schedule(ThreadStart task) {
            lock (tasks) {
                if (!started) return false;
                Thread thread = new Thread(task);
                thread.IsBackground = true;
                tasks.Add(thread);
                thread.Start();
                return true;
            }
        }

        public void KillAll() {
            lock (tasks) {
                foreach (Thread thread in tasks) {
                    if (thread.IsAlive) {
                        thread.Abort();
                        thread.Join();
                    }
                }
                tasks.Clear();
            }
        }

        public void Stop() {
            lock (tasks) {
                started = false;
            }
        }
    }
}
