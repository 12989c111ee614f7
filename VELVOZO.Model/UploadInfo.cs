/*
 * Ties one uploaded file path to a news item through NewsID and NewsIDnc. Path starts empty and
 * both IDs start at zero.
 */
namespace VELVOZO.Model
{
	public class UploadInfo
	{
		private int _id;
		private string _path="";
		private int _newsID;
		private int _newsIDnc;

		public UploadInfo()
		{
		}

		public int ID
		{
			get {return _id;}
			set {_id = value;}
		}

		public string Path
		{
			get {return _path;}
			set {_path = value;}
		}

		public int NewsID
		{
			get {return _newsID;}
			set {_newsID = value;}
		}

		public int NewsIDnc
		{
			get {return _newsIDnc;}
			set {_newsIDnc = value;}
		}
	}
}
