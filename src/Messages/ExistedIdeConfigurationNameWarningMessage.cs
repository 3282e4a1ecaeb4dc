using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// The message box informs the user that the specified name is already in use.
    /// </summary>
    internal class ExistedIdeConfigurationNameWarningMessage : WarningMessage
    {
        internal ExistedIdeConfigurationNameWarningMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Codes in this component run from 1000 to 1090 in steps of ten, each used by one
            // message class; reusing one would make two dialogs share an identity.
            MessageCode = 1040;
            
            // Offers OK or Cancel, so the caller can tell a confirmation from a dismissal.
            DialogFormat = DialogFormat.OkOrCancel;

            AddParameter(messageText);
        }
    }
}
