/*
 * Response with a draw result, the win points and the next draw's ID, time and name. Balance is a
 * double here, unlike the decimal Balance in the login and claim responses.
 */
using System;

namespace Models
{
    public class GetResult_Response : ResponseBase
    {
        public double Balance { get; set; }
        public string Result { get; set; }
        public string JackpotMultiply { get; set; }
        public int NextGameID { get; set; }
        public DateTime NextDrawTime { get; set; }
        public string NextDrawName { get; set; }
        public double WinPoint { get; set; }
        public DateTime CurrentTime { get; set; }
        public int GameID { get; set; }
    }
}
