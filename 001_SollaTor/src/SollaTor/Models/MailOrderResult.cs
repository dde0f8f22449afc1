/*
 * Adds a single url to Result for the mail-order reply.
 */
namespace SollaTor.Models
{
    public class MailOrderResult : Result
    {
        public string url { get; set; }
    }
}
