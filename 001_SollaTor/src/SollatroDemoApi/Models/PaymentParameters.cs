using System.ComponentModel.DataAnnotations;
using SollaTor.Models;

namespace SollatroDemoApi.Models
{
    public class PaymentParameters : EasyPaymentParameters
    {
        public PaymentParameters()
        {
            transaction_type = TransactionType.Sales;
        }
        /// <summary>
        /// İşlemin hangi tip ödeme olduğunu belirlemek için kullanılır. {Sales = 1 || Preauth = 2}
        /// </summary>
        [Required]
        public TransactionType transaction_type { get; set; }
    }
}
