using System;
using System.Collections.Generic;
using torneTec.SystemDesk.Components.IdeAdapter.Internal;

namespace torneTec.SystemDesk.Components.IdeAdapter.ExportedTypes
{
    /// <summary>
    /// The services that the IDE Adapter offers other components through its provided port.
    /// </summary>
    public interface IIdeAdapter
    {
        /// <summary>
        /// Gets the names of the stored IDE configurations.
        /// </summary>
        List<string> GetIdeConfigurationNames();

        /// <summary>
        /// Creates an IDE configuration from the given values, or returns null when the name is blank or
        /// the executable does not exist.
        /// </summary>
        IdeConfiguration CreateIdeConfiguration(string name, string description, string category, string executable, string command);

        /// <summary>
        /// Gets the default working directory of a system or an ECU configuration from its template, or null.
        /// </summary>
        String GetDefaultWorkingDirectory(object entity);
    }
}
