/*
 * Response listing the plays on one ticket. Point and Qnty are double here, whereas PrintItems
 * holds text, so they must be formatted as strings before printing.
 */
using System.Collections.Generic;

namespace Models
{
    public class RetailerTicketDetails_Response : ResponseBase
    {
        public List<RetailerTicketDetails> datalist { get; set; }

        public class RetailerTicketDetails
        {
            public string Item { get; set; }
            public double Point { get; set; }
            public double Qnty { get; set; }
            public string PlayType { get; set; }
        }
    }
}
