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
            // Offers Yes, No and Cancel, the three outcomes the caller reads: keep the old entry
            // and add the renamed one, overwrite it, or abort.
            DialogFormat = DialogFormat.YesNoOrCancel;
            AddParameter(messageText);

        }
    }
}
