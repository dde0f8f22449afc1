/*
 * Input for the first card-registration step. It carries the card data, a return_url, and an
 * optional subscription_id and reference_no. The [Required] attributes only take effect when
 * DataAnnotations validation is run on the object.
 */
using System.ComponentModel.DataAnnotations;

namespace SollaTor.Models
{
    public class CreateCardTdsInitialParameters
    {
        public string subscription_id { get; set; }
        public string reference_no { get; set; }
        public string return_url { get; set; }

        [Required]
        public string card_holder { get; set; }
        [Required]
        public string pan { get; set; }
        /// <summary>
        /// For a non-nullable int, [Required] is met by any value, including the default 0. Only
        /// the string fields can fail it, by being null, empty or whitespace.
        /// </summary>
        [Required]
        public int month { get; set; }
        [Required]
        public int year { get; set; }
        [Required]
        public string cvv { get; set; }

        /// <summary>
        /// secret_key has no attribute and stays null unless set.
        /// </summary>
        public string secret_key { get; set; }
    }
}
