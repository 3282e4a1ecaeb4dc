/*
 * Serves the IDE adapter interface: it adds a preferences tree node backed by an IdeConfigControl,
 * reads the stored IDE configurations, builds new configurations, and derives default working
 * directories for system and ECU configuration entities. The port properties reach through the
 * owning component's ports to the preference and bar keeper services. The two part fields stay
 * null until FillTreeNodeList runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using torneTec.SystemDesk.ComponentFoundation;
using torneTec.SystemDesk.Entities.EntityFoundation;
using torneTec.SystemDesk.Entities.EntityFoundation.Core;
using torneTec.SystemDesk.Components.PreferenceManager.ExportedTypes;
using torneTec.SystemDesk.Components.IdeAdapter.ExportedTypes;
using torneTec.SystemDesk.Components.BarKeeper.ExportedTypes;
using torneTec.SystemDesk.Entities.SoftwareSystems.IdeConfiguration;
using torneTec.SystemDesk.Entities.EntityFoundation.TypedElements;
using torneTec.SystemDesk.Entities.Systems;
using torneTec.SystemDesk.Entities.EcuConfigurations;

namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
    /// <summary>
    /// Implements the IDE Adapter component part.
    /// </summary>
    public class IdeAdapterPart : ComponentPartBase<IdeAdapterComponent>, IIdeAdapter
    {
        #region [ component port and part variables]
        // Ports
        public IPreference RpPreference
        {
            get { return this.Component.RpBasicServices.Preference; }
        }

        public IBarKeeper RpBarKeeper
        {
            get
            {
                return this.Component.RpBarKeeper.BarKeeper;
            }
        }

        // Parts
        private IPreferenceTreeNode preferenceTreeNode;
        private IdeConfigControl ideConfigControl;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public IdeAdapterPart()
        {
        }

        /// <summary>
        /// Implements the FillTreeNodeList method.
        /// </summary>
        public void FillTreeNodeList()
        {
            // The control is built first because CreateTreeNode takes it as the node's content;
            // each call creates a new control and node and adds that node.
            ideConfigControl = new IdeConfigControl(Properties.Resources.TreeNodeDescription, this.RpPreference);
            preferenceTreeNode = this.RpPreference.TreeNodeList.CreateTreeNode(Properties.Resources.TreeNodeName, Properties.Resources.TreeNodeToolTip, ideConfigControl);
            
            this.RpPreference.TreeNodeList.Add(preferenceTreeNode);
        }

        public List<string> GetIdeConfigurationNames()
        {
            List<string> configList = new List<string>();
            // A fresh list is filled on every call, so the names reflect the stored configurations
            // at call time.
            IdeConfigurationList ideList = new IdeConfigurationList();
            ideList.FillConfigList();

            foreach(string item in ideList.GetIdeConfigurationListAsArrayOfStrings())
            {
                configList.Add(item);
            }
            
            return configList;
        }

        /// <summary>
        /// Returns null when the name is blank or the executable file does not exist. Otherwise a new
        /// configuration is built from the given values.
        /// </summary>
        public IdeConfiguration CreateIdeConfiguration(string name, string description, string category, string executable, string command)
        {
            // Both name and executable are trimmed before the checks, so a null argument throws
            // instead of returning null. Only the existence check uses the trimmed path; the
            // constructor receives the untrimmed values.
            if (name.Trim() != string.Empty && System.IO.File.Exists(executable.Trim()))
            {
                return new IdeConfiguration(name, description, category, executable, command);
            }
            
            return null;
        }

        internal IdeConfigurationList GetIdeConfigurationList()
        {
            // Unlike GetIdeConfigurationNames, this hands the filled list itself to callers inside
            // the assembly.
            IdeConfigurationList ideConfigList = new IdeConfigurationList();
            ideConfigList.FillConfigList();
            return ideConfigList;
        }

        public String GetDefaultWorkingDirectory(object entity)
        {
            if (entity != null)
            {
                Type type = entity.GetType();
                // The exact type is compared, so a subclass of SystemValue or EcuConfiguration
                // matches neither branch and gets null.
                if (type == typeof(SystemValue))
                {
                    string wd = Properties.Settings.Default.SystemWorkingDirectoryTemplate;
                    // Example: the template "work\$s" for a system named Brake gives "work\Brake".
                    return wd.Replace("$s", ((SystemValue)entity).Name);
                }
                else if (type == typeof(EcuConfiguration))
                {
                    EcuConfiguration econfig = (EcuConfiguration)entity;
                    string wd = Properties.Settings.Default.EcuConfigurationWorkingDirectoryTemplate;
                    // "$s" takes the owning system's name, then "$c" the configuration's name;
                    // "$s\$c" for system Brake and configuration Ecu1 gives "Brake\Ecu1".
                    return wd.Replace("$s", ((ValueElement)econfig).OwnerSystemValue.Name).Replace("$c", econfig.Name);
                }
            }

            // Reached for a null entity or any other type.
            return null;
        }
    }

}
