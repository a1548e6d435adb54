using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;

namespace LANNOTRA
{
    public class SearchComportOption
    {
        /// <summary>The COM port number that the window selects when the port is listed.</summary>
        public short portNumber = 1;
    }

    /// <summary>
    /// A debug console for module commands; the window only creates it.
    /// </summary>
    public class CmdDebug
    {
        public CmdDebug(string cmd)
        {
        }
    }

    public static class Utility
    {
        public static SearchComportOption sOption = new SearchComportOption();
        public static bool Debug;
        public static string assemName = typeof(Utility).Assembly.GetName().Name;
        public static string assemVer = typeof(Utility).Assembly.GetName().Version.ToString();

        /// <summary>
        /// Loads the plug-in assembly at path, creates its public IPlugin class and runs it.
        /// </summary>
        public static void LoadIO(string path, CIO io, bool ifOffline)
        {
            Assembly asm = Assembly.LoadFrom(path);
            foreach (Type t in asm.GetExportedTypes())
            {
                if (t.IsClass && !t.IsAbstract && typeof(IPlugin).IsAssignableFrom(t))
                {
                    ((IPlugin)Activator.CreateInstance(t)).Execute(io, ifOffline);
                    return;
                }
            }
            throw new EntryPointNotFoundException(path + " has no IPlugin class");
        }

        /// <summary>
        /// Looks for a module in INIT mode (address 00) on COM io.usePort. getState: 0 when the
        /// module answers with its model and INIT* is at GND, -1 when nothing answers at 00 or the
        /// port cannot be opened, -2 when it answers but INIT* is not at GND.
        /// </summary>
        public static bool SearchINITIO(CIO io, ref string getRemoteID, ref int getState)
        {
            getState = -1;
            SerialPort sp = null;
            try
            {
                sp = new SerialPort(IOAPI.DeviceName(io.usePort), Var.BaudRateSelection[io.useBaudrate], Parity.None, 8, StopBits.One);
                sp.ReadTimeout = io.useTimeout;
                sp.WriteTimeout = io.useTimeout;
                sp.Open();
                string reply = Ask(sp, "$00M");
                if (reply == null || !reply.StartsWith("!00"))
                {
                    return false;
                }
                getRemoteID = reply.Substring(3);
                getState = Ask(sp, "$00I") == "!001" ? 0 : -2;
                return getState == 0;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException)
            {
                return false;
            }
            finally
            {
                if (sp != null)
                {
                    sp.Close();
                }
            }
        }

        /// <summary>Sends a command ending in CR; returns the reply without its CR, or null on time-out.</summary>
        private static string Ask(SerialPort sp, string cmd)
        {
            sp.DiscardInBuffer();
            sp.Write(cmd + "\r");
            try
            {
                return sp.ReadTo("\r");
            }
            catch (TimeoutException)
            {
                return null;
            }
        }
    }
}
