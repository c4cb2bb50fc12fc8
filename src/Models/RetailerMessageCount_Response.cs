/*
 * Response giving the message count and a list of game IDs.
 */
using System.Collections.Generic;


namespace Models
{
    public class RetailerMessageCount_Response : ResponseBase
    {
        public int MsgCount { get; set; }
        public List<int> GameIDList { get; set; }
    }
}
