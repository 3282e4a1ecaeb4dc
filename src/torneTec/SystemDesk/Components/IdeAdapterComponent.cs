using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using torneTec.SystemDesk.Components.BarKeeper.ExportedTypes;
using torneTec.SystemDesk.ComponentFoundation;
using torneTec.SystemDesk.Components.IdeAdapter.ExportedTypes;
using torneTec.SystemDesk.Components.IdeAdapter.Internal;
using torneTec.SystemDesk.Components.PreferenceManager.ExportedTypes;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using System.Collections;
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.Systems;
using torneTec.SystemDesk.Entities.EntityFoundation.TypedElements;
using torneTec.SystemDesk.Entities.EcuConfigurations;
using torneTec.SystemDesk.Entities.Simulations;
using Internal = torneTec.SystemDesk.Components.IdeAdapter.Internal;
using Properties = torneTec.SystemDesk.Components.IdeAdapter.Properties;

namespace torneTec.SystemDesk.Components
{
    /// <summary>
    /// Implements the IDE Adapter component.
    /// </summary>
    public partial class IdeAdapterComponent : ComponentBase
    {
        #region [ internal variables ]
        internal static int MainModuleNumber = 98;
        internal static int SubModuleNumber = 100;
        #endregion

        #region [ component port and part variables]
        // Parts
        private IdeAdapterPart ideAdapterPart;
        #endregion

        private IGuiCommand contextMenuOpenIde;
        private IGuiCommand contextMenuConfigureIde;

        protected override void InitializeComponentsImpl()
        { 
        }

        /// <summary>
        /// Adds the template(s) to be displayed in the parameter/variable preference dialogs.
        /// </summary>
        protected override void PrepareToStartImpl()
        {
            // The preference tree node must be registered before the menu items are created, and
            // both need the ports wired up. That is why this work happens here and not in
            // InitializeComponentsImpl.
            ideAdapterPart.FillTreeNodeList();
            CreateContextMenuItems();
        }

        private void CreateContextMenuItems()
        {
            IContextMenuHelper contextMenuHelper = ideAdapterPart.RpBarKeeper.ContextMenuHelper;
            // The handler is registered for both single elements and element lists, so
            // right-clicks on either kind of selection reach ModifyContextMenuEvent.
            contextMenuHelper.AddBaseEventHandler(typeof(IBaseElement), new ModifyContextMenuEventHandler(this.ModifyContextMenuEvent));
            contextMenuHelper.AddBaseEventHandler(typeof(IList<IBaseElement>), new ModifyContextMenuEventHandler(this.ModifyContextMenuEvent));
        }

