/*
 * Carries a transfer record for xact_id: a document number, a decimal amount, a currency and a
 * decimal exchange_rate.
 */
namespace SollaTor.Models
{
    public class MarkTransferParameters
    {
        public string xact_id { get; set; }
        public string document_no { get; set; }
        public decimal amount { get; set; }
        public string currency { get; set; }
        public decimal exchange_rate { get; set; }
    }
}
