using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// Messagebox informs the user that he has chosen a wrong name ( wrong length or not allowed letters ) for the IdeConfigurationDescriptor.
    /// </summary>
    internal class WrongOrEmptyIdeConfigurationNameWarningMessage : WarningMessage
    {
        internal WrongOrEmptyIdeConfigurationNameWarningMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1050 belongs to this dialog alone within this component.
            MessageCode = 1050;
            // OK or Cancel lets the caller tell a retry from a dismissal after a name of bad
            // length or with bad letters.
            DialogFormat = DialogFormat.OkOrCancel;

            AddParameter(messageText);
        }
    }
}
