/*
 * Builds a table of command definitions, keyed by each command's key text, from an XML document
 * read forward one node at a time. Boolean flags record which enclosing elements are open, so the
 * same element name, such as key, is routed either to the command or to one of its settings. Start
 * tags fill a CommandReference and the command end tag commits it. A category wraps commands and
 * stamps its name on each command closed inside it. Any read or Add failure propagates to the
 * caller after the reader is closed.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using RFCKernel;

namespace RFCLauncher.loaders {
    public static class CommandBaseLoader {

        public static Dictionary<String, CommandReference> Load(String xmlURL, Launcher launcher) {
            XmlTextReader reader = new XmlTextReader(xmlURL);
            // With no resolver, external resources such as DTDs or external entities are not
            // fetched while parsing.
            reader.XmlResolver = null;
            Dictionary<String, CommandReference> result = new Dictionary<String, CommandReference>();

            Dictionary<String, String> settings = new Dictionary<String, String>();
            bool isCommandNode = false;
            bool isModesNode = false;
            bool isCategoryNode = false;
            bool isSettingsNode = false;
            bool isSettingNode = false;
            CommandReference command = null;
            String key = null;
            String value = null;
            String commandKey = null;
            // Empty means no category; it is reset on each category end tag, so commands outside a
            // category get none.
            String categoryName = "";

            try {
                while (reader.Read()) {
                    if (reader.NodeType == XmlNodeType.Element) {
                        if (reader.LocalName.Equals("command")) {
                            isCommandNode = true;
                            command = new CommandReference();
                            // A fresh settings table per command keeps one command's settings from
                            // leaking into the next.
                            settings = new Dictionary<String, String>();
                        }
                        if (reader.LocalName.Equals("modes")) {
                            if (isCommandNode) {
                                isModesNode = true;
                            }
                        }
                        // ReadString consumes the element's text and leaves the reader on its end
                        // tag, so later checks in this pass still see LocalName key; isSettingNode
                        // keeps this branch and the next exclusive, e.g. <command><key>open</key>
                        // sets commandKey while <setting><key>x</key> sets the setting key.
                        if (reader.LocalName.Equals("key")) {
                            if (isCommandNode && !isSettingNode) {
                                commandKey = reader.ReadString();
                            }
                        }
                        if (reader.LocalName.Equals("key")) {
                            if (isCommandNode) {
                                if (isSettingNode) {
                                    key = reader.ReadString();
                                }
                            }
                        }
                        if (reader.LocalName.Equals("value")) {
                            if (isCommandNode) {
                                if (isSettingNode) {
                                    value = reader.ReadString();
                                }
                            }
                        }
                        if (reader.LocalName.Equals("class")) {
                            if (isCommandNode) {
                                command.MyClass = reader.ReadString();
                            }
                        }
                        if (reader.LocalName.Equals("mode")) {
                            if (isModesNode) {
                                command.Modes.Add(reader.ReadString());
                            }
                        }
                        if (reader.LocalName.Equals("settings")) {
                            if (isCommandNode) {
                                isSettingsNode = true;
                                // Replaces the table started at the command tag, so a second
                                // settings block in one command discards the settings gathered by
                                // the first.
                                settings = new Dictionary<String,String>();
                            }
                        }
                        if (reader.LocalName.Equals("setting")) {
                            if (isSettingsNode) {
                                isSettingNode = true;
                            }
                        }
                        if (reader.LocalName.Equals("syntax")) {
                            if (isCommandNode) {
                                command.Syntax = reader.ReadString();
                            }
                        }
                        if (reader.LocalName.Equals("category-name")) {
                            if (isCategoryNode) {
                                categoryName = reader.ReadString();
                            }
                        }
                        // The flag is set only after the category-name check above, and
                        // category-name is honoured only when it appears inside an open category.
                        if (reader.LocalName.Equals("category")) {
                            isCategoryNode = true;
                        }
                    }
                    if (reader.NodeType == XmlNodeType.EndElement) {
                        if (reader.LocalName.Equals("command")) {
                            // Whitespace-only names count as absent: a category-name of two spaces
                            // leaves Category unset.
                            if (!categoryName.Trim().Equals("")) {
                                command.Category = categoryName;
                            }
                            if (settings.Count > 0) {
                                command.Settings = settings;
                            }
                            // Throws if commandKey is null (no key element) or repeats an earlier
                            // command's key; commandKey is not reset, so a command missing its key
                            // reuses the previous one.
                            result.Add(commandKey, command);
                            isCommandNode = false;
                        }
                        if (reader.LocalName.Equals("settings")) {
                            isSettingsNode = false;
                        }
                        if (reader.LocalName.Equals("setting")) {
                            isSettingNode = false;
                            // A setting missing either its key or its value is dropped silently,
                            // and a repeated key within one command makes Add throw; both parts
                            // are cleared so they do not carry into the next setting.
                            if (key != null && value != null) {
                                settings.Add(key, value);
                            }
                            key = null;
                            value = null;
                        }
                        if (reader.LocalName.Equals("modes")) {
                            if (isCommandNode) {
                                isModesNode = false;
                            }
                        }
                        if (reader.LocalName.Equals("category")) {
                            isCategoryNode = false;
                            categoryName = "";
                        }
                    }
                }
            } finally {
                // Runs on normal exit and on exceptions, so the file is released even when parsing
                // fails.
                reader.Close();
            }

            return result;
        }
    }
}
