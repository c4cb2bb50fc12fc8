/*
 * Login result holding the retailer's profile, balances, settings flags and AuthToken;
 * Static_RuntimeVariable keeps it as Retailer_Data. StockistID is Int16, as in TicketPost_Request.
 * The print, claim and bet flags match the parameters of the settings update path in
 * Static_ServiceVariable.
 */
using System;

namespace Models
{
    public class RetailerLogin_Response : ResponseBase
    {
        public string Code { get; set; }
        public Int16 StockistID { get; set; }
        public string Pass { get; set; }
        public string UserName { get; set; }
        public string SystemID { get; set; }
        public DateTime DnT { get; set; }
        public bool IsActive { get; set; }
        public decimal MaxBalance { get; set; }
        public decimal Balance { get; set; }
        public bool IsPrintTicket { get; set; }
        public bool IsPrintCancel { get; set; }
        public bool IsPrintClaim { get; set; }
        public bool AutoClaim { get; set; }
        public bool ShowJackpot { get; set; }
        public string AuthToken { get; set; }
        public bool ShowAllDraw { get; set; }
        public bool AutoBet { get; set; }
    }
}
