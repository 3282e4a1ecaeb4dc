using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using torneTec.SystemDesk.Components;
using torneTec.SystemDesk.Components.BarKeeper;
using torneTec.SystemDesk.Components.IdeAdapter.Properties;
using torneTec.SystemDesk.Components.PreferenceManager;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IdeAdapter.Tests
{
    /// <summary>
    /// The component loaded as the stand-in host loads it, with empty user settings, a project folder
    /// and the answers that messages get.
    /// </summary>
    public class TestHost : IDisposable
    {
        public readonly PreferenceService Preferences = new PreferenceService();
        public readonly BarKeeperService BarKeeper = new BarKeeperService();
        public readonly IdeAdapterComponent Component;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "IdeAdapterTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>The messages shown, and the answers given to them in turn (the last one repeats).</summary>
        public readonly List<RawMessage> Messages = new List<RawMessage>();
        public readonly Queue<DialogResultCode> Answers = new Queue<DialogResultCode>();
        private readonly Func<RawMessage, DialogResultCode> hostShow = RawMessage.Show;

        public TestHost()
        {
            Directory.CreateDirectory(Folder);
            EnvironmentManager.ProjectRoot = Folder;
            Settings.Default.IdeConfigList = null;
            Settings.Default.SystemWorkingDirectoryTemplate = "$s";
            Settings.Default.EcuConfigurationWorkingDirectoryTemplate = "$c";
            Settings.Default.Save();
            RawMessage.Show = message =>
            {
                Messages.Add(message);
                DialogResultCode answer = Answers.Count > 1 ? Answers.Dequeue() : Answers.Count == 1 ? Answers.Peek() : DialogResultCode.Ok;
                Assert.True(Offers(message.DialogFormat).Contains(answer), "message " + message.MessageCode + " offers no " + answer);
                return answer;
            };
            Component = Program.LoadComponent(Preferences, BarKeeper);
        }

        public static DialogResultCode[] Offers(DialogFormat format)
        {
            switch (format)
            {
                case DialogFormat.OkOrCancel: return new[] { DialogResultCode.Ok, DialogResultCode.Cancel };
                case DialogFormat.YesOrNo: return new[] { DialogResultCode.Yes, DialogResultCode.No };
                case DialogFormat.YesNoOrCancel: return new[] { DialogResultCode.Yes, DialogResultCode.No, DialogResultCode.Cancel };
                case DialogFormat.AbortRetryOrIgnore: return new[] { DialogResultCode.Abort, DialogResultCode.Retry, DialogResultCode.Ignore };
                default: return new[] { DialogResultCode.Ok };
            }
        }

        public IEnumerable<int> MessageCodes
        {
            get { return Messages.Select(m => m.MessageCode); }
        }

        /// <summary>Stores IDE configurations as the preference page stores them.</summary>
        public static void StoreConfigurations(params string[] lines)
        {
            Settings.Default.IdeConfigList = new System.Collections.Specialized.StringCollection();
            Settings.Default.IdeConfigList.AddRange(lines);
            Settings.Default.Save();
        }

        /// <summary>The stored IDE configurations after a restart.</summary>
        public static string[] StoredConfigurations()
        {
            Settings.Default.Reload();
            return Settings.Default.IdeConfigList == null ? new string[0] : Settings.Default.IdeConfigList.Cast<string>().ToArray();
        }

        /// <summary>A tool that writes its working directory and arguments to a file, and that file.</summary>
        public string MakeTool(out string outputFile)
        {
            outputFile = Path.Combine(Folder, "launched.txt");
            string tool = Path.Combine(Folder, "tool.sh");
            File.WriteAllText(tool, "#!/bin/sh\nprintf '%s\\n' \"$PWD\" \"$@\" > '" + outputFile + "'\n");
            Process.Start("chmod", "+x \"" + tool + "\"").WaitForExit();
            return tool;
        }

        /// <summary>The lines the tool wrote: its working directory, then each argument.</summary>
        public static string[] WaitForLaunch(string outputFile)
        {
            for (int i = 0; i < 200 && !File.Exists(outputFile); i++)
            {
                Thread.Sleep(50);
            }
            Thread.Sleep(100);
            return File.ReadAllLines(outputFile);
        }

        /// <summary>
        /// Runs show, which opens a modal form of type T, and acts on that form once it is shown.
        /// </summary>
        public static void OnModal<T>(Action show, Action<T> act) where T : Form
        {
            Exception failure = null;
            bool seen = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                seen = true;
                try
                {
                    act(form);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                if (form.Visible)
                {
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                show();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new Exception("failed on " + typeof(T).Name, failure);
            }
            Assert.True(seen, typeof(T).Name + " was not shown");
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Button button = Find<Button>(parent, name);
            Assert.True(button.Enabled, name + " is disabled");
            button.PerformClick();
        }

        /// <summary>The IDE drop-down of the context menu the host builds for the object, or null when there is none.</summary>
        private ToolStripMenuItem IdeDropDown(object contextObject)
        {
            ContextMenuStrip menu = BarKeeper.BuildContextMenu(contextObject, Point.Empty);
            return menu.Items.OfType<ToolStripMenuItem>().SingleOrDefault(item => item.Text == "IDE History...");
        }

        /// <summary>The items of the IDE drop-down, as "caption:enabled", or null when there is none.</summary>
        public string[] IdeItems(object contextObject)
        {
            ToolStripMenuItem dropDown = IdeDropDown(contextObject);
            return dropDown == null ? null : dropDown.DropDownItems.Cast<ToolStripItem>().Select(item => item.Text + ":" + item.Enabled).ToArray();
        }

        /// <summary>Clicks an item of the IDE drop-down of the element's context menu.</summary>
        public void ClickIdeItem(BaseElement element, string caption)
        {
            ToolStripMenuItem dropDown = IdeDropDown(element);
            Assert.NotNull(dropDown);
            dropDown.DropDownItems.Cast<ToolStripItem>().Single(item => item.Text == caption).PerformClick();
        }

        public void Dispose()
        {
            RawMessage.Show = hostShow;
            Directory.Delete(Folder, true);
        }
    }
}
