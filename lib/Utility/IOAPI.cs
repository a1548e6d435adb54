using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace LANNOTRA
{
    /// <summary>
    /// Serial ports by their "COMn" names. Where the system does not name its ports so (Linux under
    /// Mono), the port COMn is the device that the environment variable COMn names.
    /// </summary>
    public static class IOAPI
    {
        private static readonly bool comNamed = Path.DirectorySeparatorChar == '\\';
        private static readonly Regex comName = new Regex(@"^COM(\d+)$");

        public static List<string> GetPortList()
        {
            List<string> ports = new List<string>();
            if (comNamed)
            {
                ports.AddRange(SerialPort.GetPortNames());
            }
            else
            {
                foreach (DictionaryEntry v in Environment.GetEnvironmentVariables())
                {
                    ports.Add((string)v.Key);
                }
            }
            ports = ports.FindAll(p => comName.IsMatch(p));
            ports.Sort((a, b) => Number(a).CompareTo(Number(b)));
            return ports;
        }

        /// <summary>The name that opens COM port: "COMn" itself, or the device that COMn names.</summary>
        internal static string DeviceName(int port)
        {
            string name = "COM" + port;
            return comNamed ? name : Environment.GetEnvironmentVariable(name);
        }

        private static int Number(string port)
        {
            return int.Parse(comName.Match(port).Groups[1].Value);
        }
    }
}
