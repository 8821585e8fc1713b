/*
 * Watches a directory for files matching a name pattern and turns each kind of watcher event into
 * a sticky flag that callers poll instead of subscribing to events. Flags start false, are set by
 * the handlers and are never cleared here; callers reset them through the public setters. Events
 * are raised only after Start.
 */
using System;
using System.IO;

namespace RFCLauncher.loaders {
    public class PersonalFileSystem {

        private FileSystemWatcher Watcher { get; set; }
        public bool Changed { get; set; }
        public bool Deleted { get; set; }
        public bool Renamed { get; set; }
        public bool Created { get; set; }
        public bool Error { get; set; }

        public PersonalFileSystem(String path, String file) {
            this.Created = false;
            this.Deleted = false;
            this.Renamed = false;
            this.Changed = false;
            this.Error = false;
            this.Watcher = new FileSystemWatcher(path, file);
            this.Watcher.NotifyFilter = (NotifyFilters.DirectoryName | NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.LastAccess);
            this.Watcher.Changed += new FileSystemEventHandler(OnChanged);
            this.Watcher.Created += new FileSystemEventHandler(OnCreated);
            this.Watcher.Deleted += new FileSystemEventHandler(OnDeleted);
            this.Watcher.Renamed += new RenamedEventHandler(OnRenamed);
            this.Watcher.Error += new ErrorEventHandler(OnError);
            // Blocks the constructor for up to 1000 ms, waiting for a change to a matching file
            // before returning, whatever the outcome.
            this.Watcher.WaitForChanged(WatcherChangeTypes.Changed, 1000);
        }

        public void Start() {
            this.Watcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Handlers run on watcher callback threads, so a flag may be set on a different thread
        /// than the one reading it.
        /// </summary>
        private void OnError(object sender, ErrorEventArgs e) {
            this.Error = true;
        }

        private void OnChanged(object source, FileSystemEventArgs e) {
            this.Changed = true;
        }

        private void OnCreated(object source, FileSystemEventArgs e) {
            this.Created = true;
        }

        private void OnDeleted(object source, FileSystemEventArgs e) {
            this.Deleted = true;
        }

        private void OnRenamed(object source, RenamedEventArgs e) {
            this.Renamed = true;
        }
    }
}
