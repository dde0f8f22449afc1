/*
 * Instalment-rate reply: a list of Banks, each with its own Ratios. Data is null until assigned.
 */
using System.Collections.Generic;

namespace SollaTor.Models
{
    public class RatioResponse : Result
    {
        public List<Banks> Data { get; set; }
    }
}
