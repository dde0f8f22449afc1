/*
 * Adds a required return_url to the easy-payment request fields.
 */
using System.ComponentModel.DataAnnotations;

namespace SollatroDemoApi.Models
{
    public class TDSInitialParameters : EasyPaymentParameters
    {
        public TDSInitialParameters()
        {
            // The empty default still fails [Required] validation, so callers must supply a value.
            return_url = string.Empty;
        }
        /// <summary>
        /// TDS sonucu dönülmek istenen URL
        /// </summary>
        [Required]
        public string return_url { get; set; }
    }
}
