/*
 * Response listing games with their activity flag and a SortOrder byte, which keeps orders between
 * 0 and 255.
 */
using System.Collections.Generic;

namespace Models
{
    public class RetailerGameList_Response : ResponseBase
    {
        public List<RetailerGameList> datalist { get; set; }
        public class RetailerGameList
        {
            public int GameID { get; set; }
            public bool ActiveInGame { get; set; }
            public string GameName { get; set; }
            public byte SortOrder { get; set; }
        }
    }
}
