/*
 * Holds one web gathering rule as public fields with no logic of its own; unlike GatherDbRuleInfo
 * it carries no Serializable attribute.
 */
using System.Collections;

namespace VELVOZO.Model
{
    //采集模块 - 规则存储对象

    public class GatherRuleInfo
    {
        public int ID;
        public int SortID;
        public int DownNum;
        public bool DownImg;
        public bool ImgMark;
        public bool AutoTitleImg;
        public bool Passed;
        public bool Inverted;
        public bool LinkOut;
        public bool ContentOut;
        public bool AllowRemark;
        public string Name = "";
        /// <summary>
        /// StartUrl and Charset have non-empty defaults, so a rule that never sets them still uses
        /// these values.
        /// </summary>
        public string StartUrl = "http://tech.sina.com.cn/";
        public string TitleInclude = "";
        public string TitleExclude = "";
        public string Charset = "gb2312";

        public string Proxy = "";
        public string ProxyUsername = "";
        public string ProxyPassword = "";
        public int OrderId = 0;

        public string Area = "";
        public string List = "";
        public string ListNext = "";

        public string Title = "";
        public string Content = "";
        public string Author = "";
        public string Source = "";
        public string Time = "";

        public string PageTitle = "";
        public string NextPage = "";

        /// <summary>
        /// Untyped ArrayList, so items come back as object and need casting; each new instance
        /// starts with its own empty list.
        /// </summary>
        public ArrayList Ad = new ArrayList();
    }
}
