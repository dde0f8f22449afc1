/*
 * Adds a single url to the Result base for the auto-login reply.
 */
namespace SollaTor.Models
{
    public class AutoLoginResponse : Result
    {
        public string url { get; set; }
    }
}
