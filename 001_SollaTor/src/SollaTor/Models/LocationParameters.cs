/*
 * Location query with string coordinates plus company_code and agent_id. Its names are snake_case,
 * while LocationData uses camelCase.
 */
namespace SollaTor.Models
{
    public class LocationParameters
    {
        public string latitude { get; set; }

        public string longitude { get; set; }

        public string company_code { get; set; }

        public string agent_id { get; set; }
    }
}
