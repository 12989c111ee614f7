/*
 * Holds one database gathering rule as plain public fields, marked serializable so the runtime
 * serializer can copy it whole; every string starts empty rather than null.
 */
using System;

namespace VELVOZO.Model
{
	//从DB采集
	
    [Serializable]
    public class GatherDbRuleInfo
    {
        public int ID;

        public string Name = "";
        public string DbString = "";
        public string TableName = "";
        public string TitleColumn = "";
        public string ContentColumn = "";
        public string DateColumn = "";
        public string AuthorColumn = "";
        public string SourceColumn = "";
        public string HitColumn = "";
        public string OrderColumn = "";
        /// <summary>
        /// Defaults to zero; no range is enforced here.
        /// </summary>
        public int GatherNum = 0;
        public bool OrderAsc;
        public string PageTag = "";
        public string Filter = "";
        public bool Passed;
    }
}
