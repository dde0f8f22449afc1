/*
 * Request for a card charge. It points back to an earlier step through session_id and token_id,
 * the same names CreateCardTdsInitialResponse returns. Amounts travel as strings, while the
 * options are bools and a TransactionType.
 */
namespace SollaTor.Models
{
    public class ChargeParameters
    {
        /// <summary>
        /// Defaults: tds_required on, the other flags off, and the optional strings empty rather
        /// than null. session_id, token_id, reference_no, company_amount and amount stay null until
        /// set, and transaction_type keeps the enum's zero value.
        /// </summary>
        public ChargeParameters()
        {
            add_comission_amount = false;
            no_instalment = false;
            tds_required = true;
            installments = string.Empty;
            ratio_code = string.Empty;
            is_escrow = false;
            iban = string.Empty;
            agent_customer_name = string.Empty;
        }

        public string session_id { get; set; }
        public string token_id { get; set; }
        public string reference_no { get; set; }
        public string company_amount { get; set; }
        public TransactionType transaction_type { get; set; }
        public string amount { get; set; }
        public bool no_instalment { get; set; }
        public bool add_comission_amount { get; set; }
        public bool tds_required { get; set; }
        public string installments { get; set; }
        public string ratio_code { get; set; }
        public bool is_escrow { get; set; }
        public string iban { get; set; }
        public string agent_customer_name { get; set; }
    }
}
