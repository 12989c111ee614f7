/*
 * Carries the site-wide settings as public fields, from upload and paging limits to member rules,
 * date formats, static-page output and ad snippets. The public constructor fills only Charset,
 * from the "charset" app setting; every other field keeps its initializer or type default until
 * other code assigns it. Copy builds a separate duplicate through a private constructor that
 * assigns the fields one by one. Every field is a string or a value type, and strings are
 * immutable, so changing the copy never alters the original.
 */
using System;
using System.Configuration;

namespace VELVOZO.Model
{
	public class ConfigInfo
	{
		public string UserID = "";
		public string Host = "";
		public string Copyright ="";
		public bool Reged;
		public bool SqlVersion;	// true为sql版
		public DateTime RegExpire;
		public bool Enterprise;
		public bool Gather;
		public string UploadPath;
		public string UploadType;
		public int UploadSize;
		public string ImgAlign;
		public int PageSize;
		public int CacheTime;
		public bool ShowHits;
		public bool ShowNew;
		public string SmtpServer;
		public bool OpenNews;
		public string SiteName;
		public string SiteUrl;
		public string SiteEmail;
		public string Footer;
		public int RemarkInterval;
		public string RemarkHide;
		public string DateFormat;
		public string Charset;
		public string MemberRegStopWords;
		public bool MemberRegStop;
		public bool MemberCheck;
		public bool MemberRegVerifyMail;
		public bool RemarkMemberOnly;
		public bool AnyoneCanAdd;
		public string LanguageFile;
		public string LocalDomains;
		public bool DownImage;
		public int TitleImgWidth;
		public int ListStyle;
		public string NewsAd;
		public string HeadAd;
		public string Logo;
		public int BindNum;
		public bool ImgWithMark;
		public string MarkLoc;
		public string MarkAlign;
		public bool LinkAllowApply;
		public int LinkLogoWidth;
		public int LinkLogoHeight;
		public string RegGroup;
		public string NotRegAllowSorts;
		public bool RemarkCheck;
		public bool UrlRewrite;
		public string UrlRewriteExt;
		public float TimeDiff;
		public string DateFormatToday;
		public string DateFormatYestoday;
		public string DateFormatThisYear;
		public string DateFormatShow;
		/// <summary>
		/// Starts as true, unlike the bool fields that have no initializer and so start as false. A
		/// fresh instance has this setting on until it is assigned otherwise.
		/// </summary>
		public bool MemberSearchOnly=true;
		public int SearchInterval;
		public string HomeName;
		public string HomeUrl;
		public int RegVMoney;
		public int RegMark;
		public int AddMark;
		public string NameInvalidWord;
		public string NewsInvalidWord;
		public string MetaDescription;
		public bool ConvBig5;
		public bool UserConvBig5;
		public string Proxy;
		public string ProxyUsername;
		public string ProxyPassword;
		public string PermitIp;
		public int RemarkSize;
		public string SDir;
		public string DefaultFile;
		public string SExt;
		public bool MakeStatic;
		public bool RemarkStatic;
		public int StaticInterval;
		public string ConformityCode;
		/// <summary>
		/// Several fields from here on have explicit starting values (for example HeadlineImgWidth
		/// of 120), which a new instance keeps until something assigns them.
		/// </summary>
		public bool TitleImgCrop=false;
		public bool DownSwf=false;
		public int NewHours1=12;
		public int NewHours2=24;
		public int NewHours3=48;
		public bool PopMenu=true;
		public int HeadlineImgWidth=120;
		public string SideAd;
		public string TopAd;
		public string FootAd;

		public ConfigInfo()
		{
			// AppSettings returns null when the key is missing, so Charset is null in that case.
			Charset = ConfigurationSettings.AppSettings["charset"];
		}

