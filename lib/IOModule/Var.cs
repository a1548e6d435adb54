namespace LANNOTRA
{
    /// <summary>
    /// Names and tables of the serial settings.
    /// </summary>
    public static class Var
    {
        public enum InterfaceType { COM }

        public static string[] protocolStr = { "ASCII", "Modbus RTU", "Modbus ASCII" };

        /// <summary>Baud rate by the module's baud code; codes 3 to 10 are defined.</summary>
        public static int[] BaudRateSelection = { 0, 0, 0, 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 };

        public static string[] checksumStr = { "Disabled", "Enabled" };
        public static string[] parityS = { "0", "1", "2", "3" };
        public static string[] parityString = { "None", "Even", "Odd", "Mark" };
    }
}
