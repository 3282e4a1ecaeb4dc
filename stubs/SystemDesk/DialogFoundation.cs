// Stand-in for the host's dialog controls: a text box and a label.
using System.Drawing;
using System.Windows.Forms;

namespace torneTec.SystemDesk.DialogFoundation.Controls
{
    public class TextControl : TextBox
    {
        public Color ReadOnlyBackColor { get; set; }

        public string ToolTip { get; set; }

        public string ToolTipTitle { get; set; }
    }

    public class LabelBaseControl : Label
    {
    }
}
