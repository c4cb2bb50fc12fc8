/*
 * Response listing point movements. Each entry ties a ticket, user and game to the balance before,
 * the points added or taken, the balance after, a time stamp and an adjustment type.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    public class PointLogList_Response : ResponseBase
    {
        public List<RetailerPointLogList> datalist { get; set; }

        public class RetailerPointLogList
        {
            public int TicketID { get; set; }
            public string UserCode { get; set; }
            public string GameName { get; set; }
            public decimal PrevBal { get; set; }
            public decimal AddPoint { get; set; }
            public decimal MinusPoint { get; set; }
            public decimal NewBal { get; set; }
            public DateTime DnT { get; set; }
            public string TicketAdjType { get; set; }
        }
    }
}
