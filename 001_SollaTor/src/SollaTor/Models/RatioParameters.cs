/*
 * Query for instalment rates by bin, amount, agent, card type and ratio_code. When unset, the
 * bools default to false and pos_type to 0.
 */
namespace SollaTor.Models
{
    public class RatioParameters
    {
        public int pos_type { get; set; }

        public string ratio_code { get; set; }

        public string bin { get; set; }

        public string amount { get; set; }

        public string agent_id { get; set; }

        public string card_type { get; set; }

        public bool addcomission_to_amount { get; set; }

        public bool merge_option { get; set; }
    }
}
