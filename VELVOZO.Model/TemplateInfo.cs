/*
 * Holds one template entry with an ID, name, sort text, file, picture and Default flag. The
 * strings start empty and Default starts false.
 */
namespace VELVOZO.Model
{
	public class TemplateInfo
	{
		private bool _default;
		private int _id;
		private string _name="";
		private string _sort="";
		private string _file="";
		private string _pic="";

		public TemplateInfo()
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

		public string Sort
		{
			get {return _sort;}
			set {_sort = value;}
		}

		public string File
		{
			get {return _file;}
			set {_file = value;}
		}

		public string Pic
		{
			get {return _pic;}
			set {_pic = value;}
		}

		/// <summary>
		/// Nothing here keeps Default true on only one template.
		/// </summary>
		public bool Default
		{
			get { return _default; }
			set { _default = value; }
		}
	}
}
