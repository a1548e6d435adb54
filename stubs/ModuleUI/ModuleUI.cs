// Stand-in for a module's own UI plug-in (another program's, not rebuilt here). It shows, in a
// modal window titled with the model ID, what the configuration window handed it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LANNOTRA
{
    public class ModuleUI : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            List<string> lines = new List<string>();
            lines.Add("port: COM" + io.usePort);
            lines.Add("address: " + io.netAddress);
            lines.Add("baud code: " + io.useBaudrate.ToString("X2"));
            lines.Add("protocol: " + io.remoteProtocol);
            if (OffLineIO.oldFile.Length > 0)
            {
                lines.Add("file: " + OffLineIO.oldPath + OffLineIO.oldFile);
            }
            lines.AddRange(OffLineIO.AutoConfigCmd[io.slotLocate]);
            using (Form frm = new Form())
            {
                frm.Text = io.module.ID;
                TextBox txt = new TextBox();
                txt.Name = "txtHanded";
                txt.Multiline = true;
                txt.ReadOnly = true;
                txt.Dock = DockStyle.Fill;
                txt.Lines = lines.ToArray();
                frm.Controls.Add(txt);
                frm.ShowDialog();
            }
        }
    }
}
