/*
 * Holds filter and paging settings for a transaction listing, with defaults set once in the
 * constructor so that a new instance can be used unchanged.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SollaTor.Models
{
    public class TransactionListParameters
    {
        public TransactionListParameters()
        {
            // Empty strings rather than null, so callers can test these with plain equality as
            // well as string.IsNullOrEmpty.
            agent_id = string.Empty;
            bank_id = string.Empty;
            show_unsucceed = true;
            limit = 1000;
            ending_before = 0;
            starting_after = 0;
            // Both dates are fixed when the object is built, as local dates with the time dropped:
            // built on day D, datab is D minus 10 and datbi is D plus 1, eleven days apart.
            datab = DateTime.Now.AddDays(-10).ToString("yyyy-MM-dd");
            datbi = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd");
        }
        public string agent_id
        {
            set;
            get;
        }
        public string bank_id
        {
            get;
            set;
        }
        public string datab
        {
            get;
            set;
        }
        public string datbi
        {
            get;
            set;
        }
        public bool show_unsucceed
        {
            get;
            set;
        }
        public int limit
        {
            get; 
            set;
        }
        public int ending_before
        {
            set;
            get;
        }
        public int starting_after
        {
            set;
            get;
        }
    }
}
