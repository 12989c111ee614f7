/*
 * Makes the ASP.NET page parser drop whitespace-only literal text inside a control's markup.
 */
using System.Web.UI;

namespace VELVOZO.Controls
{
    public class WBTBControlBuilder : ControlBuilder
    {
        public override bool AllowWhitespaceLiterals()
        {
            return false;
        }
    }
}
