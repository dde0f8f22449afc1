/*
 * Status of a single transaction on top of Result, adding contact, note and agent reference fields
 * to the usual card and amount data. Some names and types here differ from the charge and capture
 * shapes, so code that moves values between them must map the fields by hand.
 */
using System;

namespace SollaTor.Models
{
    public class CheckTransactionResponse : Result
    {
        public string xact_id { get; set; }

        public DateTime xact_date { get; set; }

        /// <summary>
        /// transaction_type is a string here, while the charge, capture and detail shapes use the
        /// TransactionType enum, so comparing them needs a conversion.
        /// </summary>
        public string transaction_type { get; set; }
        public int pos_type { get; set; }
        public string agent_id { get; set; }
        public bool is_tds { get; set; }
        public string bank_id { get; set; }
        public int instalment { get; set; }
        /// <summary>
        /// The card number field is card_no here, not card_no_masked as in the charge and capture
        /// replies.
        /// </summary>
        public string card_no { get; set; }
        public string card_holder { get; set; }
        public string card_type { get; set; }
        public float ratio { get; set; }
        public decimal amount { get; set; }
        /// <summary>
        /// netAmount is camel-cased here, unlike net_amount in the charge and capture replies.
        /// </summary>
        public decimal netAmount { get; set; }
        public decimal comission { get; set; }
        public decimal comission_tax { get; set; }
        public string currency { get; set; }
        public string authorization_code { get; set; }
        public string reference_code { get; set; }
        public string order_id { get; set; }
        public bool is_succeed { get; set; }
        public string xact_transaction_id { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string note { get; set; }
        public string agent_reference { get; set; }
    }
}
