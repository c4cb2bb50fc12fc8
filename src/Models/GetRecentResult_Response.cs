/*
 * Holds recent draw results: datalist carries one result, draw time, name and multiplier text per
 * draw, and GetGameDetails_Response reuses that entry type. RecentResultList_Double holds the
 * fields of two results, marked A and B, in one object.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    public class GetRecentResult_Response : ResponseBase
    {
        public List<RecentResultList> datalist { get; set; }
        
        public class RecentResultList
        {
            public string Result { get; set; }
            public DateTime DrawTime { get; set; }
            public string DrawName { get; set; }
            public string Multiply { get; set; }
        }

        public class RecentResultList_Double
        {
            public string Result_A { get; set; }
            public DateTime DrawTime_A { get; set; }
            public string DrawName_A { get; set; }

            public string Result_B { get; set; }
            public DateTime DrawTime_B { get; set; }
            public string DrawName_B { get; set; }
        }
    }
}
