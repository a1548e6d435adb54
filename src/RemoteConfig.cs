/*
 * Plugin entry that opens a modal configuration form and, if building or showing it throws, raises
 * an event carrying the module ID and the exception message.
 */
using System;
using System.Windows.Forms;
using LANNOTRA;

namespace LANNOTRA
{
    public class RemoteConfig : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                using (frmRemoteConfig frm = new frmRemoteConfig())
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception e)
            {
                // The event name is the module ID with the text appended directly, with no
                // separator.
                EventCenter.Raise(io.module.ID + "Load Form Failed", e.Message);
            }
        }
    }
}
