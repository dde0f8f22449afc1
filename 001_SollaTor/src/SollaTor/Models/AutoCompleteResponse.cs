/*
 * Wraps autocomplete matches as a list of SollatroAgent. The constructor starts Data as an empty
 * list, so no matches still gives a non-null list.
 */
using System.Collections.Generic;
namespace SollaTor.Models
{
    public class AutoCompleteResponse
    {
        public AutoCompleteResponse()
        {
            Data = new List<SollatroAgent>();
        }
        public List<SollatroAgent> Data { get; set; }
    }
}