		/// <summary>
		/// This constructor is private, so copies are made only through Copy. It does not chain to
		/// the public constructor, so Charset comes from src rather than being read again from
		/// configuration. Field initializers still run first and are then overwritten. Any field
		/// added to the class must also be assigned here; otherwise Copy hands back that field's
		/// initial value instead of the source's value.
		/// </summary>
		private ConfigInfo(ConfigInfo src)
		{
			UserID = src.UserID;
			Host = src.Host;
			Copyright = src.Copyright;
			Reged = src.Reged;
			SqlVersion = src.SqlVersion;
			RegExpire = src.RegExpire;
			Enterprise = src.Enterprise;
			Gather = src.Gather;
			UploadPath = src.UploadPath;
			UploadType = src.UploadType;
			UploadSize = src.UploadSize;
			ImgAlign = src.ImgAlign;
			PageSize = src.PageSize;
			CacheTime = src.CacheTime;
			ShowHits = src.ShowHits;
			ShowNew = src.ShowNew;
			SmtpServer = src.SmtpServer;
			OpenNews = src.OpenNews;
			SiteName = src.SiteName;
			SiteUrl = src.SiteUrl;
			SiteEmail = src.SiteEmail;
			Footer = src.Footer;
			RemarkInterval = src.RemarkInterval;
			RemarkHide = src.RemarkHide;
			DateFormat = src.DateFormat;
			Charset = src.Charset;
			MemberRegStop = src.MemberRegStop;
			MemberRegStopWords = src.MemberRegStopWords;
			MemberCheck = src.MemberCheck;
			MemberRegVerifyMail = src.MemberRegVerifyMail;
			RemarkMemberOnly = src.RemarkMemberOnly;
			AnyoneCanAdd = src.AnyoneCanAdd;
			LanguageFile = src.LanguageFile;
			LocalDomains = src.LocalDomains;
			DownImage = src.DownImage;
			TitleImgWidth = src.TitleImgWidth;
			NewsAd = src.NewsAd;
			HeadAd = src.HeadAd;
			Logo = src.Logo;
			BindNum = src.BindNum;
			ListStyle = src.ListStyle;
			ImgWithMark = src.ImgWithMark;
			MarkLoc = src.MarkLoc;
			MarkAlign = src.MarkAlign;
			LinkAllowApply = src.LinkAllowApply;
			LinkLogoWidth = src.LinkLogoWidth;
			LinkLogoHeight = src.LinkLogoHeight;
			RegGroup = src.RegGroup;
			NotRegAllowSorts = src.NotRegAllowSorts;
			RemarkCheck = src.RemarkCheck;
			UrlRewrite = src.UrlRewrite;
			UrlRewriteExt = src.UrlRewriteExt;
			TimeDiff = src.TimeDiff;
			DateFormatToday = src.DateFormatToday;
			DateFormatYestoday = src.DateFormatYestoday;
			DateFormatThisYear = src.DateFormatThisYear;
			DateFormatShow = src.DateFormatShow;
			MemberSearchOnly = src.MemberSearchOnly;
			SearchInterval = src.SearchInterval;
			HomeName = src.HomeName;
			HomeUrl = src.HomeUrl;
			RegVMoney = src.RegVMoney;
			RegMark = src.RegMark;
			AddMark = src.AddMark;
			NameInvalidWord = src.NameInvalidWord;
			NewsInvalidWord = src.NewsInvalidWord;
			MetaDescription = src.MetaDescription;
			ConvBig5 = src.ConvBig5;
			UserConvBig5 = src.UserConvBig5;
			Proxy = src.Proxy;
			ProxyUsername = src.ProxyUsername;
			ProxyPassword = src.ProxyPassword;
			PermitIp = src.PermitIp;
			RemarkSize = src.RemarkSize;
			SDir = src.SDir;
			DefaultFile = src.DefaultFile;
			SExt = src.SExt;
			MakeStatic = src.MakeStatic;
			RemarkStatic = src.RemarkStatic;
			StaticInterval = src.StaticInterval;
			ConformityCode = src.ConformityCode;
			TitleImgCrop = src.TitleImgCrop;
			DownSwf = src.DownSwf;
			NewHours1 = src.NewHours1;
			NewHours2 = src.NewHours2;
			NewHours3 = src.NewHours3;
			PopMenu = src.PopMenu;
			HeadlineImgWidth = src.HeadlineImgWidth;
			SideAd = src.SideAd;
			TopAd = src.TopAd;
			FootAd = src.FootAd;
		}

		public ConfigInfo Copy()
		{
			// Callers can change the returned object without affecting this instance, which
			// matters when this instance is shared.
			return new ConfigInfo(this);
		}

	}
}