        private void ModifyContextMenuEvent(object sender, IContextMenuItems contextMenuItems, object contextObject, System.Drawing.Point point)
        {
            // Selections arrive either as a single element or as a list, matching the two handler
            // registrations in CreateContextMenuItems.
            if (contextObject is IList<IBaseElement>)
            {
                IList<IBaseElement> objectList = (IList<IBaseElement>)contextObject;

                // ignore multiple selection
                if (objectList == null || objectList.Count != 1)
                {
                    return; 
                }

                // A list of exactly one element is handled as that element.
                contextObject = objectList[0];
            }


            BaseElement entity = contextObject as BaseElement;
            // Only these entity kinds get the IDE submenu; any other context object leaves the
            // menu unchanged.
            if(!(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent.AtomicSoftwareComponentValue) 
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent.AtomicSoftwareComponentPart) 
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent.AtomicSoftwareComponentType)
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour.InternalBehaviourEntity)
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.InternalBehaviour.InternalBehaviourEntityValue)
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.Implementation.ImplementationEntity)
                && !(contextObject is torneTec.SystemDesk.Entities.SoftwareSystems.Implementation.ImplementationEntityValue)
                && !(contextObject is torneTec.SystemDesk.Entities.EcuConfigurations.EcuConfiguration)
                && !(contextObject is torneTec.SystemDesk.Entities.Systems.SystemValue)
                && !(contextObject is torneTec.SystemDesk.Entities.Simulations.Vpu))
            {
                return;
            }

            if (contextMenuItems != null && entity != null)
            {
                // The drop-down uses a fixed ID, so repeated menu openings get the existing
                // submenu instead of a new one. The number is passed as the ordering value for the
                // submenu.
                contextMenuItems.CreateOrGetContextDropDownMenuItem(Properties.Resources.IdeDropDownMenuID, Properties.Resources.IdeDropDownMenuName, 770000);

                // The Open command comes from the BarKeeper port of the component, while Configure
                // below is taken through the part. Both are created once per resource ID and then
                // reused.
                contextMenuOpenIde = this.RpBarKeeper.BarKeeper.GuiCommands.CreateOrGetContextCommand(Properties.Resources.ContextMenuOpenIdeGuiCommand,
                Properties.Resources.ContextMenuOpenIdeCaption,
                Properties.Resources.ContextMenuOpenIdeToolTip,
                Properties.Resources.ContextMenuOpenIdeStatusBarText,
                400000,
                null,
                Keys.None);

                // Tag is assigned below only after the handler is attached. A null Tag therefore
                // marks the first build of this shared command, so the click handler is subscribed
                // once and not again on every menu opening.
                if (contextMenuOpenIde.Tag == null)
                {
                    contextMenuOpenIde.PrimaryEventHandler += new EventHandler(OpenIde_Click);
                }

                // additional conditions to disable command
                Vpu vpu = entity as Vpu;
                // Open is disabled when the element is faulty or read-only, when it has no stored
                // project configuration, or when it is a Vpu marked for deletion.
                // GetIdeProjectConfig is called with false here, as in the click handlers.
                if((entity.IsFaulty) || (!entity.IsWriteable) || (GetIdeProjectConfig(entity, false) == null) || (vpu != null && vpu.IsMarkedForDeletion))
                {
                    contextMenuOpenIde.Enabled = false;
                }
                else
                {
                    contextMenuOpenIde.Enabled = true;
                }

                // The command object is reused across menu openings, so Tag carries the element of
                // the current right-click to the click handler. It must be set before the menu
                // item is shown.
                contextMenuOpenIde.Tag = entity;
                // The order values 771000 and 772000 place Open before Configure in the drop-down.
                contextMenuItems.CreateOrGetStandardMenuItem(Properties.Resources.ContextMenuOpenIdeID, 771000, contextMenuOpenIde);


                contextMenuConfigureIde = this.ideAdapterPart.RpBarKeeper.GuiCommands.CreateOrGetContextCommand(Properties.Resources.ContextMenuConfigureIdeGuiCommand,
                Properties.Resources.ContextMenuConfigureIdeCaption,
                Properties.Resources.ContextMenuConfigureIdeToolTip,
                Properties.Resources.ContextMenuConfigureIdeStatusBarText,
                400001,
                null,
                Keys.None);

                if (contextMenuConfigureIde.Tag == null)
                {
                    contextMenuConfigureIde.PrimaryEventHandler += new EventHandler(ConfigureIde_Click);
                }

                // additional conditions to disable command
                torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent.AtomicSoftwareComponentValue avc = entity as torneTec.SystemDesk.Entities.SoftwareSystems.SoftwareComponent.AtomicSoftwareComponentValue;
                // Unlike Open, Configure stays enabled when no project configuration exists yet,
                // because this command is the way to create one.
                if ((entity.IsFaulty) || (!entity.IsWriteable) || ((avc != null) && (!avc.IsWriteable)) || (vpu != null && vpu.IsMarkedForDeletion))
                {
                    contextMenuConfigureIde.Enabled = false;
                }
                else
                {
                    contextMenuConfigureIde.Enabled = true;
                }

                // Tag is overwritten on every opening, so the click handler always acts on the
                // element of the most recent context menu.
                contextMenuConfigureIde.Tag = entity;
                contextMenuItems.CreateOrGetStandardMenuItem(Properties.Resources.ContextMenuConfigureIdeID, 772000, contextMenuConfigureIde);
            }
        }

        private void OpenIde_Click(object sender, EventArgs args)
        {
            IGuiCommand cmd = sender as IGuiCommand;
            BaseElement element = cmd.Tag as BaseElement;
            // With no stored configuration, the click does not start anything. It shows the
            // configuration dialog, which receives the null config and the element.
            IdeProjectConfig projectConfig = GetIdeProjectConfig(element, false);

            if (projectConfig != null)
            {
                OpenIde(projectConfig, element);
            }
            else
            {
                using (IdeProjectConfigurationForm fm = new IdeProjectConfigurationForm(projectConfig, element, ideAdapterPart))
                {
                    fm.ShowDialog();
                }
            }
        }

        private void ConfigureIde_Click(object sender, EventArgs args)
        {
            IGuiCommand cmd = sender as IGuiCommand;
            BaseElement element = cmd.Tag as BaseElement;
            IdeProjectConfig projectConfig = GetIdeProjectConfig(element, false);
            // The dialog opens whether or not a configuration already exists; projectConfig may be
            // null.
            using (IdeProjectConfigurationForm fm = new IdeProjectConfigurationForm(projectConfig, element, ideAdapterPart))
            {
                fm.ShowDialog();
            }
        }

        private void OpenIde(IdeProjectConfig projectConfig, BaseElement entity)
        {
            Internal.IdeConfigurationList ideList = new Internal.IdeConfigurationList();
            // The list of available IDE configurations is rebuilt from the stored settings on
            // every call, so recent preference changes are picked up.
            ideList.FillConfigList();

            // When no tool has been chosen, or the combo box placeholder entry is still selected,
            // the user is sent to the configuration dialog instead of launching an IDE.
            if (projectConfig != null && projectConfig.ImplementedToolConfiguration == null || projectConfig.ImplementedToolConfiguration == Properties.Resources.ComboBoxDefaultItem)
            {
                using (IdeProjectConfigurationForm fm = new IdeProjectConfigurationForm(projectConfig, entity, ideAdapterPart))
                {
                    fm.ShowDialog();
                }
            }
            else
            {
                // The tool is looked up by its stored name. A name that no longer exists in the
                // list returns null and leads to the dialog below.
                IdeConfiguration configuration = ideList.GetIdeConfiguration(projectConfig.ImplementedToolConfiguration);

                if (configuration != null)
                {
                    // The working directory is resolved for the element before launch, so
                    // placeholders in the stored path are filled in per element.
                    string startDirectory = IdeProjectConfigurationForm.GetStartDirectory(projectConfig.WorkingDirectory, entity);
                    configuration.Execute(startDirectory, projectConfig.Arguments);
                }
                else
                {
                    using (IdeProjectConfigurationForm fm = new IdeProjectConfigurationForm(projectConfig, entity, ideAdapterPart))
                    {
                       fm.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the IDE project configuration stored on the element, or null when it holds none.
        /// Every caller passes false for create, so none is created here.
        /// </summary>
        internal static IdeProjectConfig GetIdeProjectConfig(BaseElement element, bool create)
        {
            return element.IdeProjectConfigData;
        }

        /// <summary>
        /// Implementation of the ConnectProvided() method according to COMPONENT_DEVELOPER_GUIDE.html
        /// </summary>
        /// <remarks>
        /// Can be used to set references from the sub-parts of this composite and 
        /// to the 'provided ports' (method implementations) of lower level components.
        /// </remarks>
        protected override void ConnectProvidedInternal()
        {
        }

        /// <summary>
        /// Implementation of the ConnectRequired() method according to 'COMPONENT_DEVELOPER_GUIDE.html'.
        /// </summary>
        /// <remarks>
        /// May be used to set references from the 'required ports' (method calls) of
        /// this component to lower level components.
        /// </remarks>
        protected override void ConnectRequiredInternal()
        {
        }

        /// <summary>
        /// Implementation of the CreateMultiPorts() method according to 'COMPONENT_DEVELOPER_GUIDE.html'.
        /// </summary>
        protected override void CreateMultiPorts()
        {
        }

        /// <summary>
        /// Implementation of the CreateParts() method according to 'COMPONENT_DEVELOPER_GUIDE.html'.
        /// </summary>
        protected override void CreateParts()
        {
            // The part is created here, before PrepareToStartImpl uses it. The part reaches the
            // ports through its Component.
            ideAdapterPart =
              this.CreateIncludedComponentPart<IdeAdapterPart,
              IIdeAdapter>();
        }

        /// <summary>
        /// Gets the port with the name 'IdeAdapter'.
        /// </summary>
        public IdeAdapterPort PpIdeAdapter
        {
            get { return IdeAdapterPort.GetInstance(); }
        }

        /// <summary>
        /// Gets the port with the name 'BarKeeper'.
        /// </summary>
        public BarKeeperPort RpBarKeeper
        {
            get { return BarKeeperPort.GetInstance(); }
        }

        /// <summary>
        /// Gets the port with the name 'BasicServices'.
        /// </summary>
        public BasicServicesPort RpBasicServices
        {
            get { return BasicServicesPort.GetInstance(); }
        }

        /// <summary>
        /// Definition of required 'BasicServices' port.
        /// <para>
        /// Common hints:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// Access the port interfaces via property IdeAdapterComponent.RpBasicServices (in the composite)
        /// and IdeAdapterPart.RpBasicServices (in the composite parts).
        /// Those properties are available after adding references to the partner
        /// components in the Project Explorer 'References' folder from 
        /// SystemDesk_Installation_Folder\Bin\ComponentProject\Components\ *.dll
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// If you want to implement more than one interface, change the type from single to
        /// collection, add the Import() method, called by component manager
        /// (supporting optional ports), and ListChanged() event handler
        /// called by list instance.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// See the Programming Guide, which gives a lot of hints on
        /// creating ports and port interfaces.
        /// </description>
        /// </item>
        /// </list>
        /// </summary>
        public class BasicServicesPort : MultiPort<IPreference>
        {
            /// <summary>
            /// Each port is a lazily created process-wide singleton. Every component instance
            /// therefore shares one port object, and the check is not synchronized across threads.
            /// </summary>
            public static BasicServicesPort instance;

            private BasicServicesPort()
            {
            }

            /// <summary>
            /// The first call creates the instance and later calls return the same object.
            /// </summary>
            internal static BasicServicesPort GetInstance()
            {
                if (instance == null)
                {
                    instance = new BasicServicesPort();
                }
                return instance;
            }

            /// <summary>
            /// Returns the first and only connected interface of this MultiPort.
            /// </summary>
            public IPreference Preference
            {
                get { return base.Interface0; }
            }
        }

        /// <summary>
        /// Definition of provided 'IdeAdapter' port.
        /// <para>
        /// Common hints:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// Access the port interfaces via property IdeAdapterComponent.PpIdeAdapter (in the composite)
        /// and IdeAdapterPart.PpIdeAdapter (in the composite parts).
        /// For interface usage examples please refer to the Programming Guide.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// If you want to implement more than one interface, change the type from single to
        /// collection, add the Import() method, called by component manager
        /// (supporting optional ports), and ListChanged() event handler
        /// called by list instance.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// See the Programming Guide, which gives a lot of hints on
        /// creating ports and port interfaces.
        /// </description>
        /// </item>
        /// </list>
        /// </summary>
        public class IdeAdapterPort : MultiPort<IIdeAdapter>
        {
            public static IdeAdapterPort instance;

            private IdeAdapterPort()
            {
            }

            internal static IdeAdapterPort GetInstance()
            {
                if (instance == null)
                {
                    instance = new IdeAdapterPort();
                }
                return instance;
            }

            public IIdeAdapter IdeAdapter
            {
                get { return base.Interface0; }
            }
        }

        /// <summary>
        /// Definition of required 'BarKeeper' port.
        /// <para>
        /// Common hints:
        /// </para>
        /// <list type="bullet">
        /// <item>
        /// <description>
        /// Access the port interfaces via property IdeAdapterComponent.RpBarKeeper (in the composite)
        /// and IdeAdapterPart.RpBarKeeper (in the composite parts).
        /// Those properties are available after adding references to the partner
        /// components in the Project Explorer 'References' folder from 
        /// SystemDesk_Installation_Folder\Bin\ComponentProject\Components\ *.dll
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// If you want to implement more than one interface, change the type from single to
        /// collection, add the Import() method, called by component manager
        /// (supporting optional ports), and ListChanged() event handler
        /// called by list instance.
        /// </description>
        /// </item>
        /// <item>
        /// <description>
        /// See the Programming Guide, which gives a lot of hints on
        /// creating ports and port interfaces.
        /// </description>
        /// </item>
        /// </list>
        /// </summary>
        public class BarKeeperPort : MultiPort<IBarKeeper>
        {
            public static BarKeeperPort instance;

            private BarKeeperPort()
            {
            }

            public IBarKeeper BarKeeper
            {
                get { return base.Interface0; }
            }

            internal static BarKeeperPort GetInstance()
            {
                if (instance == null)
                {
                    instance = new BarKeeperPort();
                }
                return instance;
            }
        }
    }
}
