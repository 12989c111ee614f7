/*
 * Holds one display style as public fields: its name, path and stylesheet, plus a Pic and Css
 * string pair for each page section or box. A few image fields start as "", while most Pic and Css
 * fields have no initializer and stay null until set. Code that concatenates or tests these
 * strings must therefore handle both empty and null.
 */
namespace VELVOZO.Model
{
	public class StyleInfo
	{
		public int ID;
		public string Name="";
		public string Path="";
		public string Css="";
		/// <summary>
		/// Default is a plain bool, and nothing here keeps it true on only one style.
		/// </summary>
		public bool Default;
		public string PicNew1="";
		public string PicNew2="";
		public string PicNew3="";
		public string PicBullet="";
		public string PicTop="";
		public string PicMember;
		public string CssMember;
		public string PicDayHot;
		public string CssDayHot;
		public string PicWeekHot;
		public string CssWeekHot;
		public string PicHot;
		public string CssHot;
		public string PicSiteInfo;
		public string CssSiteInfo;
		public string PicSiteMap;
		public string CssSiteMap;
		public string PicPoll;
		public string CssPoll;
		public string PicLink;
		public string CssLink;
		public string PicHeadline;
		public string CssHeadline;
		public string PicImgNews;
		public string CssImgNews;
		public string PicSortNav;
		public string CssSortNav;
		public string PicHotNews;
		public string CssHotNews;
		public string PicNavBullet="";
		public string PicTopic;
		public string CssTopic;
		public string PicVclassClose="";
		public string PicVclassOpen="";
		public string PicLeftNav;
		public string CssLeftNav;
		public string PicSearch;
		public string CssSearch;

		/// <summary>
		/// PicLock, PicMore and PicNavSeparator start empty, unlike most of the Pic and Css pairs
		/// around them.
		/// </summary>
		public string PicLock="";
		public string PicMore="";
		public string PicNavSeparator="";
		public string PicModify;
		public string CssModify;
		public string PicActive;
		public string CssActive;
		public string PicReg;
		public string CssReg;
		public string PicFindPass;
		public string CssFindPass;
		public string PicLogin;
		public string CssLogin;
		public string PicProfile;
		public string CssProfile;
		public string PicMemberNews;
		public string CssMemberNews;
		public string PicMail;
		public string CssMail;
		public string PicRelate;
		public string CssRelate;
		public string PicRemarks;
		public string CssRemarks;
		public string PicRemark;
		public string CssRemark;
		public string PicReadNews;
		public string CssReadNews;
		public string PicNoPicture="";

		public StyleInfo()
		{
		}
	}
}
