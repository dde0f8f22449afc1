/*
 * Reversal request for xact_id. Every field is a string, including amount, month and year. The
 * constructor only makes succeedUrl empty, so the other fields stay null until set.
 */
namespace SollaTor.Models
{
    public class ReversedRequestParameters
    {
        public ReversedRequestParameters()
        {
            succeedUrl = string.Empty;
        }
        public string xact_id { get; set; }
        public string amount { get; set; }
        public string succeedUrl { get; set; }
        public string creditcard { get; set; }
        public string month { get; set; }
        public string year { get; set; }
        public string phone { get; set; }
    }
}
