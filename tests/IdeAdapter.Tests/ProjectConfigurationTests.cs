/*
 * Exercises the IDE Project Configuration dialog reached through an element's context-menu IDE
 * drop-down, and the direct Open... launch. Each test either gives the element a project
 * configuration through Stored or lets the dialog create one. It then drives the form inside
 * OnDialog or a nested OnModal. Finally it checks the configuration left on the element, the
 * message codes and what the launched tool wrote. In these tests the tool list starts with
 * "<Default ...>" before the stored IDE configurations.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.IdeAdapter.Internal;
using torneTec.SystemDesk.Components.PreferenceManager;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.Systems;
using Xunit;

namespace IdeAdapter.Tests
{
    /// <summary>
    /// Configure... and Open... on an element, and the IDE Project Configuration dialog they show.
    /// </summary>
    public class ProjectConfigurationTests
    {
        /// <summary>
        /// Clicks the named drop-down item and acts on the project form once it is shown; OnModal
        /// closes the form afterwards if it is still open.
        /// </summary>
        private static void OnDialog(TestHost host, SystemValue element, string command, System.Action<IdeProjectConfigurationForm> act)
        {
            TestHost.OnModal(() => host.ClickIdeItem(element, command), act);
        }

        /// <summary>
        /// Assigns a new project configuration to the element and returns it, so state is prepared
        /// without opening the dialog.
        /// </summary>
        private static IdeProjectConfig Stored(SystemValue element, string tool, string workingDirectory, string arguments)
        {
            return element.IdeProjectConfigData = new IdeProjectConfig(element) { ImplementedToolConfiguration = tool, WorkingDirectory = workingDirectory, Arguments = arguments };
        }

        [Fact]
        public void ConfigureStoresTheDialogsConfigurationOnTheElement()
        {
            using (TestHost host = new TestHost())
            {
                TestHost.StoreConfigurations("Ed||Others|/usr/bin/ed|", "Tool||Others|/usr/bin/tool|");
                SystemValue system = new SystemValue { Name = "Sys" };
                OnDialog(host, system, "Configure...", form =>
                {
                    TestHost.Click(form, "buttonNew");
                    // Index 2 is Tool: index 0 is "<Default ...>", followed by Ed and Tool in
                    // stored order.
                    TestHost.Find<ComboBox>(form, "ideConfigComboBox").SelectedIndex = 2;
                    TestHost.Find<TextBox>(form, "descriptionTextBox").Text = "Build";
                    TestHost.Find<TextBox>(form, "workDirTextBox").Text = "src";
                    TestHost.Find<TextBox>(form, "argumentTextBox").Text = "main.c";
                    TestHost.Click(form, "applyBtn");
                    // Apply writes to the element at once, while the dialog is still open.
                    Assert.Equal("Tool", system.IdeProjectConfigData.ImplementedToolConfiguration);
                    TestHost.Find<TextBox>(form, "argumentTextBox").Text = "all.c";
                    // The arguments changed after Apply are what OK stores.
                    TestHost.Click(form, "okBtn");
                });

                IdeProjectConfig stored = system.IdeProjectConfigData;
                Assert.Equal(new[] { "Build", "Tool", "src", "all.c" }, new[] { stored.Description, stored.ImplementedToolConfiguration, stored.WorkingDirectory, stored.Arguments });
                // With a configuration set, both drop-down items are listed enabled, in the form
                // "caption:enabled".
                Assert.Equal(new[] { "Open...:True", "Configure...:True" }, host.IdeItems(system));

                OnDialog(host, system, "Configure...", form =>
                {
                    // Clear followed by OK removes the configuration from the element.
                    TestHost.Click(form, "clearButton");
                    TestHost.Click(form, "okBtn");
                });
                Assert.Null(system.IdeProjectConfigData);
            }
        }

        [Fact]
        public void AbsolutePathSwitchMakesTheWorkingDirectoryAbsolute()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                Stored(system, null, "src", string.Empty);
                OnDialog(host, system, "Configure...", form =>
                {
                    TextBox workDir = TestHost.Find<TextBox>(form, "workDirTextBox");
                    CheckBox absolute = TestHost.Find<CheckBox>(form, "checkBoxAbsolutePath");
                    // A relative working directory shows the switch off; turning it on rewrites
                    // the text under the project folder, which TestHost points at its temporary
                    // folder.
                    Assert.False(absolute.Checked);
                    absolute.Checked = true;
                    Assert.Equal(Path.Combine(host.Folder, "src"), workDir.Text);
                });
            }
        }

        [Fact]
        public void ManageOpensThePreferencePageAndReloadsTheList()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                Stored(system, null, string.Empty, string.Empty);
                string output;
                string tool = host.MakeTool(out output);
                OnDialog(host, system, "Configure...", form =>
                {
                    // The preferences dialog is a second modal opened from the form, so a nested
                    // OnModal handles it while the outer action waits.
                    TestHost.OnModal<PreferencesDialog>(() => TestHost.Click(form, "manageIdeButton"), dialog =>
                    {
                        TestHost.Click(dialog.CurrentPage, "newButton");
                        TestHost.Find<ComboBox>(dialog.CurrentPage, "toolCategoryComboBox").SelectedIndex = 2;
                        TestHost.Find<TextBox>(dialog.CurrentPage, "executableTextBox").Text = tool;
                        // The new entry gets only a category and an executable, and the list below
                        // shows it named IdeConfiguration1.
                        dialog.AcceptButton.PerformClick();
                    });
                    // Once the preferences dialog closes, the form's list is reloaded with the new
                    // name.
                    Assert.Equal(new object[] { "<Default ...>", "IdeConfiguration1" }, TestHost.Find<ComboBox>(form, "ideConfigComboBox").Items.Cast<object>());
                });
            }
        }

        [Fact]
        public void UnknownIdeIsListedAndKeptAndAsksToOpenTheIdePreferences()
        {
            using (TestHost host = new TestHost())
            {
                TestHost.StoreConfigurations("Tool||Others|/usr/bin/tool|");
                SystemValue system = new SystemValue();
                // "Gone" matches no stored configuration.
                Stored(system, "Gone", string.Empty, string.Empty);
                host.Answers.Enqueue(DialogResultCode.Yes);
                // Both timers poll during the Configure click: message 1020 is answered Yes, which
                // opens the preferences dialog on its IdeConfigControl page, and the outer OnModal
                // handles the project form.
                TestHost.OnModal<IdeProjectConfigurationForm>(
                    () => TestHost.OnModal<PreferencesDialog>(() => host.ClickIdeItem(system, "Configure..."), dialog => Assert.Equal("IdeConfigControl", dialog.CurrentPage?.GetType().Name)),
                    form =>
                    {
                        // The unknown name is listed after the stored entries and is kept through
                        // OK.
                        Assert.Equal(new object[] { "<Default ...>", "Tool", "Gone" }, TestHost.Find<ComboBox>(form, "ideConfigComboBox").Items.Cast<object>());
                        TestHost.Click(form, "okBtn");
                    });
                Assert.Equal(new[] { 1020 }, host.MessageCodes);
                Assert.Equal("Gone", system.IdeProjectConfigData.ImplementedToolConfiguration);
            }
        }

        [Fact]
        public void OpenLaunchesTheToolInTheStartDirectory()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                TestHost.StoreConfigurations("Lab||MATLAB|" + tool + "|-r");
                // The start directory has to exist before the tool can be started in it.
                Directory.CreateDirectory(Path.Combine(host.Folder, "src"));
                SystemValue system = new SystemValue();
                Stored(system, "Lab", "src", "run.m");
                host.ClickIdeItem(system, "Open...");
                // The tool runs in "src" under the project folder, and the IDE's "-r" comes before
                // the project's "run.m".
                Assert.Equal(new[] { Path.Combine(host.Folder, "src"), "-r", "run.m" }, TestHost.WaitForLaunch(output));
            }
        }

        [Fact]
        public void OpenShowsTheDialogWhenNoKnownToolIsConfigured()
        {
            using (TestHost host = new TestHost())
            {
                SystemValue system = new SystemValue();
                Stored(system, null, string.Empty, string.Empty);
                // With no tool set, Open... shows the dialog with the default entry selected.
                OnDialog(host, system, "Open...", form => Assert.Equal("<Default ...>", TestHost.Find<ComboBox>(form, "ideConfigComboBox").Text));
                Stored(system, "Gone", string.Empty, string.Empty);
                // With an unknown tool, message 1020 is answered No and the dialog is still shown.
                host.Answers.Enqueue(DialogResultCode.No);
                OnDialog(host, system, "Open...", form => { });
                Assert.Equal(new[] { 1020 }, host.MessageCodes);
            }
        }

        [Fact]
        public void OpenInTheDialogLaunchesTheChosenTool()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                TestHost.StoreConfigurations("Ed||Others|" + tool + "|-n");
                SystemValue system = new SystemValue();
                Stored(system, "Ed", string.Empty, "a.c");
                OnDialog(host, system, "Configure...", form => TestHost.Click(form, "openButton"));
                // An empty working directory resolves to the project folder, and the relative
                // argument a.c is joined to it with a backslash.
                Assert.Equal(new[] { host.Folder, "-n", host.Folder + "\\a.c" }, TestHost.WaitForLaunch(output));
            }
        }
    }
}
