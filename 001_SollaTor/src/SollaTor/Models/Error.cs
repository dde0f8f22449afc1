/*
 * Error details from the API, all strings. SollatroAPIException wraps one of these and exposes its
 * fields.
 */
namespace SollaTor.Models
{
    public class Error
    {
        public string type { get; set; }
        public string message { get; set; }
        public string code { get; set; }
        public string result_code { get; set; }
    }
}
