/*
 * Login reply on top of Result. It carries a session key and its expiry, the user's identity and
 * contacts, the company, and the agent's address, tax, sector and segment data, with status flags
 * at the end.
 */
namespace SollaTor.Models
{
    public class LoginResponse : Result
    {
        public UserAuthorizationContainer userAuthorizationContainer { get; set; }

        public string session_key { get; set; }

        /// <summary>
        /// expired_date is a string, not a DateTime, so any time comparison needs parsing first.
        /// </summary>
        public string expired_date { get; set; }

        public string logo_url { get; set; }

        public string agent_id { get; set; }
        public string user_name { get; set; }

        public string user_id { get; set; }

        public string user_email { get; set; }

        public string user_phone { get; set; }

        public string company_code { get; set; }

        public string company_desc { get; set; }

        public string agent_name { get; set; }
        /// <summary>
        /// The agent's address and contact fields repeat, under other names, the data in
        /// SollatroAgent (adress1 matches Adres1, city_code matches ilKodu and so on by position),
        /// so mapping between them is by hand.
        /// </summary>
        public string adress1 { get; set; }
        public string adress2 { get; set; }
        public string county_code { get; set; }
        public string county_name { get; set; }
        public string city_code { get; set; }
        public string city_name { get; set; }
        public string zip_code { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string tax_id { get; set; }
        public string tax_office { get; set; }
        public string sector_id { get; set; }
        public string referans_no { get; set; }
        public string segment_id { get; set; }
        public string segment_text { get; set; }
        /// <summary>
        /// The four flags default to false when absent.
        /// </summary>
        public bool is_agent_blocked { get; set; }
        public bool is_agent_deleted { get; set; }
        public bool is_activ { get; set; }
        public bool is_company { get; set; }
    }
}
