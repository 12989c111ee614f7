// Stand-in for Microsoft.VisualBasic's Strings.StrConv and VbStrConv, which can't run on Mono here:
// the two Chinese conversions that StrConvert uses, handed on to Debian's OpenCC (libopencc1.1).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.VisualBasic
{
    /// <summary>
    /// Only these two members exist here, valued 0 and 1; in Microsoft.VisualBasic they are 256 and
    /// 512 among many others.
    /// </summary>
    public enum VbStrConv
    {
        SimplifiedChinese,
        TraditionalChinese
    }

    public sealed class Strings
    {
        private const string OpenCC = "libopencc.so.1.1";

        [DllImport(OpenCC)]
        private static extern IntPtr opencc_open(string configFileName);

        [DllImport(OpenCC)]
        private static extern IntPtr opencc_convert_utf8(IntPtr opencc, byte[] input, UIntPtr length);

        [DllImport(OpenCC)]
        private static extern void opencc_convert_utf8_free(IntPtr str);

        [DllImport(OpenCC)]
        private static extern int opencc_close(IntPtr opencc);

        private Strings()
        {
        }

        /// <summary>
        /// This stub ignores localeID, which the library's StrConv uses.
        /// </summary>
        public static string StrConv(string str, VbStrConv conversion, int localeID)
        {
            IntPtr handle = opencc_open(conversion == VbStrConv.TraditionalChinese ? "s2t.json" : "t2s.json");
            if (handle == new IntPtr(-1))
            {
                throw new InvalidOperationException("OpenCC could not open its configuration");
            }
            try
            {
                byte[] input = Encoding.UTF8.GetBytes(str);
                IntPtr output = opencc_convert_utf8(handle, input, new UIntPtr((uint)input.Length));
                try
                {
                    int length = 0;
                    while (Marshal.ReadByte(output, length) != 0)
                    {
                        length++;
                    }
                    byte[] result = new byte[length];
                    Marshal.Copy(output, result, 0, length);
                    return Encoding.UTF8.GetString(result);
                }
                finally
                {
                    opencc_convert_utf8_free(output);
                }
            }
            finally
            {
                opencc_close(handle);
            }
        }
    }
}
