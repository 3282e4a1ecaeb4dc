// Stand-in for the host's bar keeper: GUI commands and the context menus that components fill.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.BarKeeper.ExportedTypes;

namespace torneTec.SystemDesk.Components.BarKeeper.ExportedTypes
{
    public delegate void ModifyContextMenuEventHandler(object sender, IContextMenuItems contextMenuItems, object contextObject, Point point);

    public interface IBarKeeper
    {
        IGuiCommands GuiCommands { get; }

        IContextMenuHelper ContextMenuHelper { get; }
    }

    public interface IGuiCommands
    {
        IGuiCommand CreateOrGetContextCommand(string id, string caption, string toolTip, string statusBarText, int number, Image image, Keys shortcut);
    }

    public interface IGuiCommand
    {
        object Tag { get; set; }

        bool Enabled { get; set; }

        event EventHandler PrimaryEventHandler;
    }

    public interface IContextMenuHelper
    {
        void AddBaseEventHandler(Type type, ModifyContextMenuEventHandler handler);
    }

    public interface IContextMenuItems
    {
        void CreateOrGetContextDropDownMenuItem(string id, string caption, int order);

        void CreateOrGetStandardMenuItem(string id, int order, IGuiCommand command);
    }
}

namespace torneTec.SystemDesk.Components.BarKeeper
{
    /// <summary>
    /// The bar keeper that the host connects to a component's required port.
    /// </summary>
    public class BarKeeperService : IBarKeeper, IGuiCommands, IContextMenuHelper
    {
        private readonly Dictionary<string, GuiCommand> commands = new Dictionary<string, GuiCommand>();
        private readonly List<KeyValuePair<Type, ModifyContextMenuEventHandler>> handlers = new List<KeyValuePair<Type, ModifyContextMenuEventHandler>>();

        public IGuiCommands GuiCommands
        {
            get { return this; }
        }

        public IContextMenuHelper ContextMenuHelper
        {
            get { return this; }
        }

        public IGuiCommand CreateOrGetContextCommand(string id, string caption, string toolTip, string statusBarText, int number, Image image, Keys shortcut)
        {
            GuiCommand command;
            if (!commands.TryGetValue(id, out command))
            {
                command = new GuiCommand(caption, toolTip);
                commands.Add(id, command);
            }
            return command;
        }

        public void AddBaseEventHandler(Type type, ModifyContextMenuEventHandler handler)
        {
            handlers.Add(new KeyValuePair<Type, ModifyContextMenuEventHandler>(type, handler));
        }

        /// <summary>
        /// Builds the context menu of an object through the handlers registered for its type.
        /// </summary>
        public ContextMenuStrip BuildContextMenu(object contextObject, Point point)
        {
            ContextMenuItems items = new ContextMenuItems();
            foreach (KeyValuePair<Type, ModifyContextMenuEventHandler> handler in handlers)
            {
                if (handler.Key.IsInstanceOfType(contextObject))
                {
                    handler.Value(this, items, contextObject, point);
                }
            }
            return items.Menu;
        }

        private class GuiCommand : IGuiCommand
        {
            public GuiCommand(string caption, string toolTip)
            {
                Caption = caption;
                ToolTip = toolTip;
                Enabled = true;
            }

            public event EventHandler PrimaryEventHandler;

            public string Caption { get; private set; }

            public string ToolTip { get; private set; }

            public object Tag { get; set; }

            public bool Enabled { get; set; }

            public void Click(object sender, EventArgs e)
            {
                if (PrimaryEventHandler != null)
                {
                    PrimaryEventHandler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The items of one context menu; standard items go into the drop-down created or got last.
        /// </summary>
        private class ContextMenuItems : IContextMenuItems
        {
            private ToolStripItemCollection current;

            public ContextMenuItems()
            {
                Menu = new ContextMenuStrip();
                current = Menu.Items;
            }

            public ContextMenuStrip Menu { get; private set; }

            public void CreateOrGetContextDropDownMenuItem(string id, string caption, int order)
            {
                ToolStripMenuItem dropDown = (ToolStripMenuItem)CreateOrGet(Menu.Items, id, caption, order);
                current = dropDown.DropDownItems;
            }

            public void CreateOrGetStandardMenuItem(string id, int order, IGuiCommand command)
            {
                GuiCommand guiCommand = (GuiCommand)command;
                ToolStripItem item = CreateOrGet(current, id, guiCommand.Caption, order);
                item.ToolTipText = guiCommand.ToolTip;
                item.Enabled = guiCommand.Enabled;
                item.Click += guiCommand.Click;
            }

            private static ToolStripItem CreateOrGet(ToolStripItemCollection items, string id, string caption, int order)
            {
                if (items.ContainsKey(id))
                {
                    return items[id];
                }
                ToolStripMenuItem item = new ToolStripMenuItem(caption);
                item.Name = id;
                item.Tag = order;
                int index = 0;
                while (index < items.Count && (int)items[index].Tag <= order)
                {
                    index++;
                }
                items.Insert(index, item);
                return item;
            }
        }
    }
}
