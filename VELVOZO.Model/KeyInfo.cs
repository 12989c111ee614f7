/*
 * Plain record of an ID with a name, a URL and alt text. The string fields start empty, so reading
 * them before assignment gives an empty string rather than null.
 */
namespace VELVOZO.Model
{
	public class KeyInfo
	{
		private int _id;
		private string _name="";
		private string _url="";
		private string _alt="";

		public KeyInfo()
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

		public string Alt
		{
			get {return _alt;}
			set {_alt = value;}
		}
	}
}
