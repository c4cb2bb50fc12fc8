/*
 * Response to a ticket post: the new ticket's ID, the retailer's balance after the sale, the draw
 * it was sold for and the time it was taken.
 */
using System;

namespace Models
{
    public class TicketPost_Response : ResponseBase
    {
        public int TicketID { get; set; }
        public decimal Balance { get; set; }
        public int GameID { get; set; }
        public DateTime TicketTime { get; set; }
    }
}
