/*
 * Reuses every easy-payment response field unchanged for the plain payment response.
 */
namespace SollatroDemoApi.Models
{
    public class PaymentResponse : EasyPaymentResponse
    {
        
    }
}
