using System;

namespace LANNOTRA
{
    /// <summary>
    /// Name and version of this library, for the About tab.
    /// </summary>
    public static class IOModule
    {
        public static string assemName = typeof(IOModule).Assembly.GetName().Name;
        public static string assemVer = typeof(IOModule).Assembly.GetName().Version.ToString();
    }

    public static class FileUtil
    {
        /// <summary>The program's folder, with no trailing separator.</summary>
        public static string GetAppPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }
    }
}
