/*
 * Keeps the cache key strings in one list, so code that stores a cached item and code that later
 * reads it use the same name. Every key starts with "velvozo", which keeps them apart from other
 * entries in a shared cache.
 */
namespace VELVOZO.Model
{
	/// <summary>
	/// The fields are static readonly rather than const, so other assemblies read each string at
	/// run time instead of compiling their own copy. The key texts must stay distinct, or two
	/// entries would overwrite each other in the cache.
	/// </summary>
	public class CacheName
	{
		public static readonly string Config = "velvozoConfig";
		public static readonly string Class = "velvozoClass";
		public static readonly string Style = "velvozoStyle";
		public static readonly string Template = "velvozoTemplate";
		public static readonly string SearchBar = "velvozoSearchBar";
		public static readonly string ImgIndex = "velvozoImgIndex";
		public static readonly string NewMinDate = "velvozoNewMaxDate";
		public static readonly string HotMinHits = "velvozoHotMinHits";
		public static readonly string HotDayMinHits = "velvozoHotDayMinHits";
		public static readonly string HotWeekMinHits = "velvozoHotWeekMinHits";
		public static readonly string HeadlineMinDate = "velvozoHeadlineMinDate";
		public static readonly string LastUpdate = "velvozoLastUpdate";
		public static readonly string ClassLastUpdate = "velvozoClassLastUpdate";
		public static readonly string ChildIDs = "velvozoChildIDs";
		public static readonly string TemplateFile = "velvozoTemplateFile";
		public static readonly string Language = "velvozoLanguage";
		public static readonly string Keys = "velvozoKeys";
		public static readonly string SiteState = "velvozoSiteState";
		public static readonly string LinkSort = "velvozoLinkSort";
		public static readonly string LinksText = "velvozoLinksText";
		public static readonly string LinksImg = "velvozoLinksImg";
		public static readonly string Bulletin = "velvozoBulletin";
		public static readonly string SortTopIDs = "velvozoSortTopIDs";
		public static readonly string Poll = "velvozoPoll";
		public static readonly string Group = "velvozoGroup";
		public static readonly string RssFeed = "velvozoRssFeed";
		public static readonly string LogIp = "velvozoLogIp";
		public static readonly string AdvGroup = "velvozoAdvGroup";
	}
}
