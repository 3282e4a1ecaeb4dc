using System;
using System.Diagnostics;
using System.ComponentModel;
using torneTec.SystemDesk.Components.IdeAdapter.Messages;
using torneTec.SystemDesk.Components.IdeAdapter.Properties;
using torneTec.SystemDesk.Core;

namespace torneTec.SystemDesk.Components.IdeAdapter.Internal
{

    /// <summary>
    /// This class represents an user defined IDE configuration
    /// </summary>
    [TypeConverter(typeof(IdeConfigurationConverter))]
    public class IdeConfiguration
    {
        /// <summary>Win32 exitcode for 'file not found'.</summary>
        const int ERROR_FILE_NOT_FOUND = 2;

        /// <summary>Win32 exitcode for 'access denied'.</summary>
        const int ERROR_ACCESS_DENIED = 5;

        /// <summary>
        /// Name of ide configuration
        /// </summary>
        private string name;

        /// <summary>
        /// Description of ide configuration
        /// </summary>
        private string description;

        /// <summary>
        /// Category of ide configuration
        /// </summary>
        private string category;

        /// <summary>
        /// Executable path of ide configuration
        /// </summary>
        private string executable;

        /// <summary>
        /// Startup command of ide configuration
        /// </summary>
        private string command;

        /// <summary>
        /// Inits IdeConfiguration
        /// </summary>
        public IdeConfiguration()
        {
            this.Name = string.Empty;
            this.Description = string.Empty;
            this.Category = string.Empty;
            this.Executable = string.Empty;
            this.Command = string.Empty;
        }

        /// <summary>
        /// Inits IdeConfiguration
        /// </summary>
        public IdeConfiguration(string name, string description, string category, string executable, string command)
        {
            this.Name = name;
            this.Description = description;
            this.Category = category;
            this.Executable = executable;
            this.Command = command;
        }

        /// <summary>
        /// Name of ide configuration
        /// </summary>
        public string Name
        {
            set
            {
                name = value;
            }

            get
            {
                return name;
            }
        }

        /// <summary>
        /// Description of ide configuration
        /// </summary>
        public string Description
        {
            set
            {
                description = value;
            }

            get
            {
                return description;
            }
        }

        /// <summary>
        /// Category of ide configuration
        /// </summary>
        public string Category
        {
            set
            {
                category = value;
            }

            get
            {
                return category;
            }
        }

        /// <summary>
        /// Executable path of ide configuration
        /// </summary>
        public string Executable
        {
            set
            {
                executable = value;
            }

            get
            {
                return executable;
            }
        }

        /// <summary>
        /// Startup command of ide configuration
        /// </summary>
        public string Command
        {
            set
            {
                command = value;
            }

            get
            {
                return command;
            }
        }

        /// <summary>
        /// Executes IDE with user defined parameters
        /// </summary>
        public void Execute(string workDir, string arguments)
        {
            Process process;
            try
            {
                process = new Process();

                // Blank or whitespace-only directories are left unset, so the process starts in
                // the working directory the Process class picks by default.
                if (workDir != null && !string.IsNullOrEmpty(workDir.Trim()))
                {
                    process.StartInfo.WorkingDirectory = workDir;
                }

                // Without an executable there is nothing to start, so the method returns quietly
                // and shows no message.
                if (Executable != null && !string.IsNullOrEmpty(Executable.Trim()))
                {
                    process.StartInfo.FileName = Executable;
                }
                else
                {
                    return;
                }

                // Command is trimmed with no null check, so a configuration built with a null
                // command throws here; the parameterless constructor and the converter supply
                // empty strings instead.
                if (!string.IsNullOrEmpty(Command.Trim()))
                {
                    process.StartInfo.Arguments = Command;
                }

                if (arguments != null && !string.IsNullOrEmpty(arguments.Trim()))
                {
                    // MATLAB gets the argument appended exactly as passed; every other category
                    // gets workDir and the argument joined by a backslash and wrapped in quotes,
                    // e.g. workDir "C:\src" and "a.m" give Command + " \"C:\src\a.m\"". A blank
                    // workDir leaves the argument as it is, in quotes.
                    if (this.Category == Resources.Category_MATLAB)
                    {
                        process.StartInfo.Arguments = Command + " " + arguments;
                    }
                    else
                    {
                        // This replaces the arguments set from Command alone.
                        process.StartInfo.Arguments = Command + " \"" + (string.IsNullOrWhiteSpace(workDir) ? string.Empty : workDir + "\\") + arguments + "\"";
                    }
                }

                process.Start();
                process.Dispose();
            }
            catch (Win32Exception ex)
            {
                // File-not-found adds the hint to check the path; access denied and every other
                // Win32 error show the system message alone.
                if (ex.NativeErrorCode == ERROR_FILE_NOT_FOUND)
                {
                    string message = ex.Message + ". " + Resources.CheckPath;
                    RawMessage msg = new IdeAdapterErrorMessage(message);
                    msg.Submit().Display();
                }
                else
                {
                    RawMessage msg = new IdeAdapterErrorMessage(ex.Message);
                    msg.Submit().Display();
                }
            }
        }
    }

    /// <summary>
    /// This class represents a Type Converter for a IdeConfiguration
    /// </summary>
    class IdeConfigurationConverter : TypeConverter
    {
        const char Separator = '|';

        /// <summary>
        /// Provides conversion support from string
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // If the source type is string
            if (sourceType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Provides conversion support to string
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(System.String))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Implements conversion from value to IdeConfiguration
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value == null)
            {
                return new IdeConfiguration();
            }

            if (value is System.String)
            {
                string str = (string)value;

                if (str.Length == 0)
                {
                    return new IdeConfiguration();
                }

                // Fields are split on '|', so a field that itself holds '|' shifts every later
                // field when read back.
                string[] splitObjectString = str.Split(Separator);

                // Fewer than five fields are rejected; extra fields beyond the fifth are ignored.
                if (splitObjectString.Length < 5)
                {
                    throw new Exception(Resources.WrongNumberOfArgs);
                }

                // The field order must match the order written by ConvertTo: name, description,
                // category, executable, command.
                return new IdeConfiguration(splitObjectString[0],
                                            splitObjectString[1],
                                            splitObjectString[2],
                                            splitObjectString[3],
                                            splitObjectString[4]);

            }
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Implements conversion from IdeConfiguration to targettype value
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
            System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Null is allowed through and turns into an empty string; any other
            // non-IdeConfiguration value is rejected before the destination type is checked.
            if (value != null && !(value is IdeConfiguration))
            {
                throw new Exception(Resources.WrongType);
            }

            if (destinationType == typeof(System.String))
            {
                if (value == null)
                {
                    return string.Empty;
                }

                IdeConfiguration configuration = value as IdeConfiguration;

                // Writes five fields with four separators, e.g. "Ed|Editor|Text|ed.exe|-n", which
                // ConvertFrom splits back into the same five values.
                return string.Format("{0}" + Separator + "{1}" +
                                     Separator + "{2}" + Separator + "{3}" +
                                     Separator + "{4}", configuration.Name, configuration.Description,
                                     configuration.Category, configuration.Executable,
                                     configuration.Command);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
