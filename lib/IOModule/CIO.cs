namespace LANNOTRA
{
    /// <summary>
    /// One module: its model ID and the name of its UI assembly in system\ioLib.
    /// </summary>
    public class CModule
    {
        public string ID = string.Empty;
        public string configFirmware = string.Empty;
        public string moduleDLL = string.Empty;
        public int moduleType;
    }

    /// <summary>
    /// How to reach one module: serial settings, address and protocol, handed from the window to
    /// the search and to the module's UI.
    /// </summary>
    public class CIO
    {
        public CModule module = new CModule();
        public short usePort;
        public int netAddress;
        public int useInterface;
        public int useTimeout;
        public int useParity;
        public int useDataBit;
        public int useStopBit;
        public int FF;
        public int useProtocol;
        public int slotLocate;
        public int ifDebug;
        public int useBaudrate;
        public int remoteProtocol;
        public int supportedProtocol;
        public bool isRemote;
        public bool isOffline;
    }
}
