/*
 * Response that adds only the result text of a single draw to the common fields.
 */
namespace Models
{
    public class GetSingleResult_Response : ResponseBase
    {
        public string Result { get; set; }
    }
}
