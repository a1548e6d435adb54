using System;
using LANNOTRA;

namespace LANNOTRA
{
    /// <summary>
    /// The shortest host: loads the plug-in from the program's folder and runs it, as the program
    /// that loads plug-ins does.
    /// </summary>
    public static class Host
    {
        [STAThread]
        public static void Main()
        {
            Utility.LoadIO(FileUtil.GetAppPath() + "\\RemoteConfig.dll", new CIO(), false);
        }
    }
}
