/*
 * One bank's entry in an instalment-rate reply, holding its Ratios; ratio stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace SollaTor.Models
{
    public class Banks
    {
        public string bank_id { get; set; }

        public string bank_logo { get; set; }

        public string bank_name { get; set; }

        public List<Ratios> ratio  { get; set; }
    }
}
