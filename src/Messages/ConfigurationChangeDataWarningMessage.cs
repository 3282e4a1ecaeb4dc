using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// A IdeConfiguration and a VersionControllConfiguration has been changed by xml-edit.
    /// The user have to confirm that the changed files will be used or that his changes should be restored.
    /// </summary>
    internal class ConfigurationChangeDataWarningMessage : WarningMessage
    {

        internal ConfigurationChangeDataWarningMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1010 belongs to this dialog alone within this component.
            MessageCode = 1010;
            // Yes or No maps onto the two choices in the summary: use the changed files, or
            // restore the earlier settings.
            DialogFormat = DialogFormat.YesOrNo;
            AddParameter(messageText);

        }
    }
}
