// Stand-in for the host's preference manager: the pages components register and the preferences dialog that hosts them.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.PreferenceManager.ExportedTypes;

namespace torneTec.SystemDesk.Components.PreferenceManager.ExportedTypes
{
    public interface IPreference
    {
        bool PreferencesModified { get; set; }

        PreferenceTreeNodeList TreeNodeList { get; }

        void OpenDialog(string treeNodeName);
    }

    public interface IPreferenceTreeNode
    {
    }

    /// <summary>
    /// A page of the preferences dialog.
    /// </summary>
    public class PreferenceTreeNode : IPreferenceTreeNode
    {
        public PreferenceTreeNode(string name, string toolTip, ConfigurationBaseControl control)
        {
            Name = name;
            ToolTip = toolTip;
            Control = control;
        }

        public string Name { get; private set; }

        public string ToolTip { get; private set; }

        public ConfigurationBaseControl Control { get; private set; }
    }

    /// <summary>
    /// The pages registered with the preferences dialog.
    /// </summary>
    public class PreferenceTreeNodeList : List<IPreferenceTreeNode>
    {
        public IPreferenceTreeNode CreateTreeNode(string name, string toolTip, ConfigurationBaseControl control)
        {
            return new PreferenceTreeNode(name, toolTip, control);
        }
    }

    /// <summary>
    /// Base of a preference page; the preferences dialog calls its callbacks.
    /// </summary>
    public class ConfigurationBaseControl : UserControl
    {
        public ConfigurationBaseControl(string controlDescription)
        {
            Text = controlDescription;
        }

        public bool HelpButtonEnabled { get; set; }

        public virtual void Initialize()
        {
        }

        public virtual bool CanClose()
        {
            return true;
        }

        public virtual void Ok()
        {
        }

        public virtual void Apply()
        {
        }

        public virtual void Cancel()
        {
        }

        public virtual void Help()
        {
        }
    }
}

namespace torneTec.SystemDesk.Components.PreferenceManager
{
    /// <summary>
    /// The preference service that the host connects to a component's required port.
    /// </summary>
    public class PreferenceService : IPreference
    {
        private readonly PreferenceTreeNodeList treeNodeList = new PreferenceTreeNodeList();

        public bool PreferencesModified { get; set; }

        public PreferenceTreeNodeList TreeNodeList
        {
            get { return treeNodeList; }
        }

        public void OpenDialog(string treeNodeName)
        {
            using (PreferencesDialog dialog = new PreferencesDialog(treeNodeList, treeNodeName))
            {
                dialog.ShowDialog();
            }
        }
    }

    /// <summary>
    /// Lists the pages, opens on the one named (on none when no page has that name), hosts the chosen one, and calls its callbacks from its buttons.
    /// </summary>
    public class PreferencesDialog : Form
    {
        private readonly ListBox pageList = new ListBox();
        private readonly Panel pagePanel = new Panel();
        private readonly Button helpButton = new Button();
        private readonly Button applyButton = new Button();
        private readonly List<ConfigurationBaseControl> shownPages = new List<ConfigurationBaseControl>();

        public PreferencesDialog(IEnumerable<IPreferenceTreeNode> nodes, string treeNodeName)
        {
            Text = "Preferences";
            ClientSize = new Size(760, 470);
            pageList.SetBounds(10, 10, 180, 410);
            pagePanel.SetBounds(200, 10, 550, 410);
            pageList.DisplayMember = "Name";
            foreach (PreferenceTreeNode node in nodes)
            {
                pageList.Items.Add(node);
            }
            pageList.SelectedIndexChanged += (sender, e) => ShowPage();
            AddButton(helpButton, "&Help", 10, (sender, e) => CurrentPage.Help());
            Button okButton = AddButton(new Button(), "OK", 500, (sender, e) => OkClick());
            AddButton(applyButton, "&Apply", 580, (sender, e) => CurrentPage.Apply());
            helpButton.Enabled = applyButton.Enabled = false;
            Button cancelButton = AddButton(new Button(), "Cancel", 660, (sender, e) => CancelClick());
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.Add(pageList);
            Controls.Add(pagePanel);
            FormClosed += (sender, e) => pagePanel.Controls.Clear();

            for (int i = 0; i < pageList.Items.Count; i++)
            {
                if (((PreferenceTreeNode)pageList.Items[i]).Name == treeNodeName)
                {
                    pageList.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// The page shown now, or null before one is chosen.
        /// </summary>
        public ConfigurationBaseControl CurrentPage
        {
            get { return pageList.SelectedItem == null ? null : ((PreferenceTreeNode)pageList.SelectedItem).Control; }
        }

        private Button AddButton(Button button, string text, int left, System.EventHandler click)
        {
            button.Text = text;
            button.SetBounds(left, 432, 75, 25);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void ShowPage()
        {
            ConfigurationBaseControl page = CurrentPage;
            pagePanel.Controls.Clear();
            page.Dock = DockStyle.Fill;
            pagePanel.Controls.Add(page);
            helpButton.Enabled = page.HelpButtonEnabled;
            applyButton.Enabled = true;
            if (!shownPages.Contains(page))
            {
                shownPages.Add(page);
                page.Initialize();
            }
        }

        private void OkClick()
        {
            foreach (ConfigurationBaseControl page in shownPages)
            {
                if (!page.CanClose())
                {
                    return;
                }
            }
            foreach (ConfigurationBaseControl page in shownPages)
            {
                page.Ok();
            }
            DialogResult = DialogResult.OK;
        }

        private void CancelClick()
        {
            foreach (ConfigurationBaseControl page in shownPages)
            {
                page.Cancel();
            }
            DialogResult = DialogResult.Cancel;
        }
    }
}
