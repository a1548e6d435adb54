using System;
using System.Collections.Generic;
using System.IO;

namespace LANNOTRA
{
    /// <summary>
    /// Set-up commands for a module that is configured offline, from its factory defaults or from
    /// a configuration file, kept here for the module's UI.
    /// </summary>
    public static class OffLineIO
    {
        /// <summary>One command list per slot, indexed by CIO.slotLocate.</summary>
        public static List<string>[] AutoConfigCmd = NewSlots(8);
        public static List<string> INIComment = new List<string>();
        public static string oldFile = string.Empty;
        public static string oldPath = string.Empty;

        /// <summary>
        /// Adds the model's factory-default set-up command, "%00" + new address + type code + baud
        /// code + data format, to its slot. A model with no Type and Format in the module list gets
        /// none; a model that is not listed throws.
        /// </summary>
        public static void GetOffLineIO(CIO io)
        {
            Dictionary<string, string> keys = ModuleIni.Section(io.module.ID);
            string type, format;
            if (keys == null)
            {
                throw new ArgumentException(io.module.ID + " is not in the module list");
            }
            if (keys.TryGetValue("Type", out type) && keys.TryGetValue("Format", out format))
            {
                AutoConfigCmd[io.slotLocate].Add(string.Format("%00{0:X2}{1:X2}{2:X2}{3:X2}", io.netAddress,
                    Convert.ToInt32(type, 16), io.useBaudrate, Convert.ToInt32(format, 16)));
            }
        }

        /// <summary>
        /// Reads a configuration file: ";" comment lines, one "ID=model" line and set-up commands.
        /// The commands go to slot 0; the returned io reaches the module in INIT mode on io's port.
        /// </summary>
        public static CIO GetOfflineIOFromFile(CIO io, string path, string file, ref string getRemoteID)
        {
            CIO fileIO = new CIO();
            List<string> cmds = new List<string>();
            foreach (string line in ReadLines(path, file))
            {
                if (line.StartsWith("ID="))
                {
                    fileIO.module.ID = line.Substring(3).Trim();
                }
                else if (!line.StartsWith(";"))
                {
                    cmds.Add(line);
                }
            }
            if (fileIO.module.ID.Length == 0)
            {
                throw new InvalidDataException(file + " has no ID= line");
            }
            getRemoteID = fileIO.module.ID;
            fileIO.usePort = io.usePort;
            fileIO.useInterface = (int)Var.InterfaceType.COM;
            fileIO.useTimeout = 500;
            fileIO.useParity = 0;
            fileIO.useDataBit = 8;
            fileIO.useStopBit = 1;
            fileIO.netAddress = 0;
            // The same INIT baud code as the window's factory-default flow gives the model.
            string id = fileIO.module.ID;
            fileIO.useBaudrate = id.Substring(0, 1) == "7" || id.Substring(0, 1).ToLower() == "t" ||
                id.IndexOf("LC") >= 0 || id.IndexOf("SC") >= 0 ? 6 : 10;
            AutoConfigCmd[0] = cmds;
            return fileIO;
        }

        /// <summary>Adds the file's comment lines, without the ";", to INIComment and returns it.</summary>
        public static List<string> LoadRemoteComment(string path, string file)
        {
            foreach (string line in ReadLines(path, file))
            {
                if (line.StartsWith(";"))
                {
                    INIComment.Add(line.Substring(1).Trim());
                }
            }
            return INIComment;
        }

        /// <summary>The file's non-blank lines, trimmed; the window hands its folder and its name.</summary>
        private static IEnumerable<string> ReadLines(string path, string file)
        {
            foreach (string raw in File.ReadAllLines(Path.Combine(path, file)))
            {
                string line = raw.Trim();
                if (line.Length > 0)
                {
                    yield return line;
                }
            }
        }

        private static List<string>[] NewSlots(int count)
        {
            List<string>[] slots = new List<string>[count];
            for (int i = 0; i < count; i++)
            {
                slots[i] = new List<string>();
            }
            return slots;
        }
    }
}
