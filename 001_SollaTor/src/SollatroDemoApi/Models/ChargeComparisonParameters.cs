namespace SollatroDemoApi.Models
{
    /// <summary>
    /// Form sayfasından ChargeTransaction'a kadar Session'da tutulan tutar ve seçenekler
    /// </summary>
    public class ChargeComparisonParameters
    {
        public decimal amount { get; set; }
        public bool add_comission_amount { get; set; }
        public bool no_instalment { get; set; }
        public bool tds_required { get; set; }
        public string ratio_code { get; set; }
        public string installments { get; set; }
    }
}
