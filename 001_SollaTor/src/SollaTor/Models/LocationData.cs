/*
 * One agent location: company and agent identifiers, display text, and coordinates held as
 * strings, so they must be parsed before any numeric use.
 */
namespace SollaTor.Models
{
    public class LocationData
    {
        public string companyCode { get; set; }

        public string agentID { get; set; }

        public string agentReference { get; set; }

        public string agentText { get; set; }

        public string latitude { get; set; }

        public string longitude { get; set; }
    }
}
