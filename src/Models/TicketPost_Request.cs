/*
 * Ticket sent to the server: header fields plus Details (the game screen fills it, with
 * TotalAmount as the sum of the lines' Points) and ChanceList, with one TicketDetails per chosen
 * number. Quantity is a short, so it cannot hold values above 32767; the 999 limit in
 * Static_SettingsVariable fits within that. RepeatCardData in Static_RuntimeVariable holds entries
 * of the same type.
 */
using System;
using System.Collections.Generic;


namespace Models
{
    public class TicketPost_Request : RequestBase
    {
        public int TicketID { get; set; }
        public bool PostByRetailer { get; set; }
        public Int16 RetailerID { get; set; }
        public Int16 StockistID { get; set; }
        public int GameTypeID { get; set; }
        public int GameID { get; set; }
        public decimal SalePoint { get; set; }
        public DateTime TicketTime { get; set; }
        public List<TicketDetails> ChanceList { get; set; }
        public List<TicketDetails> Details { get; set; }
        public decimal TotalAmount { get; set; }
        public bool AutoClaim { get; set; }
        public List<int> GameIDLists { get; set; }

        public partial class TicketDetails
        {
            public int ChanceTypeID { get; set; }
            public bool IsAutoSelect { get; set; }
            public bool IsWinChance { get; set; }
            public string NumberName { get; set; }
            public short Quantity { get; set; }
            public int ChanceID { get; set; }
            public string Item { get; set; }
            public int Point { get; set; }
            public int Qnty { get; set; }
        }
    }
}
