using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LANNOTRA;
using Xunit;

namespace LANNOTRA.Tests
{
    /// <summary>"Configure I/O by File" against the stand-in module on COM1, through the file dialog.</summary>
    public class ByFileTests : IDisposable
    {
        /// <summary>
        /// Two comment lines, the ID line and one set-up command. LoadRemoteComment strips each
        /// ";", so the comment box should show only the two texts.
        /// </summary>
        private const string Tank = "; Tank 3 level\n; 0-10 V\nID=7017R\n%0002080A00\n";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, created by
        /// the constructor and deleted with its contents by Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ByFileTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>Clicks "Configure I/O by File", picks a file holding text in the dialog, then runs then.</summary>
        private Session ByFile(string module, string text, Action<Form> then)
        {
            string file = Path.Combine(dir, "tank3.txt");
            // chosen makes sure the file name is typed and Open clicked only once, even if the
            // dialog is still seen on later ticks.
            bool chosen = false;
            File.WriteAllText(file, text);
            using (new StandInModule(module))
            {
                return Session.Run(f =>
                {
                    Session.Find<Button>(f, "btnByFile").PerformClick();
                    then(f);
                }, d =>
                {
                    // A window with no Open button gets false, so Session records its text and
                    // closes it.
                    Button open = Controls(d).OfType<Button>().FirstOrDefault(b => b.Text == "Open");
                    if (open == null || chosen)
                    {
                        // Once the file is chosen, the dialog is still claimed while it lingers,
                        // so it is not recorded as a dialog.
                        return open != null;
                    }
                    chosen = true;
                    d.ActiveControl.Text = file;
                    open.PerformClick();
                    return true;
                });
            }
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c)));
        }

        [Fact]
        public void CommentsShowAndNextHandsTheFileToTheModuleUI()
        {
            string comments = null;
            Session s = ByFile("--model 7017R", Tank, f =>
            {
                comments = Session.Find<TextBox>(f, "txtComment").Text;
                Session.Find<Button>(f, "btnOK").PerformClick();
            });
            Assert.Equal("Tank 3 level\r\n0-10 V\r\n", comments);
            Assert.Single(s.Dialogs);
            // The one dialog is the module UI titled 7017R. Baud code 06 follows from the ID
            // starting with 7, and the file's command comes last.
            Assert.StartsWith("7017R: port: COM1", s.Dialogs[0]);
            Assert.Contains("baud code: 06", s.Dialogs[0]);
            Assert.Contains("tank3.txt", s.Dialogs[0]);
            Assert.EndsWith("%0002080A00", s.Dialogs[0]);
        }

        [Fact]
        public void AnotherModelOnTheWireShowsNoComments()
        {
            bool shown = true;
            Session s = ByFile("--model 7060D", Tank, f => shown = Session.Find<TextBox>(f, "txtComment").Visible);
            Assert.False(shown);
            Assert.Single(s.Dialogs);
            Assert.StartsWith(": Searched Module found 7060D is not the same as Configure ID 7017R", s.Dialogs[0]);
        }

        [Fact]
        public void FileWithoutIDLoadsNothingAndSaysWhy()
        {
            bool shown = true;
            Session s = ByFile("--model 7017R", "; no model\n%0002080A00\n", f => shown = Session.Find<TextBox>(f, "txtComment").Visible);
            Assert.False(shown);
            Assert.Equal(new[] { "tank3.txt has no ID= line | Load File Error" }, s.Events);
        }

        [Fact]
        public void CancelHidesTheComments()
        {
            bool before = false, after = true;
            Session s = ByFile("--model 7017R", Tank, f =>
            {
                before = Session.Find<Button>(f, "btnOK").Visible;
                Session.Find<Button>(f, "btnCancel").PerformClick();
                after = Session.Find<TextBox>(f, "txtComment").Visible || Session.Find<Button>(f, "btnOK").Visible;
            });
            Assert.True(before);
            Assert.False(after);
            Assert.Empty(s.Dialogs);
        }

        [Fact]
        public void FileIsReadFromFolderAndNameOrFromAWholePath()
        {
            File.WriteAllText(Path.Combine(dir, "io.txt"), "ID=87018Z\n%0003080A00\n");
            CIO io = new CIO();
            io.usePort = 4;
            string id = string.Empty;
            // The folder ends in backslashes, as the window's folders do. 87018Z starts with
            // neither 7 nor t and holds no LC or SC, so the INIT baud code is 10.
            CIO fromParts = OffLineIO.GetOfflineIOFromFile(io, dir + "\\\\", "io.txt", ref id);
            Assert.Equal("87018Z", id);
            Assert.Equal(4, fromParts.usePort);
            Assert.Equal(10, fromParts.useBaudrate);
            // Path.Combine returns the second part alone when it is rooted, so a whole path in
            // file overrides the folder.
            CIO fromPath = OffLineIO.GetOfflineIOFromFile(io, "\\", Path.Combine(dir, "io.txt"), ref id);
            Assert.Equal("87018Z", fromPath.module.ID);
            // Each read replaces slot 0 rather than adding to it, so after two reads it holds the
            // one command once.
            Assert.Equal(new[] { "%0003080A00" }, OffLineIO.AutoConfigCmd[0]);
        }
    }
}
