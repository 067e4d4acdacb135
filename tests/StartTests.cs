/*
 * Builds a Form1 straight on the test thread, without the Device fixture or any serial port, never
 * shows it, and checks its starting state; the assembly attribute keeps xunit from running tests
 * in parallel.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace M6Configurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void FormStartsWithThePortPageAloneAndTheJobsLocked()
        {
            Application.EnableVisualStyles();
            using (Form1 form = new Form1(new string[0]))
            {
                TabControl tabs = form.Get<TabControl>("tabControl1");
                // Compares the page names in order, so any second page fails the check.
                Assert.Equal(new[] { "tabPage1" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name));
                Assert.Equal("ОТКРЫТЬ", form.Get<Button>("btnCOM").Text);
                Assert.Equal("CPUID:", form.Get<Label>("lblCPUID").Text);
                // Each listed control must be disabled before any port is opened.
                foreach (string name in new[] { "cbxM6Addr", "cbxM6Config", "btnM6Read", "btnM6Write", "btnM6Restart",
                    "btnGetCardInfo", "btnEC1CMDRead", "btnEC2CMDWrite", "btnEC3CMDWriteKey", "btnACtrlCMDOpenDoor",
                    "btnCOCmdWriteOnCard", "numCOID" })
                    Assert.False(form.Get<Control>(name).Enabled, name + " is enabled");
            }
        }
    }
}
