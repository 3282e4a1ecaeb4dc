using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;
using torneTec.SystemDesk.Components.IdeAdapter;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
    /// <summary>
    /// This message box informs the user that the selected history contains wrong IdeConfiguration parameters.
    /// </summary>
    internal class WrongIdeConfigurationDataErrorMessage :
        ErrorMessage
    {
        /// <summary>
        /// Although it derives from ErrorMessage, this dialog asks a Yes or No question, so callers
        /// must read the answer.
        /// </summary>
        internal WrongIdeConfigurationDataErrorMessage(
            string messageText)
        {
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1020 pairs with 1030, the matching version control check.
            MessageCode = 1020;
            DialogFormat = DialogFormat.YesOrNo;

            AddParameter(messageText);
        }
    }
}
