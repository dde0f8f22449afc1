/*
 * Holds one row of a transaction listing as a flat set of public, settable members with no logic
 * of their own, so whatever fills it decides every value. Identifiers, dates, times and money
 * figures are all kept as text. Flags and counters read false and 0 until set. TransferItem, later
 * in this document, carries similar data as decimal, DateTime and enum values instead, so moving
 * data between the two needs explicit parsing.
 */
namespace SollaTor.Models
{
    public class TransactionListData
    {
        /// <summary>
        /// A public field rather than a property, unlike every other member here, so reflection or
        /// binding code that walks only properties will not see it.
        /// </summary>
        public string merchant_id;
        public string companyCode
        {
            set;
            get;
        }
        public string companyName
        {
            set;
            get;
        }
        public string agent_id
        {
            get;
            set;
        }
        public string agent_referans_no
        {
            set;
            get;
        }
        public string agent_name
        {
            set;
            get;
        }
        /// <summary>
        /// Numeric id, separate from the text xact_id below; an instance that was never filled
        /// reads 0 here.
        /// </summary>
        public int id
        {
            get;
            set;
        }
        public string xact_id
        {
            get;
            set;
        }
        /// <summary>
        /// Held as a string, so the date format is whatever the source supplied; sorting these
        /// strings matches date order only if all of them share a fixed layout such as yyyy-MM-dd.
        /// </summary>
        public string xact_date
        {
            get;
            set;
        }
        /// <summary>
        /// Like every bool flag in this class, this reads false both when the source said false and
        /// when it was never set, so the two cases cannot be told apart.
        /// </summary>
        public bool is_tds
        {
            get;
            set;
        }
        public string bank_id
        {
            get;
            set;
        }
        public string bank_name
        {
            get;
            set;
        }
        public string card_no
        {
            get;
            set;
        }
        public string card_holder
        {
            get;
            set;
        }
        public string card_type
        {
            get;
            set;
        }
        public string card_type_name
        {
            get;
            set;
        }
        public string authorization_code
        {
            get;
            set;
        }
        public string reference_code
        {
            get;
            set;
        }
        public string order_id
        {
            get;
            set;
        }
        public string postype_desc
        {
            get;
            set;
        }
        /// <summary>
        /// Text, not the TransactionType enum that TransferItem uses, so any comparison with enum
        /// values needs an explicit parse or mapping first.
        /// </summary>
        public string xact_type
        {
            get;
            set;
        }
        public string xacttype_desc
        {
            get;
            set;
        }
        public string fiscal_period_id
        {
            get;
            set;
        }
        public string sector_id
        {
            get;
            set;
        }
        public string sectorid_desc
        {
            get;
            set;
        }
        public string channel_name
        {
            get;
            set;
        }
        public string ipaddress
        {
            get;
            set;
        }
        public string client_id
        {
            get;
            set;
        }
        public string xact_transaction_id
        {
            get;
            set;
        }
        public string terminal_id
        {
            get;
            set;
        }
        public bool is_succeed
        {
            get;
            set;
        }
        public bool reversed
        {
            get;
            set;
        }
        public bool is_reconcile
        {
            get;
            set;
        }
        public bool is_payup
        {
            set;
            get;
        }
        public bool is_onchargeback
        {
            set;
            get;
        }
        public bool is_transferred
        {
            set;
            get;
        }
        public string reversed_xact_id
        {
            get;
            set;
        }
        /// <summary>
        /// Reads 0 when unset, while reversed_xact_id above stays null, so the two report "no
        /// value" in different ways.
        /// </summary>
        public int reversed_id
        {
            get;
            set;
        }
        public int channel_id
        {
            get;
            set;
        }
        public int pos_type
        {
            get;
            set;
        }
        public int instalment
        {
            get;
            set;
        }
        /// <summary>
        /// Money and rate figures here and in the members that follow are strings, so arithmetic
        /// needs parsing first, and the result depends on the separators the source used;
        /// decimal.Parse throws on null or empty text.
        /// </summary>
        public string amount
        {
            get;
            set;
        }
        public string net_amount
        {
            set;
            get;
        }
        public string comission
        {
            set;
            get;
        }
        public string comission_tax
        {
            set;
            get;
        }
        public string currency
        {
            get;
            set;
        }
        public string currency_type
        {
            get;
            set;
        }
        public string ratio
        {
            get;
            set;
        }
        public string user_id
        {
            set;
            get;
        }
        public string xact_time
        {
            set;
            get;
        }
        public string xact_note
        {
            set;
            get;
        }
        public string xact_agent_reference
        {
            get;
            set;
        }
        public string company_pay_ratio
        {
            set;
            get;
        }
        public string company_cost_ratio
        {
            set;
            get;
        }
        /// <summary>
        /// These four ana_firma_ strings and the four bayi strings after them are parallel sets
        /// with matching suffixes, each set independently; like amount, they must be parsed before
        /// any totals are computed.
        /// </summary>
        public string ana_firma_brut_alacak
        {
            set;
            get;
        }
        public string ana_firma_komisyonu
        {
            set;
            get;
        }
        public string ana_firma_komisyonu_kdv_dahil
        {
            set;
            get;
        }
        public string ana_firma_odenecek_net_tutar
        {
            set;
            get;
        }
        public string bayi_brut_alacak
        {
            set;
            get;
        }
        public string bayi_komisyonu
        {
            set;
            get;
        }
        public string bayi_komisyonu_kdv_dahil
        {
            set;
            get;
        }
        public string bayiye_odenecek_net_tutar
        {
            set;
            get;
        }

        /// <summary>
        /// Each _vdate string comes with an int _vdate_day member, and the two are assigned
        /// separately, so nothing here keeps them consistent.
        /// </summary>
        public string cp_mfi_vdate
        {
            set;
            get;
        }
        public int cp_mfi_vdate_day
        {
            set;
            get;
        }
        public string ap_mfi_vdate
        {
            set;
            get;
        }
        public int ap_mfi_vdate_day
        {
            set;
            get;
        }
        public string referans_1
        {
            set;
            get;
        }

        /// <summary>
        /// Leaves every string null, every int 0 and every bool false; the parameterless form also
        /// allows object initializers.
        /// </summary>
        public TransactionListData()
        {
        }
    }
}
