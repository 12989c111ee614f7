/*
 * Carries one news article: text and metadata properties, hit counters, display flags, permitted
 * groups and per-page titles. The field initializers and the constructor give UploadFiles and
 * PageTitle empty ArrayLists, and give the string fields empty strings. A fresh instance can
 * therefore be appended to and read without null checks. MemberName and PageContent are public
 * fields beside the properties, and other code fills and reads all the values.
 */
using System;
using System.Collections;

namespace VELVOZO.Model
{
	public class NewsInfo
	{
		private int _id;
		private int _sortID;
		private string _title="";
		private string _content="";
		private string _key="";
		private int _hits;
		/// <summary>
		/// DayHits and WeekHits are stored alongside Hits; nothing here keeps them consistent with
		/// one another or resets them.
		/// </summary>
		private int _dayHits;
		private int _weekHits;
		private DateTime _addDate;
		private string _author="";
		private string _authorEmail="";
		private string _source="";
		private string _sourceUrl="";
		private bool _headline;
		private bool _highlight;
		private bool _imgNews;
		private string _titleImg="";
		private int _remarkNum;
		private int _topicID;
		private string _summary="";
		private int _memberID;
		private string _permitGroups="";
		private int _checkUserID;
		private string _url="";
		private string _sortTop="";
		private bool _indexTop;
		private bool _remarkLink;
		private bool _allowRemark;
		/// <summary>
		/// This is an untyped ArrayList, so its elements are whatever the filling code adds, and
		/// readers must cast each item.
		/// </summary>
		private ArrayList  _pageTitle = new ArrayList();
		private bool _outerImg;
		/// <summary>
		/// It is declared null here, but the constructor replaces it with an empty list, so an
		/// instance built through the constructor starts with a non-null list. Because this is a
		/// public field, callers can still set it back to null.
		/// </summary>
		public ArrayList UploadFiles=null;
		private int _price;
		private int _markLimit;
		public string MemberName="";
		public string PageContent="";

		public NewsInfo()
		{
			// This runs after the field initializers, so it is the value the field holds when
			// construction ends.
			this.UploadFiles=new ArrayList();
		}

		public int ID
		{
			get {return _id;}
			set {_id = value;}
		}

		public int SortID
		{
			get {return _sortID;}
			set {_sortID = value;}
		}

		public string Title
		{
			get {return _title;}
			set {_title = value;}
		}

		public string Content
		{
			get {return _content;}
			set {_content = value;}
		}

		public string Key
		{
			get {return _key;}
			set {_key = value;}
		}

		public int Hits
		{
			get {return _hits;}
			set {_hits = value;}
		}

		public int DayHits
		{
			get {return _dayHits;}
			set {_dayHits = value;}
		}

		public int WeekHits
		{
			get {return _weekHits;}
			set {_weekHits = value;}
		}

		public DateTime AddDate
		{
			get {return _addDate;}
			set {_addDate = value;}
		}

		public string Author
		{
			get {return _author;}
			set {_author = value;}
		}

		public string AuthorEmail
		{
			get {return _authorEmail;}
			set {_authorEmail = value;}
		}

		public string Source
		{
			get {return _source;}
			set {_source = value;}
		}

		public string SourceUrl
		{
			get { return _sourceUrl; }
			set { _sourceUrl = value; }
		}

		public bool Headline
		{
			get {return _headline;}
			set {_headline = value;}
		}

		public bool Highlight
		{
			get {return _highlight;}
			set {_highlight = value;}
		}

		public bool ImgNews
		{
			get { return _imgNews; }
			set { _imgNews = value; }
		}

		public string TitleImg
		{
			get {return _titleImg;}
			set {_titleImg  = value;}
		}

		public int RemarkNum
		{
			get {return _remarkNum;}
			set {_remarkNum = value;}
		}

		public int TopicID
		{
			get {return _topicID;}
			set {_topicID = value;}
		}

		public string Summary
		{
			get {return _summary;}
			set {_summary = value;}
		}

		public int MemberID
		{
			get {return _memberID;}
			set {_memberID = value;}
		}

		public string PermitGroups
		{
			get {return _permitGroups;}
			set {_permitGroups = value;}
		}

		public int CheckUserID
		{
			get {return _checkUserID;}
			set {_checkUserID = value;}
		}

		public string Url
		{
			get {return _url;}
			set {_url = value;}
		}

		public string SortTop
		{
			get {return _sortTop;}
			set {_sortTop = value;}
		}

		public bool IndexTop
		{
			get { return _indexTop; }
			set { _indexTop = value; }
		}

		public bool RemarkLink
		{
			get { return _remarkLink; }
			set { _remarkLink = value; }
		}

		public bool AllowRemark
		{
			get { return _allowRemark; }
			set { _allowRemark = value; }
		}
		/// <summary>
		/// 是否允许外部图片
		/// </summary>
		public bool OuterImg
		{
			get {return _outerImg;}
			set {_outerImg=value;}
		}

		public int Price
		{
			get {return _price;}
			set {_price=value;}
		}

		public int MarkLimit
		{
			get {return _markLimit;}
			set {_markLimit=value;}
		}

		/// <summary>
		/// 分页标题数组
		/// </summary>
		public ArrayList PageTitle
		{
			get {return _pageTitle;}
			// The setter replaces the whole list, so a reference to the old list held elsewhere no
			// longer reflects this article.
			set {_pageTitle = value;}
		}
	}
}
