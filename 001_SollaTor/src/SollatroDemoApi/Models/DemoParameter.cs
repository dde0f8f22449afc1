/*
 * Plain settable values that a demo form page is built from; the tests post form fields under
 * these same names, such as data_amount.
 */
namespace SollatroDemoApi.Models
{
    /// <summary>
    /// Ödeme formu sayfalarına gönderilen tutar ve seçenekler
    /// </summary>
    public class DemoParameter
    {
        /// <summary>
        /// This is in lira: a posted 1000 reaches the embedded form's URL as 100000 kuruş.
        /// </summary>
        public decimal data_amount { get; set; }
        public bool data_add_commission_amount { get; set; }
        public bool data_no_instalment { get; set; }
        public bool data_tds_required { get; set; }
        public string data_description { get; set; }
        public string data_image { get; set; }
        public string data_agent { get; set; }
        public string data_installments { get; set; }
        public string data_button_label { get; set; }
        public string data_pos_type { get; set; }
        public string data_card_type { get; set; }
        public string data_ratio_code { get; set; }
    }
}
