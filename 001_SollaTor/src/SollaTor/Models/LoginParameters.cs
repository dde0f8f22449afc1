/*
 * Login request with the user, agent and password, plus optional device details.
 */
namespace SollaTor.Models
{
    public class LoginParameters
    {
        /// <summary>
        /// The four device fields start as empty strings, so they are never null unless reassigned.
        /// user_name, agent_id and password stay null until set.
        /// </summary>
        public LoginParameters()
        {
            pushtoken_id = string.Empty;
            os_type = string.Empty;
            device_type = string.Empty;
            ip_adress = string.Empty;
        }
        public string user_name { get; set; }
        public string agent_id { get; set; }
        public string password { get; set; }
        public string pushtoken_id { get; set; }
        public string os_type { get; set; }
        public string device_type { get; set; }
        public string ip_adress { get; set; }
    }
}
