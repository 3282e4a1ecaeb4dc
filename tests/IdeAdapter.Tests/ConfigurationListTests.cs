/*
 * Checks that IDE configurations saved by one IdeConfigurationList come back unchanged in a fresh
 * list filled from the stored settings, and that filling throws on a stored line with too few
 * fields. Each test runs inside a TestHost using block, so the host is disposed when the test
 * ends.
 */
using System;
using torneTec.SystemDesk.Components.IdeAdapter.Internal;
using Xunit;

namespace IdeAdapter.Tests
{
    public class ConfigurationListTests
    {
        [Fact]
        public void SavedListIsFilledBackFromUserSettings()
        {
            using (new TestHost())
            {
                IdeConfigurationList list = new IdeConfigurationList();
                list.Add(new IdeConfiguration("Ed", "Editor", "Others", "/usr/bin/ed", "-n"));
                list.Add(new IdeConfiguration("Lab", string.Empty, "MATLAB", "/opt/lab", string.Empty));
                list.SaveConfigData();

                // Each configuration is stored as one line of five pipe-separated fields: name,
                // description, category, executable, command. An empty field stays empty, as in
                // "Lab||MATLAB|/opt/lab|".
                Assert.Equal(new[] { "Ed|Editor|Others|/usr/bin/ed|-n", "Lab||MATLAB|/opt/lab|" }, TestHost.StoredConfigurations());
                IdeConfigurationList filled = new IdeConfigurationList();
                filled.FillConfigList();
                Assert.Equal(new[] { "Ed", "Lab" }, filled.GetIdeConfigurationListAsArrayOfStrings());
                IdeConfiguration ed = filled.GetIdeConfiguration("Ed");
                Assert.Equal(new[] { "Editor", "Others", "/usr/bin/ed", "-n" }, new[] { ed.Description, ed.Category, ed.Executable, ed.Command });
                // Lookup by name is case-sensitive: "ed" finds nothing, although "Ed" exists.
                Assert.Null(filled.GetIdeConfiguration("ed"));
            }
        }

        [Fact]
        public void StoredLineWithTooFewFieldsIsRefused()
        {
            using (new TestHost())
            {
                // Only four fields are stored here; the command field is missing.
                TestHost.StoreConfigurations("Ed|Editor|Others|/usr/bin/ed");
                Exception refused = Assert.ThrowsAny<Exception>(() => new IdeConfigurationList().FillConfigList());
                // The test matches the exact message text, so any change to that wording breaks
                // it.
                Assert.Equal("Wrong parameter value. Use only one percent character %.", refused.Message);
            }
        }
    }
}
