/*
 * Holds one poll as private fields behind plain get/set properties with no checks; Title, Items
 * and Vote start empty, the flags false and ID zero.
 */
namespace VELVOZO.Model
{
	//Poll

	public class PollInfo
	{
		private int _id;
		private bool _multiple;
		private bool _inIndex;
		private string _title="";
		private string _items="";
		private string _vote="";
		
		/// <summary>
		/// Leaves every field at its initializer.
		/// </summary>
		public PollInfo(){
			
		}
		
		public int ID {
			get { return _id; }
			set { _id = value; }
		}
		public string Title {
			get { return _title; }
			set { _title = value; }
		}
        public string Items
		{
			get { return _items; }
			set { _items = value; }
		}
        public string Vote
		{
			get { return _vote; }
			set { _vote = value; }
		}
		public bool Multiple {
			get { return _multiple; }
			set { _multiple = value; }
		}
		public bool InIndex {
			get { return _inIndex; }
			set { _inIndex = value; }
		}
	  
	}
}
