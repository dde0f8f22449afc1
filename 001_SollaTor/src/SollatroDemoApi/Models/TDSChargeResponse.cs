namespace SollatroDemoApi.Models
{
    public class TDSChargeResponse : EasyPaymentResponse
    {
        /// <summary>
        /// Ödeme TDS'li mi?
        /// </summary>
        public bool is_tds { get; set; }

        /// <summary>
        /// TDS ödeme sonucu
        /// </summary>
        public int md_status { get; set; }

    }
}
