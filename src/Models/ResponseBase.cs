/*
 * Base of every response here: Status and Message report the outcome, and the Common_ members
 * carry the balance, message count, activity flag and message texts alongside any payload.
 */
namespace Models
{
    public class ResponseBase
    {
        public string Message { get; set; }

        public bool Status { get; set; }

        public int ID { get; set; }

        public decimal Common_Balance { get; set; }
        public int Common_MessageCount { get; set; }

        public bool Common_Active { get; set; }

        public string Common_ScrollMsg { get; set; }
        public string Common_FlashMsg { get; set; }
        public string Common_BroadcastMsg { get; set; }
    }
}
