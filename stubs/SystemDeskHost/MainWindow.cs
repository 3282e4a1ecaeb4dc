// Stand-in host program's main window: a small sample project whose elements have the host's context menus.
using System.Drawing;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.BarKeeper;
using torneTec.SystemDesk.Components.PreferenceManager;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Entities.Simulations;
using torneTec.SystemDesk.Entities.SoftwareSystems.Implementation;
using torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour;
using torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent;
using torneTec.SystemDesk.Entities.Systems;

namespace torneTec.SystemDesk.Host
{
    public class MainWindow : Form
    {
        private readonly BarKeeperService barKeeper;
        private readonly TreeView projectTree = new TreeView();

        public MainWindow(PreferenceService preferences, BarKeeperService barKeeper)
        {
            this.barKeeper = barKeeper;
            Text = "SystemDesk stand-in - " + EnvironmentManager.ProjectRoot;
            ClientSize = new Size(480, 420);

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem tools = new ToolStripMenuItem("&Tools");
            tools.DropDownItems.Add("&Preferences...", null, (sender, e) => preferences.OpenDialog(null));
            menu.Items.Add(tools);

            projectTree.Dock = DockStyle.Fill;
            projectTree.NodeMouseClick += ProjectTree_NodeMouseClick;
            Controls.Add(projectTree);
            Controls.Add(menu);
            MainMenuStrip = menu;

            SystemValue system = Add(null, new SystemValue { Name = "System" });
            BaseElement protoSystem = Add(system, new BaseElement { Name = "Proto System Value" });
            BaseElement ecuConfigurations = Add(protoSystem, new BaseElement { Name = "ECU Configurations" });
            EcuConfiguration ecuConfiguration = Add(ecuConfigurations, new EcuConfiguration { Name = "EcuConfiguration" });
            Add(system, new Vpu { Name = "Vpu", EcuConfiguration = ecuConfiguration });
            BaseElement software = Add(null, new BaseElement { Name = "Software Components" });
            BaseElement swcType = Add(software, new AtomicSoftwareComponentType { Name = "SwcType" });
            Add(swcType, new AtomicSoftwareComponentValue { Name = "SwcValue" });
            Add(swcType, new AtomicSoftwareComponentPart { Name = "SwcPart" });
            Add(swcType, new InternalBehaviourEntity { Name = "InternalBehaviour" });
            Add(swcType, new InternalBehaviourEntityValue { Name = "InternalBehaviourValue" });
            Add(swcType, new ImplementationEntity { Name = "Implementation" });
            Add(swcType, new ImplementationEntityValue { Name = "ImplementationValue (read-only)", IsWriteable = false });
            projectTree.ExpandAll();
        }

        private T Add<T>(BaseElement owner, T element) where T : BaseElement
        {
            element.Owner = owner;
            TreeNode node = new TreeNode(element.Name) { Tag = element };
            if (owner == null)
            {
                projectTree.Nodes.Add(node);
            }
            else
            {
                FindNode(projectTree.Nodes, owner).Nodes.Add(node);
            }
            return element;
        }

        private static TreeNode FindNode(TreeNodeCollection nodes, BaseElement element)
        {
            foreach (TreeNode node in nodes)
            {
                TreeNode found = node.Tag == element ? node : FindNode(node.Nodes, element);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void ProjectTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                projectTree.SelectedNode = e.Node;
                ContextMenuStrip contextMenu = barKeeper.BuildContextMenu(e.Node.Tag, e.Location);
                if (contextMenu.Items.Count > 0)
                {
                    contextMenu.Show(projectTree, e.Location);
                }
            }
        }
    }
}
