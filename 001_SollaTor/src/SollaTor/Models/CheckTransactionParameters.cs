/*
 * Carries both xact_id and reference_no for a transaction status lookup.
 */
namespace SollaTor.Models
{
    public class CheckTransactionParameters
    {
        public string xact_id { get; set; }
        public string reference_no { get; set; }
    }
}
