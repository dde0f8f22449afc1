/*
 * Carries the single query string for an autocomplete lookup.
 */
namespace SollaTor.Models
{
    public class AutoCompleteParameters
    {
        public string query { get; set; }
    }
}
