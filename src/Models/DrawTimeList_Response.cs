/*
 * Response listing draws with their game, game type, time and name; IsSelected travels with each
 * entry, so a chosen draw can be marked within the list itself.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    public class DrawTimeList_Response : ResponseBase
    {
        public List<DrawTimeList> Datalist { get; set; }
        public class DrawTimeList
        {
            public int GameID { get; set; }
            public int GameTypeID { get; set; }
            public DateTime DrawTime { get; set; }
            public bool IsSelected { get; set; }
            public string DrawName { get; set; }
        }
    }
}
