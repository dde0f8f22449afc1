/*
 * A reduced form of Ratios with the same names, leaving out ratio, total_net_amount and
 * commision_tax.
 */
namespace SollaTor.Models
{
    public class RatiosJ
    {
        public string instalment_key { get; set; }
        public int instalment { get; set; }
        public decimal instalment_amount { get; set; }
        public decimal total_amount { get; set; }
        public decimal commision { get; set; }
        public string desc { get; set; }
    }
}
