using System;
using System.Collections.Generic;
using System.IO;

namespace LANNOTRA
{
    /// <summary>
    /// Reads the module list, system\Module.ini in the program's folder: one section per model,
    /// named by its ID, with the keys DLL, Protocol, Type and Format.
    /// </summary>
    internal static class ModuleIni
    {
        internal static List<string> Sections()
        {
            List<string> ids = new List<string>();
            foreach (string line in Lines())
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    ids.Add(line.Substring(1, line.Length - 2).Trim());
                }
            }
            return ids;
        }

        /// <summary>The keys of the model's section, or null when the list has no such model.</summary>
        internal static Dictionary<string, string> Section(string id)
        {
            Dictionary<string, string> keys = null;
            foreach (string line in Lines())
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("["))
                {
                    if (keys != null)
                    {
                        break;
                    }
                    if (line == "[" + id + "]")
                    {
                        keys = new Dictionary<string, string>();
                    }
                }
                else if (keys != null && eq > 0)
                {
                    keys[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            return keys;
        }

        private static IEnumerable<string> Lines()
        {
            foreach (string raw in File.ReadAllLines(Path.Combine(FileUtil.GetAppPath(), "system", "Module.ini")))
            {
                string line = raw.Trim();
                if (line.Length > 0 && !line.StartsWith(";"))
                {
                    yield return line;
                }
            }
        }
    }

    /// <summary>
    /// Model IDs of each family, in the order of the module list.
    /// </summary>
    public static class IOList
    {
        public static List<string> Load7KList()
        {
            return ModuleIni.Sections().FindAll(id => id.StartsWith("7", StringComparison.Ordinal));
        }

        public static List<string> Load87KList()
        {
            return ModuleIni.Sections().FindAll(id => id.StartsWith("87", StringComparison.Ordinal));
        }

        public static List<string> LoadtMList()
        {
            return ModuleIni.Sections().FindAll(id => id.StartsWith("tM", StringComparison.Ordinal));
        }

        public static List<string> LoadOthers()
        {
            return ModuleIni.Sections().FindAll(id => !id.StartsWith("7", StringComparison.Ordinal) &&
                !id.StartsWith("87", StringComparison.Ordinal) && !id.StartsWith("tM", StringComparison.Ordinal));
        }
    }

    public static class Document
    {
        /// <summary>Folder of the configuration files; the window sets it to the last one used.</summary>
        public static string remoteConfigPath = FileUtil.GetAppPath() + "\\";

        /// <summary>
        /// Sets the model's UI assembly name and its supported protocol from its section of the
        /// module list; a model that is not listed leaves io as it is.
        /// </summary>
        public static void LoadModuleINI(string id, ref CIO io)
        {
            Dictionary<string, string> keys = ModuleIni.Section(id);
            string value;
            if (keys == null)
            {
                return;
            }
            if (keys.TryGetValue("DLL", out value))
            {
                io.module.moduleDLL = value;
            }
            if (keys.TryGetValue("Protocol", out value))
            {
                io.supportedProtocol = int.Parse(value);
            }
        }
    }
}
