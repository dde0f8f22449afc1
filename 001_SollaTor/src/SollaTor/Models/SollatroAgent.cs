/*
 * One agent record, as returned in AutoCompleteResponse. Besides the stored fields it derives two
 * read-only values: a company flag and a formatted modification date.
 */
using System;

namespace SollaTor.Models
{
    public class SollatroAgent
    {
        public string CompanyCode { get; set; }
        public string AgentID { get; set; }
        public string AgentName { get; set; }
        public string Adres1 { get; set; }
        public string Adres2 { get; set; }
        public string ilKodu { get; set; }
        public string ilAdi { get; set; }
        public string ilceKodu { get; set; }
        public string ilceAdi { get; set; }
        public string postaKodu { get; set; }
        public string email { get; set; }
        public string telefon { get; set; }
        public string vergi1 { get; set; }
        public string vergi2 { get; set; }
        public string SectorID { get; set; }
        public string ReferansNo { get; set; }
        /// <summary>   PAFR means If its a corporate   </summary>
        public string HesapGrubu { get; set; }
        /// <summary>
        /// Compares HesapGrubu to "PAFR" with exact, case-sensitive string equality, so null or any
        /// other spelling gives false. It is computed on each read and can't be set.
        /// </summary>
        public bool AgentIsCompany { get { return HesapGrubu == "PAFR"; } }
        public string SegmentID { get; set; }
        public string SegmentText { get; set; }
        public bool IsAgentBlocked { get; set; }
        public bool IsAgentDeleted { get; set; }
        public DateTime CreateDate { get; set; }
        public DateTime LastModifiedDate { get; set; }
        /// <summary>
        /// Formats LastModifiedDate with the custom pattern dd.MM.yyyy: day and month padded to two
        /// digits, a four-digit year and dots as literal separators. An unset value formats as
        /// DateTime.MinValue.
        /// </summary>
        public string LastModifiedDateText => LastModifiedDate.ToString("dd.MM.yyyy");
    }
}
