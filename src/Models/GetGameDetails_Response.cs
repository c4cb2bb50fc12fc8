/*
 * Response describing the current game: its type, name and time span, the server time, the next
 * draw and past results. OldResultList reuses RecentResultList from GetRecentResult_Response.
 */
using System;
using System.Collections.Generic;


namespace Models
{
    public class GetGameDetails_Response : ResponseBase
    {
        public int GameTypeID { get; set; }
        public Int16 TimeSpan { get; set; }
        public string GameName { get; set; }
        public DateTime CurrentTime { get; set; }
        
        public DateTime DrawTime { get; set; }
        public string DrawName { get; set; }

        public int GameID { get; set; }
        public List<GetRecentResult_Response.RecentResultList> OldResultList { get; set; }
    }
}
