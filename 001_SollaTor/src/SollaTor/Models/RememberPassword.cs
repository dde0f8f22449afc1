/*
 * Names the user and agent for a password reminder request.
 */
namespace SollaTor.Models
{
    public class RememberPassword
    {
        public string user_name { get; set; }
        public string agent_id { get; set; }
    }
}
