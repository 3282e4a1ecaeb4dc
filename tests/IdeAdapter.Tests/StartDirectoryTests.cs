/*
 * Checks IdeProjectConfigurationForm.GetStartDirectory, which turns a working directory into the
 * folder a tool starts in. A relative path is placed under the project folder and an absolute one
 * is kept. For an ECU configuration or a Vpu, the working directories stored on the elements above
 * them are added.
 */
using System.IO;
using torneTec.SystemDesk.Components.IdeAdapter.Internal;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.Simulations;
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.Systems;
using Xunit;

namespace IdeAdapter.Tests
{
    public class StartDirectoryTests
    {
        /// <summary>
        /// Stores only a working directory on the element's project configuration and returns that
        /// configuration.
        /// </summary>
        private static IdeProjectConfig Config(BaseElement element, string workingDirectory)
        {
            return element.IdeProjectConfigData = new IdeProjectConfig(element) { WorkingDirectory = workingDirectory };
        }

        [Fact]
        public void RelativeDirectoryIsResolvedUnderTheProjectFolder()
        {
            using (TestHost host = new TestHost())
            {
                Assert.Equal(Path.Combine(host.Folder, "src"), IdeProjectConfigurationForm.GetStartDirectory("src", new SystemValue()));
                // An absolute path is kept, with its trailing separator dropped.
                Assert.Equal("/opt/ide", IdeProjectConfigurationForm.GetStartDirectory("/opt/ide/", new SystemValue()));
            }
        }

        [Fact]
        public void EcuConfigurationAndVpuLayerTheirSystemAndEcuDirectories()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                Config(system, "sys");
                BaseElement ecuConfigurations = new BaseElement { Owner = new BaseElement { Owner = system } };
                EcuConfiguration ecu = new EcuConfiguration { Owner = ecuConfigurations };
                Config(ecu, "ecu");
                Vpu vpu = new Vpu { Owner = system, EcuConfiguration = ecu };

                // With the system three owners above the ECU configuration, the system's "sys"
                // follows the given "src"; the Vpu then adds its ECU configuration's "ecu".
                Assert.Equal(Path.Combine(host.Folder, "src", "sys"), IdeProjectConfigurationForm.GetStartDirectory("src", ecu));
                Assert.Equal(Path.Combine(host.Folder, "src", "sys", "ecu"), IdeProjectConfigurationForm.GetStartDirectory("src", vpu));
                // An ECU configuration owned directly by the system gets no system layer.
                Assert.Equal(Path.Combine(host.Folder, "src"), IdeProjectConfigurationForm.GetStartDirectory("src", new EcuConfiguration { Owner = system }));
            }
        }
    }
}
