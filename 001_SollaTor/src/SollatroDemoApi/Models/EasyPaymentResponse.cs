using SollaTor.Models;
using System;

namespace SollatroDemoApi.Models
{
    public class EasyPaymentResponse : Result
    {
        /// <summary>
        /// Ödemenin Id değeri
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// SollaTro tarafından işlem için verilen özel bir kod
        /// </summary>
        public string xact_id { get; set; }
        /// <summary>
        /// Ödemenin yapıldığı zaman
        /// </summary>
        public DateTime xact_date { get; set; }
        /// <summary>
        /// Ödemenin hangi tarz ödeme şeklinin kullanıldığı
        /// 1: Sales, 2: Preauth
        /// </summary>
        public TransactionType transaction_type { get; set; }
        /// <summary>
        /// Ödeme metodu
        /// </summary>
        public int pos_type { get; set; }
        /// <summary>
        /// Satış yapan kişinin Id değeri
        /// </summary>
        public string agent_id { get; set; }
        /// <summary>
        /// Satın alan kişinin Id değeri
        /// </summary>
        public string user_id { get; set; }
        /// <summary>
        /// Kart sahibi mail adresi
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// Kart sahibi telefon numarası
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// Taksit sayısı
        /// </summary>
        public int instalment { get; set; }
        /// <summary>
        /// Komisyon oranı
        /// </summary>
        public float ratio { get; set; }
        /// <summary>
        /// Maskelenmiş kart numarası
        /// </summary>
        public string card_no_masked { get; set; }
        /// <summary>
        /// Kart sahibi adı
        /// </summary>
        public string card_holder { get; set; }
        /// <summary>
        /// Ödeme tutarı
        /// </summary>
        public decimal amount { get; set; }
        /// <summary>
        /// Komisyon düşmüş net hesap
        /// </summary>
        public decimal net_amount { get; set; }
        /// <summary>
        /// Uygulanan Komisyon
        /// </summary>
        public decimal comission { get; set; }
        /// <summary>
        /// Komisyon Vergisi
        /// </summary>
        public decimal comission_tax { get; set; }
        /// <summary>
        /// Ödeme tutarının para birimi: TRY
        /// </summary>
        public string currency { get; set; }
        public string bank_id { get; set; }
        public string bank_name { get; set; }
        /// <summary>
        /// Banka tarafından işlem için verilen benzersiz kod(POS)
        /// </summary>
        public string bank_authorization_code { get; set; }
        /// <summary>
        /// Banka tarafından işlem için verilen benzersiz kod(3D)
        /// </summary>
        public string bank_reference_code { get; set; }
        /// <summary>
        /// Banka tarafından işlem için verilen benzersiz kod
        /// </summary>
        public string bank_order_id { get; set; }
        /// <summary>
        /// Ödeme işleminin başarı değeri (true/false)
        /// </summary>
        public bool is_succeed { get; set; }
        /// <summary>
        /// Ödemede oluşan bir problem varsa onun Id değeri
        /// </summary>
        public string sollatro_error_id { get; set; }
        /// <summary>
        /// Ödemede oluşan bir problem varsa onun mesajı
        /// </summary>
        public string sollatro_error_message { get; set; }
        /// <summary>
        /// Bankadan kaynaklanan bir hata varsa onun Id si
        /// </summary>
        public string bank_error_id { get; set; }
        /// <summary>
        /// Bankadan kaynaklanan bir hata varsa onun mesajı
        /// </summary>
        public string bank_error_message { get; set; }
        /// <summary>
        /// Bankadan kaynaklanan bir hata varsa onun kısa açıklaması
        /// </summary>
        public string bank_error_short_desc { get; set; }
        /// <summary>
        /// Bankadan kaynaklanan bir hata varsa onun uzun açıklaması
        /// </summary>
        public string bank_error_long_desc { get; set; }
        /// <summary>
        /// Ödeme anında verilen sipariş no nun aksine SollaTro tarafından ödeme sonrası verilen özel bir kod
        /// </summary>
        public string reference_no { get; set; }
        /// <summary>
        /// SollaTro tarafından ödeme için kullanılan kodlar
        /// </summary>
        public string xact { get; set; }
        /// <summary>
        /// Kampanya URLi
        /// </summary>
        public string campaign_url { get; set; }
        /// <summary>
        /// Kullanıcıya özel komisyon oranı
        /// </summary>
        public decimal end_user_comission { get; set; }
        /// <summary>
        /// Ödemede uygulana oran
        /// </summary>
        public float end_user_ratio { get; set; }
        /// <summary>
        /// Ödemede uygulanan oran kodu
        /// </summary>
        public string ratio_code { get; set; }
        public string ratio_code_method { get; set; }
        /// <summary>
        /// Kart Ailesi isim
        /// </summary>
        public string card_brand_name { get; set; }
        /// <summary>
        /// Kart Tipi
        /// </summary>
        public string card_type { get; set; }
        public int plus_installment { get; set; }
        /// <summary>
        /// Şirket için komisyon oranı
        /// </summary>
        public float company_cost_ratio { get; set; }
        /// <summary>
        /// Şirket komisyonu
        /// </summary>
        public decimal company_commission { get; set; }
        /// <summary>
        /// Şirket komisyon vergisi
        /// </summary>
        public decimal company_commission_with_tax { get; set; }
        /// <summary>
        /// Son net tutar
        /// </summary>
        public decimal company_net_amount { get; set; }
        /// <summary>
        /// Kart kaydedilmiş mi?
        /// </summary>
        public bool is_save_card_succeed { get; set; }
        /// <summary>
        /// Kart kaydetme sonucu
        /// </summary>
        public string save_card_result_message { get; set; }
        /// <summary>
        /// Cari işlem numarası
        /// </summary>
        public string card_owner_id { get; set; }
        /// <summary>
        /// Session Id
        /// </summary>
        public string user_unique_id { get; set; }
        /// <summary>
        /// Kaydedilmiş kart için hash bilgisi
        /// </summary>
        public string card_hash { get; set; }
        /// <summary>
        /// Kaydedilmiş kartın banka ID bilgisi
        /// </summary>
        public string card_bank_id { get; set; }
        /// <summary>
        /// Kart banka logo url adresi
        /// </summary>
        public string card_logo_url { get; set; }
    }
    
}
