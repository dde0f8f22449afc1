/*
 * Receipt request for xact_id. The constructor starts send_mail as false and email as empty, never
 * null.
 */
namespace SollaTor.Models
{
    public class SlipParameters
    {
        public SlipParameters()
        {
            send_mail = false;
            email = string.Empty;
        }
        public string xact_id { get; set; }
        public string email { get; set; }
        public bool send_mail { get; set; }
    }
}
