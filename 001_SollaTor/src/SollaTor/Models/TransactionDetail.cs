/*
 * The full record of one transaction on top of Result. It covers identity and channel, card and
 * bank, the end-user amount breakdown, reversal state, separate company-side and agent-side money
 * figures with their value dates, and display texts. Money is decimal and ratios are float.
 * DateTime fields are non-nullable, so missing dates read as DateTime.MinValue, and missing
 * numbers and flags read as 0 and false.
 */
using System;

namespace SollaTor.Models
{
    public class TransactionDetail : Result
    {
        public string xact_id { get; set; }
        public DateTime xact_date { get; set; }
        public TransactionType transaction_type { get; set; }
        public int pos_type { get; set; }
        public string agent_id { get; set; }
        public bool is_tds { get; set; }
        public string bank_id { get; set; }
        public string bank_name { get; set; }
        public int instalment { get; set; }
        public string card_no { get; set; }
        public string card_brand_name { get; set; }
        public string card_holder { get; set; }
        public string card_type { get; set; }
        public float ratio { get; set; }
        /// <summary>
        /// end_user_ratio and end_user_comission sit beside ratio and comission as a separate pair,
        /// so both pairs must be read by name.
        /// </summary>
        public float end_user_ratio { get; set; }
        public decimal amount { get; set; }
        public decimal netAmount { get; set; }
        public decimal comission { get; set; }
        public decimal end_user_comission { get; set; }
        public decimal comission_tax { get; set; }
        public string currency { get; set; }
        public string authorization_code { get; set; }
        public string reference_code { get; set; }
        public string order_id { get; set; }
        public bool is_succeed { get; set; }
        /// <summary>
        /// Reversal state: a flag, the reversing transaction's id, whether a reversal is still
        /// possible, and the decimal amount left to reverse.
        /// </summary>
        public bool reversed { get; set; }
        public string reversed_xact_id { get; set; }
        public bool reversal_available { get; set; }
        public decimal reversal_remain_amount { get; set; }
        public string xact_transaction_id { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string note { get; set; }
        public string agent_reference { get; set; }
        /// <summary>
        /// Company and agent figures each come as four decimals (amount, commission, commission
        /// with tax, net amount), followed by two float company ratios.
        /// </summary>
        public decimal company_amount { get; set; }
        public decimal company_commission { get; set; }
        public decimal company_commission_with_tax { get; set; }
        public decimal company_net_amount { get; set; }
        public decimal agent_amount { get; set; }
        public decimal agent_commission { get; set; }
        public decimal agent_commission_with_tax { get; set; }
        public decimal agent_net_amount { get; set; }
        public float company_cost_ratio { get; set; }
        public float company_pay_ratio { get; set; }
        /// <summary>
        /// company_vdate and agent_vdate are non-nullable DateTime values, so an absent date reads
        /// as DateTime.MinValue.
        /// </summary>
        public DateTime company_vdate { get; set; }
        public DateTime agent_vdate { get; set; }
        public string xact_type_desc { get; set; }
        public string payment_string { get; set; }
        public string pos_type_desc { get; set; }
        public string agent_name { get; set; }
        public string company_name { get; set; }
        public string instalment_text { get; set; }
        public string ipaddress { get; set; }
        public string client_id { get; set; }
        public string ratio_code { get; set; }
        public string ratio_code_method { get; set; }
        public string domain { get; set; }
        public string user_name { get; set; }
        public string company_code { get; set; }
        /// <summary>
        /// id is an int distinct from the string xact_id and from xact_transaction_id.
        /// </summary>
        public int id { get; set; }
        public int channel_id { get; set; }
        public string short_name { get; set; }
        public bool is_from_mail_order { get; set; }
        public string mail_order_user_name { get; set; }
        public string api_file { get; set; }
        public string campaign_url { get; set; }
        public string campaign_txt { get; set; }
        public string cancel_status { get; set; }
        public int plus_installment { get; set; }
    }
}
