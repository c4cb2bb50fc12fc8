/*
 * Response listing messages for the retailer, each with its text, a read flag, a time and a
 * broadcast flag.
 */
using System;
using System.Collections.Generic;

namespace Models
{
    public class RetailerMessage_Response : ResponseBase
    {
        public List<RetailerMessage> datalist { get; set; }

        public class RetailerMessage
        {
            public string Message { get; set; }
            public bool IsUnread { get; set; }
            public DateTime DnT { get; set; }
            public bool ISBroadCast { get; set; }
        }
    }
}
