/*
 * Request for an emailed payment link, covering the amount, the recipient's contacts, how it is
 * delivered, its expiry and the redirect and callback URLs.
 */
namespace SollaTor.Models
{
    public class MailOrderParameters
    {
        /// <summary>
        /// Defaults: pos_type 5, expire_date 24, confirmation email and multi_payment on, and mail,
        /// SMS and the commission add-on off. phone, email and the three URLs start empty.
        /// merge_option is not set, so it stays false. agent_id, name_surname, user_name, note,
        /// agent_note and reference_no stay null.
        /// </summary>
        public MailOrderParameters()
        {
            pos_type = 5;
            addcomission_to_amount = false;
            multi_payment = true;
            send_confirmation_email = true;
            send_mail = false;
            send_sms = false;
            phone = string.Empty;
            email = string.Empty;
            succeed_url = string.Empty;
            error_url = string.Empty;
            confirmation_url = string.Empty;
            expire_date = 24;
        }

        public int pos_type { get; set; }

        public bool addcomission_to_amount { get; set; }

        public bool merge_option { get; set; }

        public string agent_id { get; set; }

        public string name_surname { get; set; }

        public string user_name { get; set; }

        /// <summary>
        /// amount is decimal here, though the charge, capture and reversal requests send amounts as
        /// strings.
        /// </summary>
        public decimal amount { get; set; }

        public string email { get; set; }

        public bool send_mail { get; set; }

        public string phone { get; set; }

        public bool send_sms { get; set; }

        /// <summary>
        /// expire_date is a double, so it can carry fractional values.
        /// </summary>
        public double expire_date { get; set; }

        public string note { get; set; }

        public string agent_note { get; set; }

        public string reference_no { get; set; }

        public string succeed_url { get; set; }

        public string error_url { get; set; }

        public string confirmation_url { get; set; }

        public bool send_confirmation_email { get; set; }

        public bool multi_payment { get; set; }
    }
}
