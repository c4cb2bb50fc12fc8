/*
 * Base of every request here, carrying the AccessCode and the AuthToken.
 */
namespace Models
{
    public class RequestBase
    {
        public string AccessCode { get; set; }
        public string AuthToken { get; set; }
    }
}
