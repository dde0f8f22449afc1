/*
 * Adds the receipt url to Result.
 */
namespace SollaTor.Models
{
    public class SlipResponse : Result
    {
        public string url { get; set; }
    }
}
