/*
 * Pairs an ID with a name; Name has no initializer, so it is null until assigned.
 */
namespace VELVOZO.Model
{
	public class LinkSortInfo
	{
		private int _id;
		private string _name;

		public LinkSortInfo()
		{
		}

		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
	}
}
