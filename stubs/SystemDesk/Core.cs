// Stand-in for the host's core services: messages shown to the user, the open project's folder and help.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace torneTec.SystemDesk.Core
{
    /// <summary>
    /// Messages hold the texts added as parameters and a DialogFormat; Display hands the message to
    /// the replaceable static Show delegate and keeps its answer. By default Show opens a WinForms
    /// message box whose buttons follow the format and whose caption joins the module name and
    /// numbers. It maps the answer back to a DialogResultCode, with None for any other answer.
    /// Warning and error messages differ only in their icon, and a help context shows its topic
    /// text in a message box.
    /// </summary>
    public enum DialogFormat
    {
        Ok,
        OkOrCancel,
        YesOrNo,
        YesNoOrCancel,
        AbortRetryOrIgnore
    }

    public enum DialogResultCode
    {
        None,
        Ok,
        Cancel,
        Yes,
        No,
        Abort,
        Retry,
        Ignore
    }

    /// <summary>
    /// A message of a component: submitted, then displayed with the buttons of its DialogFormat.
    /// </summary>
    public class RawMessage
    {
        /// <summary>
        /// Shows a message and returns the answer; the one point a test replaces to give the answer.
        /// </summary>
        public static Func<RawMessage, DialogResultCode> Show = ShowMessageBox;

        private readonly List<string> parameters = new List<string>();

        public string ModuleName { get; set; }

        public int MainModuleNumber { get; set; }

        public int SubModuleNumber { get; set; }

        public int MessageCode { get; set; }

        public DialogFormat DialogFormat { get; set; }

        public DialogResultCode DialogResult { get; private set; }

        protected MessageBoxIcon Icon { get; set; }

        public void AddParameter(string text)
        {
            parameters.Add(text);
        }

        public void AddParameter(string text, string linkInfo)
        {
            parameters.Add(text);
        }

        public RawMessage Submit()
        {
            return this;
        }

        public RawMessage Display()
        {
            DialogResult = Show(this);
            return this;
        }

        private static DialogResultCode ShowMessageBox(RawMessage message)
        {
            MessageBoxButtons buttons;
            switch (message.DialogFormat)
            {
                case DialogFormat.OkOrCancel: buttons = MessageBoxButtons.OKCancel; break;
                case DialogFormat.YesOrNo: buttons = MessageBoxButtons.YesNo; break;
                case DialogFormat.YesNoOrCancel: buttons = MessageBoxButtons.YesNoCancel; break;
                case DialogFormat.AbortRetryOrIgnore: buttons = MessageBoxButtons.AbortRetryIgnore; break;
                default: buttons = MessageBoxButtons.OK; break;
            }
            string caption = string.Format("{0} ({1}.{2}.{3})", message.ModuleName, message.MainModuleNumber, message.SubModuleNumber, message.MessageCode);
            DialogResult answer = MessageBox.Show(string.Join(Environment.NewLine, message.parameters), caption, buttons, message.Icon);
            switch (answer)
            {
                case System.Windows.Forms.DialogResult.OK: return DialogResultCode.Ok;
                case System.Windows.Forms.DialogResult.Cancel: return DialogResultCode.Cancel;
                case System.Windows.Forms.DialogResult.Yes: return DialogResultCode.Yes;
                case System.Windows.Forms.DialogResult.No: return DialogResultCode.No;
                case System.Windows.Forms.DialogResult.Abort: return DialogResultCode.Abort;
                case System.Windows.Forms.DialogResult.Retry: return DialogResultCode.Retry;
                case System.Windows.Forms.DialogResult.Ignore: return DialogResultCode.Ignore;
                default: return DialogResultCode.None;
            }
        }
    }

    /// <summary>
    /// The environment of the open project.
    /// </summary>
    public static class EnvironmentManager
    {
        public static string ProjectRoot { get; set; }
    }

    public interface IHelpContext
    {
        void Show();
    }

    /// <summary>
    /// The host's help: a context names a help topic, shown here in a message box.
    /// </summary>
    public static class HelpManager
    {
        public static IHelpContext CreateHelpContext(int topicId, int dialogPage, int pluginPage)
        {
            return new HelpContext(string.Format("Help topic {0}.{1}.{2}", topicId, dialogPage, pluginPage));
        }

        private class HelpContext : IHelpContext
        {
            private readonly string topic;

            public HelpContext(string topic)
            {
                this.topic = topic;
            }

            public void Show()
            {
                MessageBox.Show(topic, "Help");
            }
        }
    }
}

namespace torneTec.SystemDesk.Core.Messages
{
    public class WarningMessage : RawMessage
    {
        public WarningMessage()
        {
            Icon = MessageBoxIcon.Warning;
        }
    }

    public class ErrorMessage : RawMessage
    {
        public ErrorMessage()
        {
            Icon = MessageBoxIcon.Error;
        }
    }

    public static class MessageForwarder
    {
        /// <summary>
        /// Encodes the link a message parameter points to, as its kind and value.
        /// </summary>
        public static string EncodeParameterLinkInfo(string kind, object value)
        {
            return kind + ":" + value;
        }
    }
}
