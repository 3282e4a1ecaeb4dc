/*
 * Builds an error message with code 1030 that asks a yes-or-no question and passes the caller's
 * text as its only parameter.
 */
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;
using torneTec.SystemDesk.Components.IdeAdapter;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// Messagebox informs the user that the selected history contains wrong VersionControllConfiguration parameters.
    /// </summary>
    internal class WrongVCConfigurationDataErrorMessage : ErrorMessage
    {
        internal WrongVCConfigurationDataErrorMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            MessageCode = 1030;
            // Unlike the plain error message with code 1000, which sets no dialog format, this one
            // offers two answers.
            DialogFormat = DialogFormat.YesOrNo;

            AddParameter(messageText);
        }
    }
}
