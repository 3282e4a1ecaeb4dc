/*
 * Checks the IIdeAdapter port the component provides. It covers the names the port lists from
 * stored configurations, when it creates a configuration, and how it fills the working-directory
 * templates for a system and an ECU configuration.
 */
using torneTec.SystemDesk.Components.IdeAdapter.ExportedTypes;
using torneTec.SystemDesk.Components.IdeAdapter.Properties;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.Simulations;
using torneTec.SystemDesk.Entities.Systems;
using Xunit;

namespace IdeAdapter.Tests
{
    public class ProvidedPortTests
    {
        [Fact]
        public void PortListsTheStoredConfigurationNames()
        {
            using (TestHost host = new TestHost())
            {
                TestHost.StoreConfigurations("Ed|Editor|Others|/usr/bin/ed|-n", "Lab||MATLAB|/opt/lab|");
                // Names come back in stored order, taken from the first field of each line.
                Assert.Equal(new[] { "Ed", "Lab" }, host.Component.PpIdeAdapter.IdeAdapter.GetIdeConfigurationNames());
            }
        }

        [Fact]
        public void PortCreatesConfigurationsOnlyWithANameAndAnExistingExecutable()
        {
            using (TestHost host = new TestHost())
            {
                IIdeAdapter port = host.Component.PpIdeAdapter.IdeAdapter;
                string output;
                string tool = host.MakeTool(out output);
                // A configuration comes back only for a non-blank name with an existing
                // executable; a whitespace name or a missing file gives null.
                Assert.Equal("Ed", port.CreateIdeConfiguration("Ed", "Editor", "Others", tool, "-n").Name);
                Assert.Null(port.CreateIdeConfiguration("  ", "Editor", "Others", tool, "-n"));
                Assert.Null(port.CreateIdeConfiguration("Ed", "Editor", "Others", tool + ".missing", "-n"));
            }
        }

        [Fact]
        public void DefaultWorkingDirectoryFollowsTheTemplates()
        {
            using (TestHost host = new TestHost())
            {
                Settings.Default.SystemWorkingDirectoryTemplate = "work/$s";
                // $s takes the owning system's name and $c the ECU configuration's, giving
                // Sys1/Cfg below even with a folder between them.
                Settings.Default.EcuConfigurationWorkingDirectoryTemplate = "$s/$c";
                SystemValue system = new SystemValue { Name = "Sys1" };
                BaseElement folder = new BaseElement { Owner = system };
                EcuConfiguration ecu = new EcuConfiguration { Name = "Cfg", Owner = folder };
                IIdeAdapter port = host.Component.PpIdeAdapter.IdeAdapter;

                Assert.Equal("work/Sys1", port.GetDefaultWorkingDirectory(system));
                Assert.Equal("Sys1/Cfg", port.GetDefaultWorkingDirectory(ecu));
                // A Vpu and a null element both give null.
                Assert.Null(port.GetDefaultWorkingDirectory(new Vpu { Owner = system }));
                Assert.Null(port.GetDefaultWorkingDirectory(null));
            }
        }
    }
}
