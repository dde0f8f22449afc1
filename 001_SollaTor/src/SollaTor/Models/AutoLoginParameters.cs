/*
 * Names the user and agent for an auto-login request, with no password field, unlike
 * LoginParameters.
 */
namespace SollaTor.Models
{
    public class AutoLoginParameters
    {
        public string user_name { get; set; }
        public string agent_id { get; set; }
    }
}
