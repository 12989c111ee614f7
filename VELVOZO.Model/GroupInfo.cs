/*
 * Describes one user group as plain properties with no logic: a name, a user count, remarks, an
 * allowed-sorts string, the CheckAdd flag and the UploadPerday number.
 */
namespace VELVOZO.Model
{
	public class GroupInfo
	{
		private int _id;
		private string _name="";
		private int _userNum;
		private string _remarks="";
		/// <summary>
		/// This is a string rather than a collection, so any list format inside it is set by the
		/// code that fills and reads it. It starts empty, not null.
		/// </summary>
		private string _allowSorts="";
		private bool _checkAdd;
		private int _uploadPerday=0;

		public GroupInfo()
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

		public int UserNum
		{
			get {return _userNum;}
			set {_userNum = value;}
		}

		public string Remarks
		{
			get {return _remarks;}
			set {_remarks = value;}
		}

		public string AllowSorts
		{
			get {return _allowSorts;}
			set	{_allowSorts = value;}
		}
		
		public bool CheckAdd
		{
			get { return _checkAdd; }
			set { _checkAdd = value; }
		}

		public int UploadPerday
		{
			get {return _uploadPerday;}
			set {_uploadPerday = value;}
		}

	}
}
