/*
 * Request body that attaches an email, phone, note and agent reference to the transaction named by
 * xact_id.
 */
namespace SollaTor.Models
{
    public class AddInfoTransactionParameters
    {
        public string xact_id { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string note { get; set; }
        public string agent_reference { get; set; }
    }
}
