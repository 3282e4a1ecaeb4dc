using torneTec.SystemDesk.Components.IdeAdapter;
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
	/// <summary>
	/// The message box informs the user that he has chosen a wrong combination of tool category and datatype.
	/// </summary>
	internal class SelectToolCategoryWarningMessage : WarningMessage
	{
		internal SelectToolCategoryWarningMessage(
			string messageText)
		{
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            // Code 1060 belongs to this dialog alone within this component.
            MessageCode = 1060;
            // OK or Cancel lets the user accept or back out of the chosen category.
            DialogFormat = DialogFormat.OkOrCancel;

			AddParameter(messageText);
		}
	}
}
