/*
 * Holds the user's IDE configurations and moves them to and from the IdeConfigList application
 * setting, where each entry is one string parsed and produced by IdeConfigurationConverter.
 * FillConfigList adds the stored entries without clearing the list first. SaveConfigData writes
 * the whole list back. The lookups work on whatever the list holds.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

using torneTec.SystemDesk.Components.IdeAdapter.Properties;

namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{
    internal class IdeConfigurationList : List<IdeConfiguration>
    {
        #region Public Members

        public IdeConfigurationList()
            : base()
        { }

        /// <summary>
        /// fills IdeConfigurationlist 
        /// </summary>
        internal void FillConfigList()
        {
            Settings settings = Settings.Default;

            if (settings.IdeConfigList == null)
                return;

            StringCollection col = settings.IdeConfigList;

            if (col.Count == 0)
                return;

            IdeConfigurationConverter converter = new IdeConfigurationConverter();

            foreach (string line in col)
            {
                // An empty line gives a blank configuration. A line with fewer than five
                // '|'-separated fields throws, and entries added before it stay in the list.
                this.Add((IdeConfiguration)converter.ConvertFrom(line));
            }
        }

        /// <summary>
        /// Save IdeConfigurationlist into application settings
        /// </summary>
        internal void SaveConfigData()
        {
            Settings settings = Settings.Default;               
            StringCollection col = new StringCollection();
            IdeConfigurationConverter converter = new IdeConfigurationConverter();

            foreach (IdeConfiguration ideConfig in this)
            {
                // Each entry becomes Name|Description|Category|Executable|Command, the form
                // FillConfigList reads back.
                col.Add((string)converter.ConvertTo(ideConfig, typeof(string)));
            }
            // The new collection replaces the stored one, so entries removed from this list are
            // dropped from the settings on Save.
            settings.IdeConfigList = col;
            settings.Save();
        }

        /// <summary>
        /// Gets List of all Ide configurations as array of strings
        /// </summary>
        /// <returns>IdeConfigurations as string[] </returns>
        internal string[] GetIdeConfigurationListAsArrayOfStrings()
        {
            string[] names = new string[this.Count];

            for (int i = 0; i < this.Count; i++)
            {
                names[i] = this[i].Name;
            }
            return names;
        }

        /// <summary>
        /// Get Ide configuration by name
        /// </summary>
        /// <param name="name">name of ide</param>
        /// <returns>ide configuration or null if not found</returns>
        internal IdeConfiguration GetIdeConfiguration(string name)
        {
            IdeConfiguration ideConfig = null;

            // name must not be null. A blank or whitespace-only name returns null without
            // searching.
            if (name.Trim() != string.Empty)
            {
                int foundIndex = -1;
                // The loop runs to the end, so with duplicate names the last exact, case-sensitive
                // match is returned.
                for (int i = 0; i < this.Count; i++)
                {
                    if (name == this[i].Name)
                        foundIndex = i;
                }

                if (foundIndex != -1)
                    ideConfig = this[foundIndex];
            }

            return ideConfig;
        }
        #endregion
    }
}
