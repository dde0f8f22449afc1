/*
 * Base of the gateway's replies: the reply code and the name of the object that it carries.
 */
namespace SollaTor.Models
{
    public class Result
    {
        public string code { get; set; }

        public string object_name { get; set; }
    }
}
