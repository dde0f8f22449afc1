/*
 * Defines the kinds of transaction and a typed record of a single transaction that uses them.
 * TransferItem keeps its amount as decimal, its date as DateTime and its kind as TransactionType,
 * so readers get typed values without parsing text.
 */
using System;

namespace SollaTor.Models
{
    /// <summary>
    /// Members are numbered from 0 in declaration order, so None is 0 and PointReturn is 11;
    /// inserting or reordering members changes the numbers of any values stored as int.
    /// </summary>
    public enum TransactionType
    {
        None,
        Sales,
        Reversal,
        PreAuth,
        Capture,
        PreAuthReversal,
        CaptureReversal,
        Query,
        dueSales,
        Credit,
        PointUse,
        PointReturn
    }
    public class TransferItem
    {
        public string CompanyCode
        {
            set;
            get;
        }
        public int XactID
        {
            set;
            get;
        }
        public string XactIDEncrpt
        {
            set;
            get;
        }
        public string AgentID
        {
            set;
            get;
        }
        /// <summary>
        /// Reads DateTime.MinValue until assigned.
        /// </summary>
        public DateTime Xactdate
        {
            set;
            get;
        }
        /// <summary>
        /// On a new instance this is None, the zero member.
        /// </summary>
        public TransactionType Xacttype
        {
            set;
            get;
        }
        public string BankID
        {
            set;
            get;
        }
        public int Instalment
        {
            set;
            get;
        }
        public decimal Amount
        {
            set;
            get;
        }
        public string Currency
        {
            set;
            get;
        }
        public int ChannelID
        {
            set;
            get;
        }
        public int PosType
        {
            set;
            get;
        }
        public string CardNo
        {
            set;
            get;
        }
        public string CardType
        {
            set;
            get;
        }
        public string ReversedXactIDEncrpt
        {
            set;
            get;
        }
        public bool IsReversed
        {
            set;
            get;
        }
        public bool IsSucceed
        {
            set;
            get;
        }
    }
}
