using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// The name of a IdeDescriptor has been changed. Messagebox can appear if the IdeConfiguration in the project had wrong parameters.
    /// </summary>
    internal class IdeNameChangedWarningMessage : WarningMessage
    {

        internal IdeNameChangedWarningMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1080 belongs to this dialog alone within this component.
            MessageCode = 1080;
            // Offers three buttons, so the caller must handle abort, retry and ignore as three
            // separate outcomes.
            DialogFormat = DialogFormat.AbortRetryOrIgnore;
            AddParameter(messageText);

        }
    }
}
