/*
 * Carries the session_id and token_id pair, the same names CreateCardTdsInitialResponse returns.
 */
namespace SollaTor.Models
{
    public class CreateCardTdsConfirmParameters
    {
        public string session_id { get; set; }
        public string token_id { get; set; }
    }
}
