/*
 * Checks that StrConvert converts one Chinese phrase from simplified to traditional characters and
 * back.
 */
using VELVOZO.Utility;
using Xunit;

namespace VELVOZO.Tests
{
    public class StrConvertTests
    {
        [Fact]
        public void SimplifiedToTraditionalAndBack()
        {
            Assert.Equal("簡體中文", StrConvert.Simp2Trid("简体中文"));
            Assert.Equal("简体中文", StrConvert.Trid2Simp("簡體中文"));
        }
    }
}
