/*
 * Figures for one instalment option: the rate as float and the amounts as decimal. The commission
 * fields are spelled commision here, unlike comission in the transaction shapes, so a search by
 * name must cover both spellings.
 */
namespace SollaTor.Models
{
    public class Ratios
    {
        public float ratio { get; set; }

        public string instalment_key { get; set; }

        public int instalment { get; set; }

        public decimal instalment_amount { get; set; }

        public decimal total_net_amount { get; set; }

        public decimal total_amount { get; set; }

        public decimal commision { get; set; }

 
        public decimal commision_tax { get; set; }

        public string desc { get; set; }
    }
}
