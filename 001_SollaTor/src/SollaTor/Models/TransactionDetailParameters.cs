/*
 * Looks up transaction detail by xact_id, reference_no and user_id, all strings.
 */
namespace SollaTor.Models
{
    public class TransactionDetailParameters
    {
        public string xact_id { get; set; }

        public string reference_no { get; set; }

        public string user_id { get; set; }
    }
}
