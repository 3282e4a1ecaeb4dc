/*
 * Builds the component's error message with code 1000, passing the caller's text as its only
 * parameter.
 */
using torneTec.SystemDesk.Core.Messages;
using torneTec.SystemDesk.Components.IdeAdapter;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    internal class IdeAdapterErrorMessage :
        ErrorMessage
    {
        internal IdeAdapterErrorMessage(
            string messageText)
        {
            // Module name and both module numbers come from the component, so code 1000 is scoped
            // to it.
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            MessageCode = 1000;

            AddParameter(messageText);
        }
    }
}
