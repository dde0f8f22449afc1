/*
 * Wraps a list of LocationData. Unlike AutoCompleteResponse there is no constructor, so Data is
 * null until assigned.
 */
using System.Collections.Generic;

namespace SollaTor.Models
{
    public class LocationResponse
    {
        public List<LocationData> Data { get; set; }
    }
}
