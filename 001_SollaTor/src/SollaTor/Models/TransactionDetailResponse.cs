/*
 * Wraps TransactionDetail rows on top of Result. The constructor starts Data as an empty list, so
 * it can be iterated without a null check unless it is reassigned.
 */
using System.Collections.Generic;

namespace SollaTor.Models
{
    public class TransactionDetailResponse : Result
    {
        public TransactionDetailResponse()
        {
            Data = new List<TransactionDetail>();
        }

        public List<TransactionDetail> Data { get; set; }
    }
}
