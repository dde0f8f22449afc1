namespace SollatroDemoApi.Models
{
    public class EasyPaymentParameters
    {
        public EasyPaymentParameters()
        {
            amount = "0";
            save_card = false;
            invoice_no = string.Empty;
            card_owner_id = string.Empty;
            user_unique_id = string.Empty;
            user_gsm_no = string.Empty;
            card_desc = string.Empty;
            cvc = string.Empty;
            user_id = string.Empty;
            agent_reference_no = string.Empty;
        }
        /// <summary>
        /// Ödeme işlemi için istenen miktar. 1.15 4 =115,04 TL anlamına gelir
        /// </summary>
        public string amount { get; set; }
        /// <summary>
        /// Ödeme anındaki ağ geçidi tarafından verilen referans no
        /// </summary>
        public string reference_no { get; set; }
        /// <summary>
        /// Ödeme anında verilen ödeme numarası
        /// </summary>
        public string agent_reference_no { get; set; }
        /// <summary>
        /// Ödemeyi yapan gerçek ya da tüzel kişiyi temsil eden id değeri
        /// </summary>
        public string agent_id { get; set; }
        /// <summary>
        ///  Ödemenin yapıldığı kullanıcı numarası
        /// </summary>
        public string user_id { get; set; }

        /// <summary>
        /// Ödeme yöntemi. {Normal(0), MobilePayment(1)}
        /// </summary>
        public int pos_type { get; set; }
        /// <summary>
        /// Tüzel kişinin belirlediği miktar -> internet kullanım ücreti vb.
        /// </summary>
        public string company_amount { get; set; }
        /// <summary>
        /// Ödeme anında doğacak komisyonun işyeri üzerine bırakılmasını ister
        /// </summary>
        public bool add_commission { get; set; }
        /// <summary>
        /// Ödeme anında uygulanacak komisyon oranı kodu
        /// </summary>
        public string ratio_code { get; set; }
        /// <summary>
        /// Taksit sayısı
        /// </summary>
        public int instalment { get; set; }
        /// <summary>
        /// Ödemenin ayrı pos üzerinden gönderilmesi seçeneği -> Default: False Ödeme tek pos üzerinden gönderilir
        /// </summary>
        public bool merge_option { get; set; }
        /// <summary>
        /// Uygulanacak "Ratio_Code" Hangi kurallara göre seçilmek isteniyorsa onu seçer  => PosTypeDependent = 0,PaymentTypeDependent = 1,PaymentInstalmentDependent = 2 
        /// </summary>
        public string ratio_code_method { get; set; }
        /// <summary>
        /// Uygulanacak "domain" parametresi
        /// </summary>
        public string domain { get; set; }
        /// <summary>
        /// Kart sahibi doğrulama işlemi 
        /// </summary>
        public bool approved_card { get; set; }
        public bool dont_apply_campaign { get; set; }
        /// <summary>
        /// Ödeme, hesaba aktarılacak mı?
        /// </summary>
        public bool is_escrow { get; set; }
        /// <summary>
        /// Böyle bir parametre verilmezse default taksit işlemi başlatılır default iban kullanılır
        /// </summary>
        public string iban { get; set; }
        /// <summary>
        /// Müşteri ismi
        /// </summary>
        public string agent_customer_name { get; set; }
        /// <summary>
        /// Kart sahibi ismi
        /// </summary>
        public string card_holder { get; set; }
        /// <summary>
        /// Kart sahibi tarafından kaydedilmiş kart bilgileri
        /// </summary>
        public string card_hash { get; set; }
        /// <summary>
        /// Kartın 16 haneli numarası
        /// </summary>
        public string pan { get; set; }
        /// <summary>
        /// Kartın son kullanma tarihinin ayı 
        /// </summary>
        public int month { get; set; }
        /// <summary>
        /// Kartın son kullanma tarihinin yılı
        /// </summary>
        public int year { get; set; }
        /// <summary>
        /// Kartın arkasında bulunan güvenlik numarası
        /// </summary>
        public string cvc { get; set; }
        /// <summary>
        /// Kart sahibinin iletişim numarası
        /// </summary>
        public string card_holder_phone { get; set; }
        /// <summary>
        /// Kart sahibinin mail adresi
        /// </summary>
        public string card_holder_mail { get; set; }
        /// <summary>
        /// Ödeme ile ilgili ek açıklamalar
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// Kart saklama 
        /// </summary>
        public bool save_card { get; set; }
        /// <summary>
        /// Cari hesap bilgileri
        /// </summary>
        public string card_owner_id { get; set; }
        /// <summary>
        /// Kart sahibi bilgisi
        /// </summary>
        public string user_unique_id { get; set; }
        /// <summary>
        /// GSM numarası
        /// </summary>
        public string user_gsm_no { get; set; }
        /// <summary>
        /// Kart açıklaması 
        /// </summary>
        public string card_desc { get; set; }
        /// <summary>
        /// Abonelik numarası
        /// </summary>
        public string subscription_id { get; set; }
        /// <summary>
        /// Fatura numarası
        /// </summary>
        public string invoice_no { get; set; }
    }
}
