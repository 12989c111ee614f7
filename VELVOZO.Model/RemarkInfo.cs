/*
 * Holds one remark tied to a news item through NewsID, with author name, body, face number, time,
 * IP and member ID as plain properties.
 */
using System;

namespace VELVOZO.Model
{
	public class RemarkInfo
	{
		private int _id;
		private int _newsID;
		private string _userName="";
		private string _body="";
		private int _face;
		private DateTime _addDate;
		/// <summary>
		/// Unlike UserName and Body, this field has no initializer and stays null until assigned.
		/// </summary>
		private string _ip;
		private int _memberId;

		public RemarkInfo()
		{
		}

		public int ID
		{
			get {return _id;}
			set {_id = value;}
		}

		public int NewsID
		{
			get {return _newsID;}
			set {_newsID = value;}
		}

		public string UserName
		{
			get {return _userName;}
			set {_userName = value;}
		}

		public string Body
		{
			get {return _body;}
			set {_body = value;}
		}

		public int Face
		{
			get {return _face;}
			set {_face = value;}
		}

		public DateTime AddDate
		{
			get {return _addDate;}
			set {_addDate = value;}
		}

		public string Ip
		{
			get {return _ip;}
			set {_ip = value;}
		}

		public int MemberId
		{
			get {return _memberId;}
			set {_memberId = value;}
		}
	}
}
