/*
 * Asks for a capture of amount on transaction xact_id, with the amount sent as a string.
 */
namespace SollaTor.Models
{
    public class CaptureParameters
    {
        public string xact_id { get; set; }
        public string amount { get; set; }
    }
}
