/*
 * Reads kernel settings XML files forward only with XmlTextReader and collects values from named
 * elements. XmlResolver is null, so no external resources are fetched. Each reader is closed in a
 * finally block, also when parsing throws.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace RFCLauncher.loaders {
    public static class KernelSettingsLoader {

        public static List<String> LoadDllsUrls(String url) {
            XmlTextReader textReader = new XmlTextReader(url);
            textReader.XmlResolver = null;
            List<String> urls = new List<string>();
            String file = null;
            try {
                while (textReader.Read()) {
                    // ReadString leaves the reader on the dll end tag, so the test below matches
                    // in the same pass.
                    if (textReader.NodeType == XmlNodeType.Element && textReader.LocalName.Equals("dll")) {
                        file = textReader.ReadString();
                    }
                    if(textReader.NodeType == XmlNodeType.EndElement && textReader.LocalName.Equals("dll")){
                        // The path is joined to the current directory, not to the settings file's
                        // folder: <dll>Kernel.dll</dll> under X:\rfc gives X:\rfc\Kernel.dll.
                        urls.Add(Environment.CurrentDirectory + "\\" + file);
                    }
                }
            } finally {
                textReader.Close();
            }
            return urls;
        }

        /// <summary>
        /// The id and value fields carry over between msg elements, so a msg without one reuses the
        /// previous value. A duplicate id makes Add throw, and a non-numeric id makes int.Parse
        /// throw; the file is closed either way.
        /// </summary>
        public static Dictionary<int, String> loadMessages(String url) {
            XmlTextReader textReader = new XmlTextReader(url);
            textReader.XmlResolver = null;
            Dictionary<int, String> messages = new Dictionary<int, string>();
            // A msg with no id before any other msg is stored under -1.
            int id = -1;
            String value = "";
            bool isMsgNode = false;
            try {
                while (textReader.Read()) {
                    if (textReader.NodeType == XmlNodeType.Element) {
                        if (textReader.LocalName.Equals("msg")) isMsgNode = true;
                        if (textReader.LocalName.Equals("id") && isMsgNode) {
                            id = int.Parse(textReader.ReadString());
                        }
                        if (textReader.LocalName.Equals("value") && isMsgNode) {
                            value = textReader.ReadString();
                        }
                    }
                    if (textReader.NodeType == XmlNodeType.EndElement && textReader.LocalName.Equals("msg")) {
                        messages.Add(id, value);
                        isMsgNode = false;
                    }
                }
            } finally {
                textReader.Close();
            }
            return messages;
        }

        /// <summary>
        /// Same scheme as loadMessages, but with string ids in a Hashtable. A repeated id makes Add
        /// throw, and id and value carry over between environment elements.
        /// </summary>
        public static System.Collections.Hashtable loadEnvironmentVariables(String url) {
            XmlTextReader textReader = new XmlTextReader(url);
            textReader.XmlResolver = null;
            System.Collections.Hashtable variables = new System.Collections.Hashtable();
            String id = "";
            String value = "";
            bool isEnvironmentNode = false;
            try {
                while (textReader.Read()) {
                    if (textReader.NodeType == XmlNodeType.Element) {
                        // The flag makes id and value elements outside an environment element,
                        // such as those of msg elements, be ignored.
                        if (textReader.LocalName.Equals("environment")) isEnvironmentNode = true;
                        if (textReader.LocalName.Equals("id") && isEnvironmentNode) {
                            id = textReader.ReadString();
                        }
                        if (textReader.LocalName.Equals("value") && isEnvironmentNode) {
                            value = textReader.ReadString();
                        }
                    }
                    if (textReader.NodeType == XmlNodeType.EndElement && textReader.LocalName.Equals("environment")) {
                        variables.Add(id, value);
                        isEnvironmentNode = false;
                    }
                }
            } finally {
                textReader.Close();
            }
            return variables;
        }
    }
}
