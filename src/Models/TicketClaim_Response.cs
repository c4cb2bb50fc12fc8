/*
 * Outcome of a claim: claimed and cancelled flags, play and claim amounts, and the new balance.
 * Its times are strings rather than DateTime, so PrintClaim's DateTime claim time must be parsed
 * from them first.
 */
using System;


namespace Models
{
    public class TicketClaim_Response : ResponseBase
    {
        public Int16 RetailerID { get; set; }
        public decimal Balance { get; set; }
        public bool IsClaimed { get; set; }
        public int GameID { get; set; }
        public decimal PlayAmt { get; set; }
        public decimal ClaimAmt { get; set; }
        public string DrawTime { get; set; }
        public string DrawName { get; set; }
        public bool IsCancelled { get; set; }
        public string CancelTime { get; set; }
        public string ClaimTime { get; set; }
        public int TicketID { get; set; }
        
    }
}
