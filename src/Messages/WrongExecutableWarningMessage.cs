using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
	/// <summary>
	///  The message box informs the user that he has chosen a wrong name for the executable.
	/// </summary>
	internal class WrongExecutableWarningMessage : WarningMessage
	{
		internal WrongExecutableWarningMessage(
			string messageText)
		{
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1070 belongs to this dialog alone within this component.
            MessageCode = 1070;
            // OK or Cancel lets the caller either keep the dialog open or drop the entry.
            DialogFormat = DialogFormat.OkOrCancel;

			AddParameter(messageText);
		}
	}
}
