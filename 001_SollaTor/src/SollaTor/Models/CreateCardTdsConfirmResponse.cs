/*
 * Result of the registration confirm step. It adds the token and subscription identifiers, the two
 * error sets, the subscription phone number and attempt settings on top of Result.
 */
namespace SollaTor.Models
{
    public class CreateCardTdsConfirmResponse : Result
    {
        public string domain { get; set; }
        public string token_id { get; set; }
        public string subscription_id { get; set; }
        public string sollatro_error_id { get; set; }
        public string sollatro_error_message { get; set; }
        public string bank_error_id { get; set; }
        public string bank_error_message { get; set; }
        public string bank_error_short_desc { get; set; }
        public string bank_error_long_desc { get; set; }
        public string subscription_gsm { get; set; }
        /// <summary>
        /// xact_id is an int here but a string in the charge, capture and lookup shapes, so moving
        /// it between them needs a conversion.
        /// </summary>
        public int xact_id { get; set; }
        /// <summary>
        /// otp_control and attempt_day_count share their names with fields of
        /// SubscriptionParameters.
        /// </summary>
        public bool otp_control { get; set; }
        public int attempt_day_count { get; set; }
    }
}
