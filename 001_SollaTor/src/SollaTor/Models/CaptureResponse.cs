/*
 * Capture outcome on top of Result: transaction identity and timing, card and bank, the amount
 * breakdown, and two separate sets of error fields. The fields match the first block of
 * ChargeResponse name for name, so a change to one shape usually needs the same change in the
 * other. Money fields are decimal while ratio is float, and the value types default to 0 or false
 * when absent.
 */
using System;

namespace SollaTor.Models
{
    public class CaptureResponse : Result
    {
        public string xact_id { get; set; }
        /// <summary>
        /// DateTime is non-nullable here, so a missing date reads as DateTime.MinValue.
        /// </summary>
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
        /// <summary>
        /// The sollatro_* pair and the bank_* group are independent fields, so an error can show up
        /// in either set or in both.
        /// </summary>
        public string sollatro_error_id { get; set; }
        public string sollatro_error_message { get; set; }
        public string bank_error_id { get; set; }
        public string bank_error_message { get; set; }
        public string bank_error_short_desc { get; set; }
        public string bank_error_long_desc { get; set; }
    }
}
