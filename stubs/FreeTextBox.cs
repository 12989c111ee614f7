// Stand-in for FreeTextBoxControls.FreeTextBox, the outside rich-text editor control
// (not served by NuGet here): only the member that ControlUtility calls, Text.
using System.Web.UI;

namespace FreeTextBoxControls
{
    /// <summary>
    /// Renders nothing, unlike the real FreeTextBox editor.
    /// </summary>
    public class FreeTextBox : Control
    {
        private string _text = "";

        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
    }
}
