/*
 * Checks two model classes. AccountInfo.HavePower matches a power name literally against whole
 * entries of a comma-separated list and grants every power when Flag is 1. ConfigInfo reads
 * Charset from appSettings, and its Copy returns a separate object whose public fields all equal
 * the source's.
 */
using VELVOZO.Model;
using Xunit;

namespace VELVOZO.Tests
{
    public class AccountInfoTests
    {
        [Fact]
        public void HavePowerFindsAnEntryOfTheCommaList()
        {
            AccountInfo account = new AccountInfo();
            Assert.True(account.HavePower("news,user,config", "news"));
            Assert.True(account.HavePower("news,user,config", "user"));
            Assert.True(account.HavePower("news,user,config", "config"));
            Assert.False(account.HavePower("news,user,config", "poll"));
            // An entry holding a hyphen does not stop a later entry, "user", from matching as a
            // whole entry.
            Assert.True(account.HavePower("news-edit,user", "user"));
            // If the power were treated as a regular expression, "." would match "X"; false here
            // shows it is compared literally.
            Assert.False(account.HavePower("newsXedit,user", "news.edit"));
        }

        [Fact]
        public void FlagOneHasEveryPower()
        {
            AccountInfo account = new AccountInfo();
            account.Flag = 1;
            // Flag 1 grants the power even though the list is empty.
            Assert.True(account.HavePower("", "poll"));
        }

        [Fact]
        public void EmptyListHasNoPower()
        {
            Assert.False(new AccountInfo().HavePower("", "news"));
        }

        [Fact]
        public void PartOfAnEntryIsNotThePower()
        {
            AccountInfo account = new AccountInfo();
            // A name that is only the start or the end of a longer entry is not a match.
            Assert.False(account.HavePower("newsadmin,user", "news"));
            Assert.False(account.HavePower("user,topnews", "news"));
        }
    }

    public class ConfigInfoTests
    {
        [Fact]
        public void CharsetComesFromAppSettings()
        {
            // Expects the test configuration's appSettings to set the charset to "GB2312".
            Assert.Equal("GB2312", new ConfigInfo().Charset);
        }

        [Fact]
        public void CopyIsASeparateObjectWithEveryField()
        {
            ConfigInfo source = new ConfigInfo();
            int i = 0;
            // Each public field gets a value that differs from its default and from the other
            // fields, keyed by its position i.
            foreach (System.Reflection.FieldInfo field in typeof(ConfigInfo).GetFields())
            {
                i++;
                if (field.FieldType == typeof(string))
                {
                    field.SetValue(source, "v" + i);
                }
                else if (field.FieldType == typeof(bool))
                {
                    // Booleans are flipped, since two values cannot be distinct per field.
                    field.SetValue(source, !(bool)field.GetValue(source));
                }
                else if (field.FieldType == typeof(int))
                {
                    field.SetValue(source, i);
                }
                else if (field.FieldType == typeof(float))
                {
                    field.SetValue(source, i + 0.5f);
                }
                else
                {
                    // Every other field type is given a DateTime, so a field of any other type
                    // would make SetValue throw.
                    field.SetValue(source, new System.DateTime(2000 + i, 1, 1));
                }
            }

            ConfigInfo copy = source.Copy();

            Assert.NotSame(source, copy);
            foreach (System.Reflection.FieldInfo field in typeof(ConfigInfo).GetFields())
            {
                Assert.Equal(field.GetValue(source), field.GetValue(copy));
            }
            // Writing to the copy afterwards shows that the two objects share no field storage.
            copy.SiteName = "other";
            copy.PageSize = -1;
            Assert.NotEqual("other", source.SiteName);
            Assert.NotEqual(-1, source.PageSize);
        }
    }
}
