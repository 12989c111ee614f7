/*
 * Plain counters of site totals, all zero until assigned.
 */
namespace VELVOZO.Model
{
	public class SiteStateInfo
	{
		public int NewsNum;
		public int UncheckNewsNum;
		public int ImgNewsNum;
		public int MemberNum;
		public int UncheckMemberNum;
		public int TopicNum;
		
		public SiteStateInfo()
		{
		}
	}
}
