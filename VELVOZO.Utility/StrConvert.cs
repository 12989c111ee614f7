using Microsoft.VisualBasic;

namespace VELVOZO.Utility
{
    public class StrConvert
    {
        public StrConvert()
        { }

        public static string Simp2Trid(string str)
        {
            string r = Strings.StrConv(str, VbStrConv.TraditionalChinese,0);
            return r;
        }

        public static string Trid2Simp(string str)
        {
            string r = Strings.StrConv(str, VbStrConv.SimplifiedChinese,0);
            return r;
        }
    }
}
