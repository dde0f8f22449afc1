/*
 * Limit figures, all strings, in three pairs: a td_-prefixed value next to an unprefixed one.
 * Naming is mixed (definedLimit, usedLimit, available_limit), so match each field exactly.
 */
namespace SollaTor.Models
{
    public class LimitResponse : Result
    {
        public string td_defined_limit { get; set; }
        public string definedLimit { get; set; }
        public string td_used_limit { get; set; }
        public string usedLimit { get; set; }
        public string td_available_limit { get; set; }
        public string available_limit { get; set; }
    }
}
