/*
 * Holds one user account's profile, login and standing values as plain get/set properties, plus
 * one permission check. Each property only reads and writes its own backing field, with no
 * validation or side effects, so the object is a carrier that other code fills and reads. String
 * fields start as empty strings and DateTime fields as DateTime.MinValue. Numeric and bool fields
 * start at zero and false until set. HavePower is the only logic: it combines the Flag value with
 * a comma-separated list that the caller supplies.
 */
using System;
using System.Text.RegularExpressions;

namespace VELVOZO.Model
{
	public class AccountInfo
	{
		private bool _login;
		private int _userID;
		private string _name="";
		private string _password="";
		private string _email="";
		private string _groupID="";
		private string _remarks="";
		private DateTime _addDate;
		private int _adminID;
		private int _addNum;
		private string _qq="";
		private string _icq="";
		private string _msn="";
		private string _question="";
		private string _answer="";
		private bool _male;
		private DateTime _birthday;
		private string _realname="";
		private string _country="";
		private string _province="";
		private string _city="";
		private string _phone="";
		private string _address="";
		private string _postcode="";
		private string _bloodType="";
		private string _job="";
		private string _edu="";
		private string _school="";
		/// <summary>
		/// HavePower treats a value of 1 as granting every permission, so the list check is skipped
		/// entirely.
		/// </summary>
		private int _flag;
		private string _classIDs="";
		private bool _hideEmail;
		/// <summary>
		/// HavePower does not read this field; any comma-separated permission list has to be passed
		/// in as its first argument.
		/// </summary>
		private string _power="";
		private int _logTimes;
		private DateTime _lastLog;
		private string _photo="";
		private string _introduction="";
		private string _rssTitle="";
		private int _vMoney;
		private int _notSignIn;
		private int _addSignIn;
		private DateTime _expireDate;
		private int _totalMark;

		public AccountInfo()
		{
		}

		public bool Login
		{
			get {return _login;}
			set {_login = value;}
		}

		public int UserID
		{
			get {return _userID;}
			set {_userID = value;}
		}

		public int AdminID
		{
			get { return _adminID; }
			set { _adminID = value; }
		}

		public string Name
		{
			get {return _name;}
			set {_name = value;}
		}

		public string Password
		{
			get {return _password;}
			set {_password = value;}
		}

		public string Email
		{
			get {return _email;}
			set {_email = value;}
		}

		public string GroupID
		{
			get {return _groupID;}
			set {_groupID = value;}
		}

		public string Remarks
		{
			get {return _remarks;}
			set {_remarks = value;}
		}

		public DateTime AddDate
		{
			get {return _addDate;}
			set {_addDate = value;}
		}

		public int AddNum
		{
			get {return _addNum;}
			set {_addNum = value;}
		}

		public string QQ
		{
			get {return _qq;}
			set {_qq = value;}
		}

		public string Icq
		{
			get { return _icq; }
			set { _icq = value; }
		}

		public string Msn
		{
			get {return _msn;}
			set {_msn = value;}
		}

		public string Question
		{
			get {return _question;}
			set {_question = value;}
		}

		public string Answer
		{
			get {return _answer;}
			set {_answer = value;}
		}

		public bool Male
		{
			get {return _male;}
			set {_male = value;}
		}

		public DateTime Birthday
		{
			get {return _birthday;}
			set {_birthday = value;}
		}

		public string Realname
		{
			get {return _realname;}
			set {_realname = value;}
		}

		public string Country
		{
			get {return _country;}
			set {_country = value;}
		}

		public string Province
		{
			get {return _province;}
			set {_province = value;}
		}

		public string City
		{
			get {return _city;}
			set {_city = value;}
		}

		public string Phone
		{
			get {return _phone;}
			set {_phone = value;}
		}

		public string Address
		{
			get {return _address;}
			set {_address = value;}
		}

		public string Postcode
		{
			get {return _postcode;}
			set {_postcode = value;}
		}

		public string BloodType
		{
			get {return _bloodType;}
			set {_bloodType = value;}
		}

		public string Job
		{
			get {return _job;}
			set {_job = value;}
		}

		public string Edu
		{
			get {return _edu;}
			set {_edu = value;}
		}

		public string School
		{
			get {return _school;}
			set {_school = value;}
		}

		public int Flag
		{
			get {return _flag;}
			set {_flag = value;}
		}

		public string ClassIDs
		{
			get {return _classIDs;}
			set {_classIDs = value;}
		}

		public bool HideEmail
		{
			get {return _hideEmail;}
			set {_hideEmail = value;}
		}

		public string Power
		{
			get {return _power;}
			set {_power = value;}
		}
		
		public int LogTimes
		{
			get {return _logTimes;}
			set {_logTimes = value;}
		}
		
		public DateTime LastLog
		{
			get {return _lastLog;}
			set {_lastLog = value;}
		}
		
		public string Photo
		{
			get {return _photo;}
			set {_photo = value;}
		}
		
		public string Introduction
		{
			get {return _introduction;}
			set {_introduction = value;}
		}
		
		public string RssTitle
		{
			get { return _rssTitle; }
			set { _rssTitle = value; }
		}

		public int VMoney
		{
			get {return _vMoney;}
			set {_vMoney = value;}
		}
		
		public int NotSignIn
		{
			get {return _notSignIn;}
			set {_notSignIn = value;}
		}
		
		public int AddSignIn
		{
			get {return _addSignIn;}
			set {_addSignIn = value;}
		}
		
		public DateTime ExpireDate
		{
			get {return _expireDate;}
			set {_expireDate = value;}
		}

		public int TotalMark
		{
			get {return _totalMark;}
			set {_totalMark = value;}
		}

		/// <summary>
		/// 是否有权限
		/// </summary>
		public bool HavePower(string fullstring,string sub)
		{
			// Flag 1 returns before fullstring is touched, so such an account gets true even when
			// the list is empty or null.
			if (this._flag==1 ) {
				return true;
			} else {
				// An empty list means no permission. A null list would throw
				// NullReferenceException here, because Length is read directly.
				if (fullstring.Length==0) {
					return false;
				} 
				// Matches sub only as a whole comma-separated item; sub is escaped, so characters
				// such as dots or brackets are taken literally. For example, fullstring
				// "news,sort,user" with sub "sort" matches as "news," then "sort" then ",user".
				// Sub "sor" fails, because the next character is "t" rather than a comma or the
				// end. The match is case-sensitive and spaces count, so "news, sort" does not
				// match "sort".
				if( Regex.IsMatch(fullstring,"^([^,]*,)*"+Regex.Escape(sub)+"(,[^,]*)*$") ){
					return true;
				}else{
					return false;
				}
			}
			
		}
	}
}
