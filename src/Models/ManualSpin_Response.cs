/*
 * Response to a manual spin, giving the ticket, balance, times, result and win. WinPoint is a
 * double while Balance is a decimal.
 */
using System;

namespace Models
{
    public class ManualSpin_Response : ResponseBase
    {
        public int TicketID { get; set; }
        public decimal Balance { get; set; }
        public DateTime CurrentTime { get; set; }
        public DateTime TicketTime { get; set; }
        
        public int GameID { get; set; }
        public string Result { get; set; }
        public string JackpotMultiply { get; set; }
        public double  WinPoint { get; set; }
    }
}
