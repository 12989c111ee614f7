/*
 * Converts Chinese text between simplified and traditional characters through the Visual Basic
 * runtime's StrConv function.
 */
using Microsoft.VisualBasic;

namespace VELVOZO.Utility
{
    public class StrConvert
    {
        public StrConvert()
        { }

        public static string Simp2Trid(string str)
        {
            // The final argument passes zero as the locale identifier.
            return Strings.StrConv(str, VbStrConv.TraditionalChinese,0);
        }

        public static string Trid2Simp(string str)
        {
            return Strings.StrConv(str, VbStrConv.SimplifiedChinese,0);
        }
    }
}
