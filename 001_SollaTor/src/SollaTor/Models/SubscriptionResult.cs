/*
 * Adds subscription_id, a url and an int status to Result.
 */
namespace SollaTor.Models
{
    public class SubscriptionResult : Result
    {
        public string subscription_id { get; set; }
        public string url { get; set; }
        public int status { get; set; }
    }
}
