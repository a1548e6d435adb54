/*
 * Drives the window through Session.Run, reads its controls by name, and checks what they show.
 * Before each run the tests set environment variables named after ports, and expect exactly those
 * ports in the port list. The tests share the static Utility.sOption.portNumber. Dispose clears
 * those variables and resets it, so no test depends on another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANNOTRA;
using Xunit;

namespace LANNOTRA.Tests
{
    /// <summary>The window as the host starts it: ports, model lists, About tab, no port, closing.</summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes each test's instance after the test runs, so the next test starts with no
        /// port variables and with saved port 1.
        /// </summary>
        public void Dispose()
        {
            foreach (string port in new[] { "COM1", "COM2", "COM10" })
            {
                Environment.SetEnvironmentVariable(port, null);
            }
            Utility.sOption.portNumber = 1;
        }

        /// <summary>
        /// Turns combo or list items into strings so they can be compared with the expected arrays.
        /// </summary>
        private static List<string> Items(IEnumerable<object> items)
        {
            return items.Select(o => o.ToString()).ToList();
        }

        [Fact]
        public void PortsAreListedByNumberAndTheSavedPortIsSelectedElseTheFirst()
        {
            Environment.SetEnvironmentVariable("COM10", "/dev/null");
            Environment.SetEnvironmentVariable("COM2", "/dev/null");
            List<string> ports = null;
            string selected = null;
            // Saved port 10 is listed, so it is selected. COM2 comes before COM10 because ports
            // are ordered by number, not by text, where "COM10" would sort first.
            Utility.sOption.portNumber = 10;
            Session.Run(f =>
            {
                ports = Items(Session.Find<ComboBox>(f, "cboComport").Items.Cast<object>());
                selected = Session.Find<ComboBox>(f, "cboComport").Text;
            });
            Assert.Equal(new[] { "COM2", "COM10" }, ports);
            Assert.Equal("COM10", selected);

            // COM1 is not listed, so the first entry, COM2, is selected instead.
            Utility.sOption.portNumber = 1;
            Session.Run(f => selected = Session.Find<ComboBox>(f, "cboComport").Text);
            Assert.Equal("COM2", selected);
        }

        [Fact]
        public void LoadedWindowListsThe7KModelsAndTheFamilyButtonsSwitchLists()
        {
            Environment.SetEnvironmentVariable("COM1", "/dev/null");
            List<string> k7 = null, k87 = null, others = null, about = null;
            Session.Run(f =>
            {
                // One combo box is read three times, since checking a family radio button replaces
                // its items.
                ComboBox ids = Session.Find<ComboBox>(f, "cboRemoteID");
                k7 = Items(ids.Items.Cast<object>());
                Session.Find<RadioButton>(f, "rdo87K").Checked = true;
                k87 = Items(ids.Items.Cast<object>());
                Session.Find<RadioButton>(f, "rdoOthers").Checked = true;
                others = Items(ids.Items.Cast<object>());
                about = Items(Session.Find<ListBox>(f, "lstAbout").Items.Cast<object>());
            });
            Assert.Equal(new[] { "Select I/O", "7005", "7011", "7012", "7013", "7014", "7014D", "7015", "7015P", "7016",
                "7017R", "7033", "7060D" }, k7);
            Assert.Equal(new[] { "Select I/O", "87016", "87018Z", "87028U" }, k87);
            // Others: the tM list, then the rest without the IDs that start "Z" or "2".
            Assert.Equal(new[] { "Select I/O", "tM-AD5C", "tM-P4C4", "8017H", "M-7017" }, others);
            Assert.Equal(new[] { "IOModule.dll Version :1.0.0.0", "Utility.dll Version :1.0.0.0",
                "RemoteConfig.dll Version :1.0.0.0" }, about);
        }

        [Fact]
        public void WithNoPortTheWindowStillLoadsWithNoPortSelected()
        {
            // Starts at -1 so that a callback which never runs cannot pass as zero ports.
            int ports = -1;
            string selected = null;
            Session s = Session.Run(f =>
            {
                ports = Session.Find<ComboBox>(f, "cboComport").Items.Count;
                selected = Session.Find<ComboBox>(f, "cboComport").Text;
            });
            Assert.Empty(s.Events);
            Assert.Equal(0, ports);
            Assert.Equal("", selected);
        }

        [Fact]
        public void AClosedWindowNoLongerListensToEventCenter()
        {
            Environment.SetEnvironmentVariable("COM1", "/dev/null");
            // Closing must remove the handler that the window added, which brings the count back
            // to where it started.
            int before = Listeners();
            Session.Run(f => f.Close());
            Assert.Equal(before, Listeners());
        }

        private static int Listeners()
        {
            // Reads the event's private static field by reflection. It is null when no handler is
            // attached.
            Delegate handlers = (Delegate)typeof(EventCenter).GetField("ExceptionEvent",
                BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return handlers == null ? 0 : handlers.GetInvocationList().Length;
        }

        [Fact]
        public void LoadingAMissingPlugInThrows()
        {
            // ThrowsAny also accepts subclasses of IOException, such as FileNotFoundException.
            Assert.ThrowsAny<IOException>(() => Utility.LoadIO(FileUtil.GetAppPath() + "\\system\\ioLib\\None.dll", new CIO(), false));
        }
    }
}
