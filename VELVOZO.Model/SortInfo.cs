/*
 * Describes one sort entry: display and layout settings, ad snippets, counts, and its place in a
 * hierarchy through ParentID, ParentPath, Depth and Child. Each property only stores and returns
 * its field, and nothing here checks that the hierarchy values agree with each other. Some string
 * fields start empty and others start null, so callers cannot assume a non-null string. Several
 * values are public fields rather than properties. They read and write the same way, but data
 * binding or reflection over properties does not see them.
 */
using System;

namespace VELVOZO.Model
{
	public class SortInfo
	{
		private int _id;
		/// <summary>
		/// No initializer, so Name is null on a new instance, whereas NewsAd, HeadAd, Logo, Url and
		/// ParentPath start as "".
		/// </summary>
		private string _name;
		private int _orderID;
		private int _newsNum;
		private int _imgNewsNum;
		private string _newsAd="";
		private string _headAd="";
		private string _logo="";
		private int _listStyle;
		private int _styleID;
		private DateTime _lastUpdate;
		private int _parentID;
		/// <summary>
		/// Held as a plain string and not parsed here; its format is set by the code that builds
		/// it.
		/// </summary>
		private string _parentPath="";
		private int _depth;
		private int _child;
		private bool _canAdd;
		private int _tempID;
		private int _newsTempID;
		private string _url="";
		/// <summary>
		/// LastNode is stored, not computed from Child or the other hierarchy fields.
		/// </summary>
		private bool _lastNode;
		private bool _inBar;
		private bool _inNav;
		private bool _bind;
		private int _bindNum;
		/// <summary>
		/// These are public fields, not properties, and they start null.
		/// </summary>
		public string PicInBar;
		public string PicMouseOn;
		public string PicSortFrame;
		public string CssSortFrame;
		/// <summary>
		/// The private strings from here down (Color, AllowGroups, MetaDescription, SDir, RssFeed,
		/// PermitIp) have no initializer and stay null until set.
		/// </summary>
		private string _color;
		private bool _newWin;
		private string _allowGroups;
		private int _addMark;
		public string SideAd;
		public string TopAd;
		public string FootAd;
		public string NewsSideAd;
		public string NewsTopAd;
		public string NewsFootAd;
		private bool _inLeft;
		private int _pageSize;
		private string _metaDescription;
		private string _sDir;
		private int _staticPages;
		private string _rssFeed;
		private string _permitIp;

		public SortInfo()
		{
		}

		public int ID
		{
			get {return _id;}
			set {_id = value;}
		}

		public string Name
		{
			get {return _name;}
			set {_name = value;}
		}

		public int OrderID
		{
			get {return _orderID;}
			set {_orderID = value;}
		}

		public int NewsNum
		{
			get {return _newsNum;}
			set {_newsNum = value;}
		}

		public int ImgNewsNum
		{
			get {return _imgNewsNum;}
			set {_imgNewsNum = value;}
		}

		public string NewsAd
		{
			get { return _newsAd; }
			set { _newsAd = value; }
		}

		public string HeadAd
		{
			get {return _headAd;}
			set {_headAd = value;}
		}

		public string Logo
		{
			get {return _logo;}
			set {_logo = value;}
		}

		public int ListStyle
		{
			get {return _listStyle;}
			set {_listStyle = value;}
		}

		public int StyleID
		{
			get {return _styleID;}
			set {_styleID = value;}
		}

		/// <summary>
		/// This stays DateTime.MinValue until assigned, and comparisons treat that value as earlier
		/// than any real date.
		/// </summary>
		public DateTime LastUpdate
		{
			get {return _lastUpdate;}
			set {_lastUpdate = value;}
		}

		public int ParentID
		{
			get {return _parentID;}
			set {_parentID = value;}
		}

		public string ParentPath
		{
			get {return _parentPath;}
			set {_parentPath = value;}
		}

		public int Depth
		{
			get {return _depth;}
			set {_depth = value;}
		}

		public int Child
		{
			get {return _child;}
			set {_child = value;}
		}

		public bool CanAdd
		{
			get { return _canAdd; }
			set { _canAdd = value; }
		}

		public int TempID
		{
			get {return _tempID;}
			set {_tempID = value;}
		}

		public int NewsTempID
		{
			get {return _newsTempID;}
			set {_newsTempID = value;}
		}

		public string Url
		{
			get {return _url;}
			set {_url = value;}
		}

		public bool LastNode
		{
			get { return _lastNode; }
			set { _lastNode = value; }
		}

		public bool InBar
		{
			get {return _inBar;}
			set {_inBar = value;}
		}

		public bool InNav
		{
			get {return _inNav;}
			set {_inNav = value;}
		}

		public bool Bind
		{
			get {return _bind;}
			set {_bind = value;}
		}

		public int BindNum
		{
			get { return _bindNum; }
			set { _bindNum = value; }
		}

		public string Color
		{
			get {return _color;}
			set {_color = value;}
		}

		public bool NewWin
		{
			get { return _newWin; }
			set { _newWin = value; }
		}

		public string AllowGroups
		{
			get {return _allowGroups;}
			set	{_allowGroups = value;}
		}

		public int AddMark
		{
			get {return _addMark;}
			set {_addMark = value;}
		}

		public bool InLeft
		{
			get { return _inLeft; }
			set { _inLeft = value; }
		}

		public int PageSize
		{
			get {return _pageSize;}
			set {_pageSize = value;}
		}

		public string MetaDescription
		{
			get {return _metaDescription;}
			set {_metaDescription = value;}
		}

		public string SDir
		{
			get { return _sDir; }
			set { _sDir = value; }
		}

		public int StaticPages
		{
			get {return _staticPages;}
			set {_staticPages = value;}
		}

		public string RssFeed
		{
			get { return _rssFeed; }
			set { _rssFeed = value; }
		}

		public string PermitIp
		{
			get { return _permitIp; }
			set { _permitIp = value; }
		}
	}
}
