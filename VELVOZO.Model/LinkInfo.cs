/*
 * Holds one link entry: display name, URL, remark, logo, owning member, sort, ordering and two
 * flags, as get/set properties without validation. String fields start as "" and AddDate as
 * DateTime.MinValue until they are filled.
 */
using System;

namespace VELVOZO.Model
{
	public class LinkInfo
	{
		private int _id;
		private string _name="";
		private string _url="";
		private string _remark="";
		private string _logo="";
		private DateTime _addDate;
		private int _memberID;
		private int _sortID;
		/// <summary>
		/// Passed and InIndex default to false, so a newly created entry has neither flag set
		/// unless code assigns it.
		/// </summary>
		private bool _passed;
		private bool _inIndex;
		private int _orderID;
		
		public LinkInfo()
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

		public string Url
		{
			get {return _url;}
			set {_url = value;}
		}

		public string Remark
		{
			get { return _remark; }
			set { _remark = value;}
		}

		public string Logo
		{
			get {return _logo;}
			set {_logo = value;}
		}

		public DateTime AddDate
		{
			get {return _addDate;}
			set {_addDate = value;}
		}

		public int MemberID
		{
			get {return _memberID;}
			set {_memberID = value;}
		}

		public int SortID
		{
			get { return _sortID; }
			set { _sortID = value; }
		}

		public bool Passed
		{
			get {return _passed;}
			set {_passed = value;}
		}

		public bool InIndex
		{
			get {return _inIndex;}
			set {_inIndex = value;}
		}

		public int OrderID
		{
			get {return _orderID;}
			set {_orderID = value;}
		}
	}
}
