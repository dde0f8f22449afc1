/*
 * One page of a transaction listing for a company, with paging values as ints (total, total_count,
 * limit, ending_before, starting_after) and a has_more flag. There is no constructor, so Data is
 * null until assigned.
 */
using System.Collections.Generic;

namespace SollaTor.Models
{
    public class TransactionList
    {
        public string companyCode { get; set; }
        public string companyName { get; set; }
        public int total { get; set; }
        public int total_count { get; set; }
        public int limit { get; set; }
        public int ending_before { get; set; }
        public int starting_after { get; set; }
        public string object_name { get; set; }
        public bool has_more { get; set; }
        public List<TransactionListData> Data { get; set; }
    }
}
