/*
 * Charge outcome on top of Result. Up to bank_error_long_desc it repeats CaptureResponse field for
 * field. After that it adds the agent reference, the outcome of saving the card, the saved card's
 * identity and branding, a plus_installment count, and company-side cost figures. Money is decimal
 * and ratios are float. DateTime, int and bool fields fall back to MinValue, 0 and false when
 * absent.
 */
using System;

namespace SollaTor.Models
{
    public class ChargeResponse : Result
    {
        public string xact_id { get; set; }
        public DateTime xact_date { get; set; }
        public TransactionType transaction_type { get; set; }
        public int pos_type { get; set; }
        public bool is_tds { get; set; }
        public string agent_id { get; set; }
        public string user_id { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string bank_id { get; set; }
        public int instalment { get; set; }
        public float ratio { get; set; }
        public string card_no_masked { get; set; }
        public string card_holder { get; set; }
        public decimal amount { get; set; }
        public decimal net_amount { get; set; }
        public decimal comission { get; set; }
        public decimal comission_tax { get; set; }
        public string currency { get; set; }
        public string authorization_code { get; set; }
        public string reference_code { get; set; }
        public string order_id { get; set; }
        public bool is_succeed { get; set; }
        public string sollatro_error_id { get; set; }
        public string sollatro_error_message { get; set; }
        public string bank_error_id { get; set; }
        public string bank_error_message { get; set; }
        public string bank_error_short_desc { get; set; }
        public string bank_error_long_desc { get; set; }
        public string agent_reference_no { get; set; }
        /// <summary>
        /// The card-saving outcome is reported in its own fields, apart from is_succeed and the
        /// error sets above.
        /// </summary>
        public bool is_save_card_succeed { get; set; }
        public string save_card_result_message { get; set; }
        public string card_owner_id { get; set; }
        public string user_unique_id { get; set; }
        public string card_hash { get; set; }
        public string card_bank_id { get; set; }
        public string card_logo_url { get; set; }
        public string card_brand_name { get; set; }
        public string card_type { get; set; }
        /// <summary>
        /// plus_installment is an int separate from instalment, and it reads 0 when absent.
        /// </summary>
        public int plus_installment { get; set; }
        /// <summary>
        /// company_cost_ratio is float like ratio, and the three company money figures after it are
        /// decimal.
        /// </summary>
        public float company_cost_ratio { get; set; }
        public decimal company_commission { get; set; }
        public decimal company_commission_with_tax { get; set; }
        public decimal company_net_amount { get; set; }

    }
}
