using System;
using System.IO;
using System.Windows.Forms;
using LANNOTRA;
using Xunit;

namespace LANNOTRA.Tests
{
    /// <summary>"Configure as Factory Default" against the stand-in module on COM1.</summary>
    public class FactoryDefaultTests
    {
        private static Session Pick(string module, string model)
        {
            using (new StandInModule(module))
            {
                return Session.Run(f =>
                {
                    Session.Find<Button>(f, "btnConfig").PerformClick();
                    ComboBox ids = Session.Find<ComboBox>(f, "cboRemoteID");
                    ids.SelectedIndex = ids.Items.IndexOf(model);
                });
            }
        }

        [Fact]
        public void RightModelInInitModeGetsItsDefaultCommandInTheModuleUI()
        {
            Session s = Pick("--model 7017R", "7017R");
            Assert.Single(s.Dialogs);
            Assert.StartsWith("7017R: port: COM1", s.Dialogs[0]);
            Assert.Contains("address: 1", s.Dialogs[0]);
            Assert.Contains("baud code: 06", s.Dialogs[0]);
            Assert.Contains("protocol: 3", s.Dialogs[0]);
            // The command is "%00", the new address 01, the model's type code, baud code 06 and
            // the format code, matching the address and baud code shown above.
            Assert.EndsWith("%0001080600", s.Dialogs[0]);
        }

        [Theory]
        [InlineData("--model 7060D", ": Searched Module found 7060D is not the same as Configure ID 7017R")]
        [InlineData("--init open --address 00", "Error Operation: Module INIT* switch is not at Init side")]
        [InlineData("--init open --address 01", "Error Operation: Module Address is not 0")]
        public void ASearchThatFindsNoMatchingModuleInInitModeSaysWhy(string module, string message)
        {
            Session s = Pick(module, "7017R");
            Assert.Single(s.Dialogs);
            Assert.StartsWith(message, s.Dialogs[0]);
        }

        [Fact]
        public void ModelWithoutDefaultsIsNotSupported()
        {
            Session s = Pick("--model 7014D", "7014D");
            Assert.Equal(new[] { "Select IO | Not Support For 7014D" }, s.Events);
        }

        [Fact]
        public void MissingModuleUIFailsToLoad()
        {
            // The test expects the module list to name DIO7K.dll for 7060D. Moving it away makes
            // the UI load fail, and finally puts it back for later tests.
            string dll = Path.Combine(FileUtil.GetAppPath(), "system", "ioLib", "DIO7K.dll");
            File.Move(dll, dll + ".away");
            try
            {
                Session s = Pick("--model 7060D", "7060D");
                Assert.Single(s.Events);
                Assert.EndsWith(" | Load 7060D UI Failed ", s.Events[0]);
            }
            finally
            {
                File.Move(dll + ".away", dll);
            }
        }

        [Fact]
        public void DefaultCommandIsInHexAndAnUnlistedModelThrows()
        {
            CIO io = new CIO();
            io.module.ID = "87018Z";
            io.netAddress = 26;
            io.useBaudrate = 10;
            io.slotLocate = 1;
            // AutoConfigCmd is static and keeps commands between tests, so the slot is cleared
            // first.
            OffLineIO.AutoConfigCmd[1].Clear();
            OffLineIO.GetOffLineIO(io);
            // Address 26 gives 1A and baud code 10 gives 0A, two hex digits each. 1B and 00 are
            // the type and format codes the test expects from the 87018Z section.
            Assert.Equal(new[] { "%001A1B0A00" }, OffLineIO.AutoConfigCmd[1]);

            io.module.ID = "7999";
            // 7999 has no section, so GetOffLineIO throws ArgumentException, which ThrowsAny
            // accepts.
            Assert.ThrowsAny<Exception>(() => OffLineIO.GetOffLineIO(io));
        }
    }
}
