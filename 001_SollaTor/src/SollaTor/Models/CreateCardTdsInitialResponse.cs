/*
 * Reply to the first registration step: post_url and html_content, plus session_id and token_id,
 * which match by name the fields of CreateCardTdsConfirmParameters.
 */
namespace SollaTor.Models
{
    public class CreateCardTdsInitialResponse : Result
    {
        public string post_url { get; set; }
        public string html_content { get; set; }
        public string session_id { get; set; }
        public string token_id { get; set; }
    }
}
