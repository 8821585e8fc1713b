/*
 * Loads every .rfc file in the given folder into a dictionary keyed by file name without its
 * extension. A missing folder yields an empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace RFCLauncher.loaders {
    public static class ScriptBaseLoader {
        public static Dictionary<String, String> Load(String path) {
            Dictionary<String, String> scriptList = new Dictionary<String, String>();
            if (Directory.Exists(path)) {
                String[] files = Directory.GetFiles(path);
                foreach (String file in files) {
                    FileInfo fileinfo = new FileInfo(file);
                    // The test is case-sensitive, so a file ending in .RFC is skipped.
                    if (fileinfo.Extension.Equals(".rfc")){
                        StreamReader sr = File.OpenText(file);
                        // A file named backup.rfc is stored under backup with its whole text.
                        scriptList.Add(fileinfo.Name.Substring(0, fileinfo.Name.Length - fileinfo.Extension.Length), sr.ReadToEnd());
                        sr.Close();
                    }
                }
            }
            return scriptList;
        }
    }
}
