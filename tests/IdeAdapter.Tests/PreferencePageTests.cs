/*
 * Drives the IDE Configurations preference page through its real controls, then checks the stored
 * settings, the message codes shown and what a launched tool wrote. Each test builds a TestHost,
 * which resets the stored list and answers messages from its Answers queue, and then opens the
 * page through OnPage. The action runs while the modal dialog is up, so assertions on storage come
 * after it closes. Stored entries are compared as the pipe-separated lines
 * name|description|category|executable|arguments that StoredConfigurations reloads.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.IdeAdapter.ExportedTypes;
using torneTec.SystemDesk.Components.PreferenceManager;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.Systems;
using Xunit;

namespace IdeAdapter.Tests
{
    /// <summary>
    /// The "IDE Configurations" page, in the preferences dialog the host opens.
    /// </summary>
    public class PreferencePageTests
    {
        /// <summary>
        /// Opens the preferences dialog on the named page and hands act the dialog and its current
        /// page; OnModal returns after the dialog has closed, closes it itself if act left it open,
        /// and rethrows any failure from act.
        /// </summary>
        private static void OnPage(TestHost host, System.Action<PreferencesDialog, Control> act)
        {
            TestHost.OnModal<PreferencesDialog>(() => host.Preferences.OpenDialog("IDE Configurations"), dialog => act(dialog, dialog.CurrentPage));
        }

        /// <summary>
        /// Category is a combo-box index; the stored lines in these tests show index 1 saved as
        /// MATLAB and index 2 as Others.
        /// </summary>
        private static void Fill(Control page, string name, int category, string executable, string arguments)
        {
            TestHost.Find<TextBox>(page, "customNameTextBox").Text = name;
            TestHost.Find<ComboBox>(page, "toolCategoryComboBox").SelectedIndex = category;
            TestHost.Find<TextBox>(page, "executableTextBox").Text = executable;
            TestHost.Find<TextBox>(page, "commandTextBox").Text = arguments;
        }

        /// <summary>
        /// These buttons belong to the dialog, not the page, and are found by caption, so the
        /// ampersand of "&amp;Apply" is part of the text; Single fails unless exactly one direct
        /// child button matches.
        /// </summary>
        private static void Press(PreferencesDialog dialog, string text)
        {
            dialog.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        [Fact]
        public void NewConfigurationAppliedAndConfirmedIsStored()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Click(page, "newButton");
                    Fill(page, "IdeConfiguration1", 2, tool, "-n");
                    TestHost.Find<TextBox>(page, "descriptionTextBox").Text = "Editor";
                    TestHost.Find<TextBox>(page, "systemTemplateTextControl").Text = "sys/$s";
                    // Apply stores the entry and OK closes; with no messages expected, neither may
                    // ask anything. The template "sys/$s" gives "sys/S" below, $s taking the
                    // system's name.
                    Press(dialog, "&Apply");
                    Press(dialog, "OK");
                });

                Assert.Empty(host.Messages);
                Assert.Equal(new[] { "IdeConfiguration1|Editor|Others|" + tool + "|-n" }, TestHost.StoredConfigurations());
                Assert.Equal("sys/S", host.Component.PpIdeAdapter.IdeAdapter.GetDefaultWorkingDirectory(new SystemValue { Name = "S" }));
                // The reopened page shows the stored entry selected.
                OnPage(host, (dialog, page) => Assert.Equal("IdeConfiguration1", TestHost.Find<ComboBox>(page, "ideConfigurationsComboBox").Text));
            }
        }

        [Fact]
        public void NewConfigurationConfirmedWithOkOrFollowedByNewIsStored()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Click(page, "newButton");
                    Fill(page, "IdeConfiguration1", 1, tool, "-r");
                    // A second New must keep the first, unapplied entry: OK stores both lines in
                    // order, with empty descriptions.
                    TestHost.Click(page, "newButton");
                    Fill(page, "IdeConfiguration2", 2, tool, "-n");
                    Press(dialog, "OK");
                });

                Assert.Empty(host.Messages);
                Assert.Equal(new[] { "IdeConfiguration1||MATLAB|" + tool + "|-r", "IdeConfiguration2||Others|" + tool + "|-n" }, TestHost.StoredConfigurations());
            }
        }

        [Fact]
        public void NewThenCancelShowsTheStoredListAgain()
        {
            using (TestHost host = new TestHost())
            {
                TestHost.StoreConfigurations("Ed||Others|/usr/bin/ed|");
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Click(page, "newButton");
                    // Cancel after New discards the blank entry, so the reopened page selects Ed
                    // again and storage keeps its one line.
                    Press(dialog, "Cancel");
                });
                OnPage(host, (dialog, page) => Assert.Equal("Ed", TestHost.Find<ComboBox>(page, "ideConfigurationsComboBox").Text));
                Assert.Equal(new[] { "Ed||Others|/usr/bin/ed|" }, TestHost.StoredConfigurations());
            }
        }

        [Fact]
        public void RenameAsksToKeepTheOldConfigurationOrToOverwriteIt()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                TestHost.StoreConfigurations("Ed||Others|" + tool + "|");
                // Renaming Ed to Ed2 raises message 1080; answering Yes keeps Ed and adds Ed2
                // after it.
                host.Answers.Enqueue(DialogResultCode.Yes);
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Find<TextBox>(page, "customNameTextBox").Text = "Ed2";
                    Press(dialog, "&Apply");
                });
                Assert.Equal(new[] { "Ed||Others|" + tool + "|", "Ed2||Others|" + tool + "|" }, TestHost.StoredConfigurations());

                // The fake message box repeats the last queued answer, so without clearing, Yes
                // would still be given.
                host.Answers.Clear();
                host.Answers.Enqueue(DialogResultCode.No);
                // Answering No overwrites in place: Ed becomes Ed3 at the first position while Ed2
                // stays.
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Find<TextBox>(page, "customNameTextBox").Text = "Ed3";
                    Press(dialog, "&Apply");
                });
                Assert.Equal(new[] { "Ed3||Others|" + tool + "|", "Ed2||Others|" + tool + "|" }, TestHost.StoredConfigurations());
                Assert.Equal(new[] { 1080, 1080 }, host.MessageCodes);
            }
        }

        [Fact]
        public void NewKeepsTheUserOnAnInvalidEditOfTheCurrentConfiguration()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                TestHost.StoreConfigurations("Ed||Others|" + tool + "|");
                // No is dequeued for the first message; Yes, left last, is then given to every
                // later one.
                host.Answers.Enqueue(DialogResultCode.No);
                host.Answers.Enqueue(DialogResultCode.Yes);
                OnPage(host, (dialog, page) =>
                {
                    TextBox name = TestHost.Find<TextBox>(page, "customNameTextBox");
                    TextBox description = TestHost.Find<TextBox>(page, "descriptionTextBox");
                    // A pipe in the name is invalid; each New asks 1080 first, answered No and
                    // then Yes, yet the page stays on the edited entry.
                    name.Text = "Ed|2";
                    TestHost.Click(page, "newButton");
                    TestHost.Click(page, "newButton");
                    Assert.Equal("Ed|2", name.Text);
                    // With the name back to Ed no rename is asked, so the invalid description is
                    // refused without any message, keeps its text and adds no item.
                    name.Text = "Ed";
                    description.Text = "a|b";
                    TestHost.Click(page, "newButton");
                    Assert.Equal("a|b", description.Text);
                    Assert.Single(TestHost.Find<ComboBox>(page, "ideConfigurationsComboBox").Items);
                    Press(dialog, "Cancel");
                });
                Assert.Equal(new[] { 1080, 1080 }, host.MessageCodes);
                Assert.Equal(new[] { "Ed||Others|" + tool + "|" }, TestHost.StoredConfigurations());
            }
        }

        /// <summary>
        /// Each row gives a name, arguments, whether the executable exists, the expected message
        /// code (0 for none) and the box expected to be marked (null for none). The blank and the
        /// 59-character names give 1050 and no mark. A pipe in the name or in the arguments gives
        /// only a mark. A missing executable gives both 1070 and a mark.
        /// </summary>
        [Theory]
        [InlineData("", "-n", true, 1050, null)]
        [InlineData("A name of more than fifty characters is refused as too long", "-n", true, 1050, null)]
        [InlineData("Ed|it", "-n", true, 0, "customNameTextBox")]
        [InlineData("Ed", "-n|-x", true, 0, "commandTextBox")]
        [InlineData("Ed", "-n", false, 1070, "executableTextBox")]
        public void InvalidInputIsRefusedWithItsMarkOrMessage(string name, string arguments, bool executableExists, int messageCode, string marked)
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Click(page, "newButton");
                    Fill(page, name, 2, executableExists ? tool : tool + ".missing", arguments);
                    Press(dialog, "&Apply");
                    if (marked != null)
                    {
                        // The error provider is a non-public instance field of the page, read by
                        // reflection; GetError returns non-empty text for a marked control.
                        ErrorProvider marks = (ErrorProvider)page.GetType().GetField("ideErrorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page);
                        Assert.NotEqual(string.Empty, marks.GetError(TestHost.Find<TextBox>(page, marked)));
                    }
                });

                Assert.Equal(messageCode == 0 ? new int[0] : new[] { messageCode }, host.MessageCodes);
                Assert.Empty(TestHost.StoredConfigurations());
            }
        }

        [Fact]
        public void CanCloseAsksBeforeClosingWithInvalidData()
        {
            using (TestHost host = new TestHost())
            {
                host.Answers.Enqueue(DialogResultCode.No);
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Click(page, "newButton");
                    Fill(page, "Ed", 2, "/missing", string.Empty);
                    // OK with an invalid, unapplied entry shows message 1010, and answering No
                    // keeps the dialog open.
                    Press(dialog, "OK");
                    Assert.True(dialog.Visible);
                    Assert.Equal(new[] { 1010 }, host.MessageCodes);
                    // Clearing stops the repeating No from answering the second close.
                    host.Answers.Clear();
                    host.Answers.Enqueue(DialogResultCode.Yes);
                    Press(dialog, "OK");
                    Assert.Equal(DialogResult.OK, dialog.DialogResult);
                });
                // Yes lets the dialog close with OK, but the invalid entry is still not stored.
                Assert.Empty(TestHost.StoredConfigurations());
            }
        }

        [Fact]
        public void SelectedConfigurationIsOpenedAndDeleted()
        {
            using (TestHost host = new TestHost())
            {
                string output;
                string tool = host.MakeTool(out output);
                TestHost.StoreConfigurations("Ed||Others|/usr/bin/ed|", "Tool||Others|" + tool + "|-n");
                OnPage(host, (dialog, page) =>
                {
                    TestHost.Find<ComboBox>(page, "ideConfigurationsComboBox").SelectedIndex = 1;
                    TestHost.Click(page, "openButton");
                    // WaitForLaunch returns the working directory first and then the arguments, so
                    // Skip(1) leaves just Tool's stored "-n".
                    Assert.Equal(new[] { "-n" }, TestHost.WaitForLaunch(output).Skip(1));
                    // Deleting the selected entry and confirming with OK leaves only Ed.
                    TestHost.Click(page, "deleteButton");
                    Press(dialog, "OK");
                });
                Assert.Equal(new[] { "Ed||Others|/usr/bin/ed|" }, TestHost.StoredConfigurations());
            }
        }
    }
}
