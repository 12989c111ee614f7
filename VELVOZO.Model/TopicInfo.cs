/*
 * Holds a topic record as public fields with no logic. The string fields start empty, and AddDate
 * starts at DateTime.MinValue.
 */
using System;

namespace VELVOZO.Model
{
	public class TopicInfo
	{
		public int ID;
		public string Name="";
		public string Discription="";
		public string SDir="";
		public DateTime AddDate;
		public int NewsNum;
		public int ListStyle;
		public int StyleID;
		public int PID;
		public int Child;
		public int TempID;
		public int PageSize;

		public TopicInfo()
		{
		}
	}
}
