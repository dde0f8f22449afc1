using System.ComponentModel.DataAnnotations;
using SollaTor.Models;

namespace SollatroDemoApi.Models
{
    public class TDSChargeParameters
    {
        public TDSChargeParameters()
        {
            transaction_type = TransactionType.Sales;
        }

        /// <summary>
        /// Session bilgisi 
        /// </summary>
        [Required]
        public string session_id { get; set; }

        /// <summary>
        /// Token bilgisi
        /// </summary>
        [Required]
        public string token_id { get; set; }

        /// <summary>
        /// Satış ya da Ön yetkilendirme
        /// </summary>
        [Required]
        public TransactionType transaction_type { get; set; }
    }
}
