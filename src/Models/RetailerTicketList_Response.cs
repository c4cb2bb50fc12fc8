/*
 * Response listing a retailer's tickets with game, sale, claim and win points, result and
 * multiplier text, and ticket and draw times. Points are decimal, matching the decimal amounts
 * that WinPrint takes.
 */
using System;
using System.Collections.Generic;


namespace Models
{
    public class RetailerTicketList_Response : ResponseBase
    {
        public List<RetailerTicketList> datalist { get; set; }

        public class RetailerTicketList
        {
            public int TicketID { get; set; }
            public int GameID { get; set; }
            public decimal SalePoint { get; set; }
            public decimal ClaimPoint { get; set; }
            public decimal WinPoint { get; set; }
            public string Result { get; set; }
            public string JackpotMultiply { get; set; }
            public DateTime TicketTime { get; set; }
            public DateTime DrawTime { get; set; }
            public string GameName { get; set; }
        }
    }

}
