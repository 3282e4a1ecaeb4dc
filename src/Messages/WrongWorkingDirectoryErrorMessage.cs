/*
 * Builds an error message with code 1090 whose one parameter, the caller's text, is paired with
 * link information of kind url.
 */
using torneTec.SystemDesk.Core;
using torneTec.SystemDesk.Core.Messages;
using torneTec.SystemDesk.Components.IdeAdapter;

namespace torneTec.SystemDesk.Components.IdeAdapter.Messages
{
	/// <summary>
	/// The message box informs the user about a wrong directory.
	/// </summary>
	internal class WrongWorkingDirectoryErrorMessage :
		ErrorMessage
	{
		internal WrongWorkingDirectoryErrorMessage(
			string messageText)
		{
            ModuleName = Properties.Resources.SystemDeskComponentName;
            MainModuleNumber = IdeAdapterComponent.MainModuleNumber;
            SubModuleNumber = IdeAdapterComponent.SubModuleNumber;
            MessageCode = 1090;

			// The same text serves as both the shown value and, encoded by the forwarder, the link
			// target.
			string parameterLinkInfo =
				MessageForwarder.EncodeParameterLinkInfo("url",
				(object) messageText);

			AddParameter(messageText, parameterLinkInfo);
		}
	}
}
