/*
 * Request for setting up a subscription. It carries the end user, the amounts as strings, the
 * schedule as int intervals with a begin_date string, delivery options, webhooks and attempt
 * limits.
 */
namespace SollaTor.Models
{
    public class SubscriptionParameters
    {
        /// <summary>
        /// Defaults: currency "TRY", fixed price on, mail on, and SMS, auto_renew and otp_control
        /// off. The webhooks, redirect URL and agent_logo start empty. add_comission_to_amount
        /// stays false, and name_surname, amount, begin_date and the other strings not set here
        /// stay null.
        /// </summary>
        public SubscriptionParameters()
        {
            auto_renew = false;
            send_mail = true;
            send_sms = false;
            otp_control = false;
            currency = "TRY";
            is_fixed_price = true;
            confirmation_redirect_url = string.Empty;
            suceed_webhook = string.Empty;
            error_webhook = string.Empty;
            confirmation_webhook = string.Empty;
            agent_logo = string.Empty;
        }

        public string name_surname { get; set; }

        public string amount { get; set; }

        /// <summary>
        /// interval, interval_count and period have no defaults, so if unset they are sent as 0.
        /// </summary>
        public int interval { get; set; }

        public int interval_count { get; set; }

        public string begin_date { get; set; }

        public string reference_no { get; set; }

        public string end_user_email { get; set; }

        public string end_user_gsm { get; set; }

        public string agent_id { get; set; }

        public string agent_amount { get; set; }

        public string company_amount { get; set; }

        public string end_user_desc { get; set; }

        public bool add_comission_to_amount { get; set; }

        public string currency { get; set; }

        public int period { get; set; }

        public string user_name { get; set; }

        public string agent_note { get; set; }

        public string confirmation_webhook { get; set; }

        /// <summary>
        /// suceed_webhook keeps this spelling, and code that refers to it must use the same name.
        /// </summary>
        public string suceed_webhook { get; set; }

        public string error_webhook { get; set; }

        public string confirmation_redirect_url { get; set; }

        public bool send_mail { get; set; }

        public bool send_sms { get; set; }

        public bool is_fixed_price { get; set; }

        public bool auto_renew { get; set; }

        public string agent_logo { get; set; }

        public bool otp_control { get; set; }

        /// <summary>
        /// attempt_day_count and daily_attempt_count default to 0 when unset.
        /// </summary>
        public int attempt_day_count { get; set; }

        public int daily_attempt_count { get; set; }
    }
}
