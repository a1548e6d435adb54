namespace LANNOTRA
{
    /// <summary>
    /// A plug-in that a host loads with Utility.LoadIO: this window, and each module's own UI.
    /// </summary>
    public interface IPlugin
    {
        void Execute(CIO io, bool ifOffline);
    }
}
